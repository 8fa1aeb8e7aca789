/*
 * Logs about_closed under menu/options each time the About window hides, with the base class
 * subscribing to the hide event.
 */
using CalsaLio.Analytics.Mediators.Base;
using CalsaLio.Settings.About;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators {
	public class AboutWindowAnalyticsMediator : WindowAnalyticsMediatorBase<AboutWindow> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void LogCloseEvent() {
			analytics.LogEvent(factory.CreateEvent("about_closed")
				.ST1("menu")
				.ST2("options"));
		}
	}
}
