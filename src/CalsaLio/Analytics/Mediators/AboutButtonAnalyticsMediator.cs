/*
 * Logs about_clicked under menu/options when the About button is clicked.
 */
using CalsaLio.Settings;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators {
	public class AboutButtonAnalyticsMediator : HButtonMediator<AboutButton> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void OnClick() {
			analytics.LogEvent(factory.CreateEvent("about_clicked")
				.ST1("menu")
				.ST2("options"));
		}
	}
}
