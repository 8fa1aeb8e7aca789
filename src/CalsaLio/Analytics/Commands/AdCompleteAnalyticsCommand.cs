/*
 * Logs two analytics events from the injected ad result: a "video_finished" monetization event,
 * then an "AdImpression" event with the ad type. Nothing is logged when ads are disabled for the
 * result's placement.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Analytics.Extensions;
using CalsaLio.Config;
using CalsaLio.Economy.Bonuses.Currency;

namespace CalsaLio.Analytics.Commands
{
    public class AdCompleteAnalyticsCommand : AnalyticsCommand
    {
        [Inject]
        private AdResultData resultData;
        [Inject]
        private IConfigService config;
        [Inject]
        private IAdsEnabledModel adsEnabledModel;

        public AdCompleteAnalyticsCommand()
        {
        }

        public override void Execute()
        {
            // This early return skips both events.
            if (!this.adsEnabledModel.IsAdEnabled(this.resultData.placement))
            {
                return;
            }
            
            // The value defaults to 1. Only a Currency placement with a Finished result logs the
            // configured currency bonus amount instead, so an amount of 50 logs 50.
            int rewards = 1;
            if (this.resultData.placement == AdPlacement.Currency && this.resultData.result == AdResult.Finished)
            {
                rewards = this.config.GetConfig<CurrencyBonusConfig>().amount;
            }

            this.analytics.LogEvent(this.Event("video_finished")
                .ST1("monetization")
                .ST2(this.resultData.placement.ToAnalytics())
                .ST3(this.resultData.provider)
                .Parameter("rewarded", this.resultData.placement.IsRewarded())
                .Value(rewards));

            // Any placement that is not rewarded is reported as interstitial.
            string adType = this.resultData.placement.IsRewarded() ? "rewarded_video" : "interstitial";
            this.analytics.LogEvent(this.Event("AdImpression").Parameter("ad_type", adType));
        }
    }
}
