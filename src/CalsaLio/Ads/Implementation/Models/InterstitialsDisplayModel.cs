using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Ads.Implementation.Configs;
using CalsaLio.Config;
using CalsaLio.Statistics.API;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.Ads.Implementation.Models
{
    /// <summary>
    /// Shows an interstitial only when enough time and enough deaths and levels have passed since
    /// the last interstitial and the last rewarded ad, as InterstitialAdsConfig sets.
    /// </summary>
    public class InterstitialsDisplayModel
    {
        [Inject] private IFullscreenAdsModel fullscreenAdsModel;
        [Inject] private ISessionStatistics sessionStatistics;
        [Inject] private IConfigService configService;

        /// <summary>
        /// The callback, when given, gets whether the ad was shown.
        /// </summary>
        public void TryShowAd(AdPlacement placement, UnityAction<bool> callback)
        {
            bool shown = CanShow() && fullscreenAdsModel.TryShowAd(placement);
            callback?.Invoke(shown);
        }

        private bool CanShow()
        {
            InterstitialAdsConfig config = configService.GetConfig<InterstitialAdsConfig>();
            var time = sessionStatistics.AdsTimeStatistics;
            var deaths = sessionStatistics.AdsDeathsAndLevelsStatistics;
            float now = Time.unscaledTime;
            int count = sessionStatistics.DeathsAndLevelsCount;

            return now - time.LastInterstitialAdTime >= config.TimeAfterInterstitial
                && now - time.LastRewardedAdTime >= config.TimeAfterRewarded
                && count - deaths.LastInterstitialCount >= config.DeathsAfterInterstitial
                && count - deaths.LastRewardedCount >= config.DeathsAfterRewarded;
        }
    }
}
