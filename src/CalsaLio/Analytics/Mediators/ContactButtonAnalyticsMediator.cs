/*
 * Logs contact_support_clicked under menu/options when the contact button is clicked.
 */
using CalsaLio.Settings;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators {
	public class ContactButtonAnalyticsMediator : HButtonMediator<ContactButton> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void OnClick() {
			analytics.LogEvent(factory.CreateEvent("contact_support_clicked")
				.ST1("menu")
				.ST2("options"));
		}
	}
}
