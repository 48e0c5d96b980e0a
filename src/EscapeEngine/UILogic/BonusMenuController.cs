namespace EscapeEngine.UILogic
{
    using UnityEngine;

    /// <summary>
    /// The bonus menu, holding the scene's pack tiles and the bundle tile.
    /// </summary>
    public class BonusMenuController : MonoBehaviour
    {
        public PackUIController[] packTiles = new PackUIController[0];
        public AllInPackageUIController allInPackage;

        private void Start()
        {
            this.CheckSceneState();
        }

        /// <summary>
        /// A pack tile is purchased when its pack is open; the bundle tile when packs 1 to 3 are
        /// open and ads are off.
        /// </summary>
        public void CheckSceneState()
        {
            PackConfigManager packs = MonoSingleton<PackConfigManager>.Instance;
            foreach (PackUIController tile in this.packTiles)
            {
                // Pack1 to Pack3 are the product enum's first values, for packs 1 to 3.
                bool isOpen = packs.GetPackByIndex((int)tile.purchaseType + 1).IsPackOpen;
                tile.SetPackState(isOpen ? UIPackState.pack_Purchased : UIPackState.pack_Lock);
            }
            bool isAllOpen = packs.GetPackByIndex(1).IsPackOpen && packs.GetPackByIndex(2).IsPackOpen && packs.GetPackByIndex(3).IsPackOpen;
            this.allInPackage.SetAllInPackageState((isAllOpen && !MonoSingleton<GameManager>.Instance.bIsAdsEnabled) ? UIPackageInState.packageIn_Purchased : UIPackageInState.packageIn_Lock);
        }
    }
}
