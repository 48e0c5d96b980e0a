/*
 * Wraps the MoPub plugin for banners and interstitials. LazyInit attaches handlers to the plugin's
 * interstitial events once, and each public show or hide call runs it first. An interstitial is
 * only requested by ShowInterstitialAd and is shown by the load handler as soon as it arrives.
 * Click, dismiss, fail and shown events are passed on to this class's own events.
 */
using EscapeEngine;
using System;
using UnityEngine;

public static class MoPubController
{
    /// <summary>
    /// Set by the first LazyInit call so that repeated calls never add duplicate handlers.
    /// </summary>
    private static bool bInitialized = false;

    public static event Action OnInterstitialClickedEvent;

    public static event Action OnInterstitialDismissedEvent;

    public static event Action OnInterstitialFailedEvent;

    public static event Action OnInterstitialShownEvent;

    public static void HideBanner()
    {
        LazyInit();
        MoPub.showBanner(false);
    }

    public static void LazyInit()
    {
        if (!bInitialized)
        {
            bInitialized = true;
            MoPubManager.onInterstitialLoadedEvent += new Action(MoPubController.OnInterstitialDidLoadAd);
            MoPubManager.onInterstitialFailedEvent += new Action(MoPubController.OnInterstitialFailed);
            MoPubManager.onInterstitialShownEvent += new Action(MoPubController.OnInterstitialShown);
            MoPubManager.onInterstitialClickedEvent += new Action(MoPubController.OnInterstitialClicked);
            MoPubManager.onInterstitialDismissedEvent += new Action(MoPubController.OnInterstitialDismissed);
        }
    }

    private static void OnInterstitialClicked()
    {
        // Raising an event without subscribers would throw, so each forwarder checks for null
        // first.
        if (OnInterstitialClickedEvent != null)
        {
            OnInterstitialClickedEvent();
        }
    }

    private static void OnInterstitialDidLoadAd()
    {
        MoPub.showInterstitialAd(SettingsSystem.ApplicationSettings.Get<AdsSettings>().MoPubIntersticialKey);
    }

    private static void OnInterstitialDismissed()
    {
        if (OnInterstitialDismissedEvent != null)
        {
            OnInterstitialDismissedEvent();
        }
    }

    private static void OnInterstitialFailed()
    {
        if (OnInterstitialFailedEvent != null)
        {
            OnInterstitialFailedEvent();
        }
    }

    private static void OnInterstitialShown()
    {
        if (OnInterstitialShownEvent != null)
        {
            OnInterstitialShownEvent();
        }
    }

    public static void ShowBanner()
    {
        // Banners and interstitials are only started while the game manager has ads enabled.
        // HideBanner has no such check, so it still hides a banner after ads are turned off.
        if (MonoSingleton<GameManager>.Instance.bIsAdsEnabled)
        {
            LazyInit();
            // Any existing banner is hidden before a new one is created at the bottom centre.
            HideBanner();
            MoPub.createBanner(SettingsSystem.ApplicationSettings.Get<AdsSettings>().MoPubAdKey, MoPubAdPosition.BottomCenter);
            MoPub.showBanner(true);
        }
    }

    public static void ShowInterstitialAd()
    {
        if (MonoSingleton<GameManager>.Instance.bIsAdsEnabled)
        {
            LazyInit();
            MoPub.requestInterstitialAd(SettingsSystem.ApplicationSettings.Get<AdsSettings>().MoPubIntersticialKey, string.Empty);
        }
    }
}
