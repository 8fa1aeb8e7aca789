/*
 * On a banner click, sends two events: an ad_clicked monetization event with the provider, then an
 * AdClick event typed banner.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class BannerAdClickAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private AdShowData adShowData;

		public override void Execute() {
			analytics.LogEvent(Event("ad_clicked")
				.ST1("monetization")
				.ST2("banner")
				.ST3(adShowData.provider)
				.Value(1));

			analytics.LogEvent(Event("AdClick").Parameter("ad_type", "banner"));
		}
	}
}
