namespace EscapeEngine
{
    /// <summary>
    /// Pack 0 is free and open; packs 1 to 3 are paid and closed until unlocked.
    /// </summary>
    public class PackConfigManager : MonoSingleton<PackConfigManager>
    {
        private readonly PackConfig[] packs = new PackConfig[] { new PackConfig { IsPackOpen = true }, new PackConfig(), new PackConfig(), new PackConfig() };
        /// <summary>
        /// The pack whose levels the level menu shows.
        /// </summary>
        public int ActualPackIndex;

        public PackConfig GetPackByIndex(int index)
        {
            return this.packs[index];
        }

        public void UnlockPack(int index)
        {
            this.packs[index].IsPackOpen = true;
        }
    }
}
