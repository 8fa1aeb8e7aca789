/*
 * Serves interstitials and rewarded videos from MoPub, with the ad unit for each placement read
 * from the config. Only one ad is tracked at a time: ShowAd records its placement and ad unit, and
 * the shared static MoPub events count only when they name that unit. When the tracked ad closes,
 * the service reloads that unit and reports the result.
 */
using System.Collections.Generic;
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.Implementation.Configs;
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Services.MoPubService
{
    /// <summary>
    /// Interstitials and rewarded videos from MoPub, one ad unit per placement. Every ad unit is
    /// requested once the SDK is initialized and again after each show. A rewarded video finishes
    /// only when its reward came; an interstitial finishes when dismissed.
    /// </summary>
    public class MoPubFullScreenAdsService : IFullscreenAdsProviderService
    {
        private readonly AdsProviderConfig config;
        /// <summary>
        /// The first non-banner placement with an ID supplies the unit that the SDK is initialized
        /// with, and the same unit is later used to recognise this service's initialization event.
        /// </summary>
        private readonly string sdkAdUnit;

        private AdPlacement shownPlacement;
        private string shownAdUnit;
        private bool rewarded;

        public event UnityAction<AdPlacement> OnAdShow;
        public event UnityAction<AdPlacement> OnAdClick;
        public event UnityAction<AdPlacement, AdResult> OnAdComplete;

        public string Provider => "MoPub";

        public MoPubFullScreenAdsService(AdsProviderConfig config, bool adsConsent)
        {
            this.config = config;

            MoPubManager.OnSdkInitializedEvent += OnSdkInitialized;
            MoPubManager.OnInterstitialShownEvent += OnShown;
            MoPubManager.OnInterstitialClickedEvent += OnClicked;
            MoPubManager.OnInterstitialDismissedEvent += adUnit => OnClosed(adUnit, AdResult.Finished);
            MoPubManager.OnRewardedVideoShownEvent += OnShown;
            // The reward counts only for the ad being shown, and the |= keeps it set through the
            // rest of that show.
            MoPubManager.OnRewardedVideoReceivedRewardEvent += (adUnit, label, amount) => rewarded |= adUnit == shownAdUnit;
            // A rewarded video closed without its reward event reports Skipped.
            MoPubManager.OnRewardedVideoClosedEvent += adUnit => OnClosed(adUnit, rewarded ? AdResult.Finished : AdResult.Skipped);

            // If no placement qualifies, the SDK is not initialized here, sdkAdUnit stays null and
            // no ad unit is requested.
            foreach (AdPlacementData data in config.Placements)
            {
                if (!data.Placement.IsBanner() && !string.IsNullOrEmpty(data.ID))
                {
                    sdkAdUnit = data.ID;
                    MoPub.InitializeSdk(new MoPub.SdkConfiguration { AdUnitId = sdkAdUnit });
                    break;
                }
            }
        }

        public bool IsAdReady(AdPlacement placement)
        {
            string adUnit = config.GetID(placement);
            // A placement with no ad unit reports not ready, and banners are never served as
            // fullscreen ads.
            if (adUnit == null || placement.IsBanner())
            {
                return false;
            }

            return placement.IsRewarded() ? MoPub.HasRewardedVideo(adUnit) : MoPub.IsInterstitialReady(adUnit);
        }

        public void ShowAd(AdPlacement placement)
        {
            shownPlacement = placement;
            shownAdUnit = config.GetID(placement);
            // Resets the reward flag so that a reward from an earlier show cannot mark this show
            // as finished.
            rewarded = false;

            if (placement.IsRewarded())
            {
                MoPub.ShowRewardedVideo(shownAdUnit);
            }
            else
            {
                MoPub.ShowInterstitialAd(shownAdUnit);
            }
        }

        private void OnSdkInitialized(string adUnit)
        {
            if (adUnit != sdkAdUnit)
            {
                return;
            }

            // Keys join a kind prefix with the ID, so a unit shared by several placements is
            // requested once per kind. For example, Death and Restart sharing interstitial unit X
            // give the key "iX" twice, and only the first call requests it.
            var requested = new HashSet<string>();
            foreach (AdPlacementData data in config.Placements)
            {
                // Placements with no ID are skipped here, just as IsAdReady reports them not
                // ready.
                if (!data.Placement.IsBanner() && !string.IsNullOrEmpty(data.ID) &&
                    requested.Add((data.Placement.IsRewarded() ? "r" : "i") + data.ID))
                {
                    Request(data.Placement, data.ID);
                }
            }
        }

        /// <summary>
        /// Show and click events use shownPlacement, so an ad unit shared by several placements is
        /// reported under the placement that showed it.
        /// </summary>
        private void OnShown(string adUnit)
        {
            if (adUnit == shownAdUnit)
            {
                OnAdShow?.Invoke(shownPlacement);
            }
        }

        private void OnClicked(string adUnit)
        {
            if (adUnit == shownAdUnit)
            {
                OnAdClick?.Invoke(shownPlacement);
            }
        }

        private void OnClosed(string adUnit, AdResult result)
        {
            if (adUnit != shownAdUnit)
            {
                return;
            }

            // Clearing the unit first means later events for it are ignored, and a completion
            // handler that starts another ad is not overwritten.
            shownAdUnit = null;
            // Reloads the same unit before reporting, so the next show of this placement finds an
            // ad that is loading or ready.
            Request(shownPlacement, adUnit);
            OnAdComplete?.Invoke(shownPlacement, result);
        }

        private static void Request(AdPlacement placement, string adUnit)
        {
            if (placement.IsRewarded())
            {
                MoPub.RequestRewardedVideo(adUnit);
            }
            else
            {
                MoPub.RequestInterstitialAd(adUnit);
            }
        }
    }
}
