/*
 * Checks that MoPubController drives the recorded MoPub banner and interstitial state while
 * GameManager's ads flag is on, and that it does nothing once the flag is off. The interstitial
 * test counts the controller's static events, so a finally block detaches its handlers and
 * restores the shared settings key.
 */
namespace EscapeEngine.Tests
{
    using System;
    using Xunit;

    public class AdsTests : SceneTest
    {
        [Fact]
        public void BannerShowsAtTheBottomOnlyWhileAdsAreOn()
        {
            // Clearing the id first lets the assertion below prove that this call set it.
            MoPub.bannerAdUnitId = null;
            MoPubController.ShowBanner();
            Assert.Equal("banner-ad-unit-id", MoPub.bannerAdUnitId);
            Assert.Equal(MoPubAdPosition.BottomCenter, MoPub.bannerPosition);
            Assert.True(MoPub.bannerShown);
            MoPubController.HideBanner();
            Assert.False(MoPub.bannerShown);

            // Cleared again, so a null id afterwards shows nothing reached MoPub with ads off.
            MoPub.bannerAdUnitId = null;
            MonoSingleton<GameManager>.Instance.bIsAdsEnabled = false;
            MoPubController.ShowBanner();
            Assert.Null(MoPub.bannerAdUnitId);
            Assert.False(MoPub.bannerShown);
        }

        [Fact]
        public void InterstitialIsShownOnLoadAndItsEventsForwardedOnce()
        {
            int shown = 0;
            int dismissed = 0;
            int failed = 0;
            Action onShown = delegate { shown++; };
            Action onDismissed = delegate { dismissed++; };
            Action onFailed = delegate { failed++; };
            MoPubController.OnInterstitialShownEvent += onShown;
            MoPubController.OnInterstitialDismissedEvent += onDismissed;
            MoPubController.OnInterstitialFailedEvent += onFailed;
            AdsSettings settings = SettingsSystem.ApplicationSettings.Get<AdsSettings>();
            try
            {
                // Two calls must give two shown and two dismissed events, one of each per call.
                MoPubController.ShowInterstitialAd();
                MoPubController.ShowInterstitialAd();
                Assert.Equal(2, shown);
                Assert.Equal(2, dismissed);

                // A blank key is expected to raise the failed event once instead of showing an ad.
                settings.MoPubIntersticialKey = string.Empty;
                MoPubController.ShowInterstitialAd();
                Assert.Equal(1, failed);

                MonoSingleton<GameManager>.Instance.bIsAdsEnabled = false;
                settings.MoPubIntersticialKey = "interstitial-ad-unit-id";
                // The key is valid again but ads are off, so the shown count must stay at 2.
                MoPubController.ShowInterstitialAd();
                Assert.Equal(2, shown);
            }
            finally
            {
                // The SceneTest constructor resets neither these settings nor the static events,
                // so this cleanup runs even after a failed assertion.
                settings.MoPubIntersticialKey = "interstitial-ad-unit-id";
                MoPubController.OnInterstitialShownEvent -= onShown;
                MoPubController.OnInterstitialDismissedEvent -= onDismissed;
                MoPubController.OnInterstitialFailedEvent -= onFailed;
            }
        }
    }
}
