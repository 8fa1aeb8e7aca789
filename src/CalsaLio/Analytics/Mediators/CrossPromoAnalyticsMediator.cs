/*
 * Reports cross-promo button activity. On register it subscribes to the button's show and click
 * events, and on removal it unsubscribes. Both events go through one builder that tags menu and
 * cross_promo and adds the promoted game's name.
 */
using CalsaLio.GameplayUI.CrossPromo.Implementation;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators {
	/// <summary>
	/// Logs the promoted game each time the promo button shows it and when it is clicked.
	/// </summary>
	public class CrossPromoAnalyticsMediator : HMediator<CrossPromoButton> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		public override void OnRegister() {
			View.OnGameShow += OnGameShow;
			View.OnGameClick += OnGameClick;
		}

		/// <summary>
		/// Unsubscribing keeps a removed button's events from reaching this mediator.
		/// </summary>
		public override void OnRemove() {
			View.OnGameShow -= OnGameShow;
			View.OnGameClick -= OnGameClick;
		}

		private void OnGameShow(string game) {
			LogEvent("cross_promo_shown", game);
		}

		private void OnGameClick(string game) {
			LogEvent("cross_promo_clicked", game);
		}

		private void LogEvent(string eventName, string game) {
			analytics.LogEvent(factory.CreateEvent(eventName)
				.ST1("menu")
				.ST2("cross_promo")
				.Parameter("promoted_game", game));
		}
	}
}
