/*
 * The gate for ads: whether ads and rewarded ads are on, set up by Init and switched off by
 * RemoveAds.
 */
using CalsaLio.Ads.API.Data;

namespace CalsaLio.Ads.API.Models
{
    public interface IAdsEnabledModel
    {
        bool AreAdsEnabled { get; }
        bool AreRewardedAdsEnabled { get; }
        void Init(IFullscreenAdsModel fullscreen, IBannerAdsModel banner);
        bool IsAdEnabled(AdPlacement placement);
        void RemoveAds(bool includeRewardedAds);
    }
}
