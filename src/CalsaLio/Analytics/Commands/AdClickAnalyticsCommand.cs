/*
 * Logs an AdClick event for a clicked ad, typed rewarded_video for rewarded placements and
 * interstitial for any other placement.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class AdClickAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private AdShowData showData;

		public override void Execute() {
			string adType = showData.placement.IsRewarded() ? "rewarded_video" : "interstitial";
			analytics.LogEvent(Event("AdClick").Parameter("ad_type", adType));
		}
	}
}
