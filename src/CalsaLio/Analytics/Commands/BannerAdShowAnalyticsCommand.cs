/*
 * On a banner display, sends an ad_displayed monetization event with the provider, then an
 * AdImpression event typed banner.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class BannerAdShowAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private AdShowData adShowData;

		public override void Execute() {
			analytics.LogEvent(Event("ad_displayed")
				.ST1("monetization")
				.ST2("banner")
				.ST3(adShowData.provider)
				.Value(1));

			analytics.LogEvent(Event("AdImpression").Parameter("ad_type", "banner"));
		}
	}
}
