/*
 * Drives one MoPub banner ad unit, taken from the config's Banner placement. The SDK is
 * initialized with that unit in the constructor. isWanted records whether the game currently asks
 * for a banner, and isInitialized records whether the SDK reported ready for this unit. A banner
 * is requested when both are true, whichever of the two events happens last. A load that arrives
 * after the banner stopped being wanted is destroyed instead of reported.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.Implementation.Configs;
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Services.MoPubService
{
    /// <summary>
    /// The MoPub banner at the bottom of the screen. A banner asked for before the SDK is
    /// initialized is requested once it is; one that loads after it was destroyed is destroyed.
    /// </summary>
    public class MoPubBannerAdsService : IBannerAdsProviderService
    {
        private readonly string adUnit;

        private bool isInitialized;
        private bool isWanted;

        public event UnityAction<float> OnBannerShow;

        public string Provider => "MoPub";

        public MoPubBannerAdsService(AdsProviderConfig config, bool adsConsent)
        {
            adUnit = config.GetID(AdPlacement.Banner);
            // With no banner ad unit, no SDK events are hooked, so isInitialized stays false and
            // CreateBanner only records the wish.
            if (adUnit == null)
            {
                return;
            }

            MoPubManager.OnSdkInitializedEvent += OnSdkInitialized;
            MoPubManager.OnAdLoadedEvent += OnAdLoaded;
            MoPub.InitializeSdk(new MoPub.SdkConfiguration { AdUnitId = adUnit });
        }

        public void CreateBanner()
        {
            // A repeated CreateBanner while one is already wanted does nothing, which prevents
            // duplicate requests.
            if (isWanted)
            {
                return;
            }

            isWanted = true;
            // Before the SDK is ready, the request waits for OnSdkInitialized.
            if (isInitialized)
            {
                MoPub.RequestBanner(adUnit, MoPub.AdPosition.BottomCenter);
            }
        }

        public void DestroyBanner()
        {
            // Only a wanted banner is destroyed; the flag clears first, so a load still in flight
            // is caught in OnAdLoaded.
            if (isWanted)
            {
                isWanted = false;
                MoPub.DestroyBanner(adUnit);
            }
        }

        private void OnSdkInitialized(string initializedAdUnit)
        {
            // The MoPub events are static and shared with other services, so events for other ad
            // units are ignored.
            if (initializedAdUnit != adUnit)
            {
                return;
            }

            isInitialized = true;
            if (isWanted)
            {
                MoPub.RequestBanner(adUnit, MoPub.AdPosition.BottomCenter);
            }
        }

        private void OnAdLoaded(string loadedAdUnit, float height)
        {
            if (loadedAdUnit != adUnit)
            {
                return;
            }

            // The banner may have been destroyed while it was loading; reporting it would then
            // mark a banner as shown that the game no longer wants.
            if (isWanted)
            {
                OnBannerShow?.Invoke(height);
            }
            else
            {
                MoPub.DestroyBanner(adUnit);
            }
        }
    }
}
