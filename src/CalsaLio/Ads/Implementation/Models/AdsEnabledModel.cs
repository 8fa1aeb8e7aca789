using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.API.Signals;

namespace CalsaLio.Ads.Implementation.Models
{
    /// <summary>
    /// The one model behind the three ads interfaces. Until Init hands it the fullscreen and banner
    /// models, ads are off: nothing is ready and banner calls do nothing.
    /// </summary>
    public class AdsEnabledModel : IAdsEnabledModel, IFullscreenAdsModel, IBannerAdsModel
    {
        [Inject] private OnAdCompleteSignal onAdComplete;

        private IFullscreenAdsModel fullscreen;
        private IBannerAdsModel banner;

        public bool AreAdsEnabled => fullscreen != null;
        public bool AreRewardedAdsEnabled => fullscreen != null;

        public void Init(IFullscreenAdsModel fullscreen, IBannerAdsModel banner)
        {
            this.fullscreen = fullscreen;
            this.banner = banner;
        }

        public bool IsAdEnabled(AdPlacement placement)
        {
            return placement.IsRewarded() ? AreRewardedAdsEnabled : AreAdsEnabled;
        }

        public OnAdCompleteSignal OnAdComplete => onAdComplete;

        public bool IsAdReady(AdPlacement placement) => fullscreen != null && fullscreen.IsAdReady(placement);

        public bool TryShowAd(AdPlacement placement) => fullscreen != null && fullscreen.TryShowAd(placement);

        public bool IsBannerShown => banner != null && banner.IsBannerShown;

        public float LastShownBannerHeight => banner?.LastShownBannerHeight ?? 0;

        public void CreateBanner() => banner?.CreateBanner();

        public void DestroyBanner() => banner?.DestroyBanner();
    }
}
