namespace EscapeEngine
{
    /// <summary>
    /// MoPub ad units; the placeholders stand until the publisher's ids are filled in.
    /// </summary>
    public class AdsSettings
    {
        public string MoPubAdKey = "banner-ad-unit-id";
        public string MoPubIntersticialKey = "interstitial-ad-unit-id";
    }
}
