/*
 * Logs a video_started monetization event for a shown ad, with the placement's analytics label,
 * the provider, a rewarded flag and a value of 1.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Analytics.Extensions;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class AdShowAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private AdShowData showData;
		[Inject]
		private IAdsEnabledModel adsEnabledModel;

		public override void Execute() {
			// Placements the ads model reports as disabled send nothing.
			if (!adsEnabledModel.IsAdEnabled(showData.placement)) {
				return;
			}
			
			analytics.LogEvent(
				Event("video_started")
					.ST1("monetization")
					.ST2(showData.placement.ToAnalytics())
					.ST3(showData.provider)
					.Parameter("rewarded", showData.placement.IsRewarded())
					.Value(1));
		}
	}
}
