// Stand-in for MoPub, an ad service that can't be had here. There is no ad network: it keeps the
// banner's ad unit, position and whether it is shown, for the host to read, and answers an
// interstitial request at once. Only the members MoPubController calls are present.
using System;

public enum MoPubAdPosition
{
    BottomCenter
}

public static class MoPub
{
    public static string bannerAdUnitId;
    public static MoPubAdPosition bannerPosition;
    public static bool bannerShown;

    public static void createBanner(string adUnitId, MoPubAdPosition position)
    {
        bannerAdUnitId = adUnitId;
        bannerPosition = position;
    }

    public static void showBanner(bool shouldShow)
    {
        bannerShown = shouldShow;
    }

    /// <summary>
    /// A non-empty ad unit loads at once; an empty one fails.
    /// </summary>
    public static void requestInterstitialAd(string adUnitId, string keywords)
    {
        MoPubManager.InterstitialRequested(!string.IsNullOrEmpty(adUnitId));
    }

    public static void showInterstitialAd(string adUnitId)
    {
        MoPubManager.InterstitialShown();
    }
}

public static class MoPubManager
{
    public static event Action onInterstitialLoadedEvent;

    public static event Action onInterstitialFailedEvent;

    public static event Action onInterstitialShownEvent;

    public static event Action onInterstitialClickedEvent;

    public static event Action onInterstitialDismissedEvent;

    internal static void InterstitialRequested(bool loaded)
    {
        Raise(loaded ? onInterstitialLoadedEvent : onInterstitialFailedEvent);
    }

    /// <summary>
    /// No one sees the ad, so it is dismissed as soon as it is shown.
    /// </summary>
    internal static void InterstitialShown()
    {
        Raise(onInterstitialShownEvent);
        Raise(onInterstitialDismissedEvent);
    }

    private static void Raise(Action handler)
    {
        if (handler != null)
        {
            handler();
        }
    }
}
