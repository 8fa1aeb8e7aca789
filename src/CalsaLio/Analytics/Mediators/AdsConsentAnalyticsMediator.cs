/*
 * Logs a personalized-ads event under menu/options when the consent toggle is clicked, taking the
 * event name from the toggle's new value: true gives turned_on, false gives turned_off.
 */
using CalsaLio.Settings;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators {
	public class AdsConsentAnalyticsMediator : HToggleMediator<AdsConsentToggle> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void OnClick(bool value) {
			LogEvent(value ? "personalized_ads_turned_on" : "personalized_ads_turned_off");
		}

		private void LogEvent(string eventName) {
			analytics.LogEvent(factory.CreateEvent(eventName)
				.ST1("menu")
				.ST2("options"));
		}
	}
}
