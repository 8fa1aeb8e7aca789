/*
 * Wraps the fullscreen and banner models that Init supplies and answers all three ads interfaces.
 * Every fullscreen request first passes IsAdEnabled, which checks the rewarded flag or the general
 * flag depending on the placement. Because of that check, nothing reaches the wrapped fullscreen
 * model before Init or after the matching removal.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;

namespace CalsaLio.Ads.Implementation.Models
{
    /// <summary>
    /// The one model behind the three ads interfaces. Ads are off until Init hands it the fullscreen
    /// and banner models, and after RemoveAds: then nothing is ready and no banner is created.
    /// </summary>
    public class AdsEnabledModel : IAdsEnabledModel, IFullscreenAdsModel, IBannerAdsModel
    {
        [Inject] private OnAdCompleteSignal onAdComplete;

        private IFullscreenAdsModel fullscreen;
        private IBannerAdsModel banner;
        private bool adsRemoved;
        private bool rewardedAdsRemoved;

        /// <summary>
        /// Both flags also need fullscreen to be set, so ads count as off until Init runs.
        /// </summary>
        public bool AreAdsEnabled => fullscreen != null && !adsRemoved;
        public bool AreRewardedAdsEnabled => fullscreen != null && !rewardedAdsRemoved;

        public void Init(IFullscreenAdsModel fullscreen, IBannerAdsModel banner)
        {
            this.fullscreen = fullscreen;
            this.banner = banner;
        }

        public bool IsAdEnabled(AdPlacement placement)
        {
            // Rewarded placements follow only the rewarded flag, so they stay available after a
            // RemoveAds(false).
            return placement.IsRewarded() ? AreRewardedAdsEnabled : AreAdsEnabled;
        }

        public void RemoveAds(bool includeRewardedAds)
        {
            adsRemoved = true;
            // The |= keeps removal one-way. A later RemoveAds(false) cannot turn rewarded ads back
            // on, so a call with true followed by one with false leaves both removed.
            rewardedAdsRemoved |= includeRewardedAds;
            // Removing ads also takes down any banner already shown; the null-conditional call
            // does nothing when Init never supplied a banner model.
            DestroyBanner();
        }

        public OnAdCompleteSignal OnAdComplete => onAdComplete;

        /// <summary>
        /// The &amp;&amp; short-circuits, so fullscreen is never dereferenced while ads are
        /// disabled, including before Init when it is null.
        /// </summary>
        public bool IsAdReady(AdPlacement placement) => IsAdEnabled(placement) && fullscreen.IsAdReady(placement);

        public bool TryShowAd(AdPlacement placement) => IsAdEnabled(placement) && fullscreen.TryShowAd(placement);

        public bool IsBannerShown => banner != null && banner.IsBannerShown;

        /// <summary>
        /// Reports 0 when Init supplied no banner model.
        /// </summary>
        public float LastShownBannerHeight => banner?.LastShownBannerHeight ?? 0;

        public void CreateBanner()
        {
            if (AreAdsEnabled)
            {
                banner.CreateBanner();
            }
        }

        public void DestroyBanner() => banner?.DestroyBanner();
    }
}
