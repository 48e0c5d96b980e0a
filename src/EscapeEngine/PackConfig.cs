namespace EscapeEngine
{
    public class PackConfig
    {
        public bool IsPackOpen;
    }
}
