/*
 * Logs challenge button analytics under bonus with ST3 menu. It sends challenge_button_show when
 * the button's OnShow fires, and on a click it sends challenge_button_clicked and then
 * challenge_screen_show with the completed challenge count.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators.Challenges {
	public class ChallengesButtonAnalyticsMediator : HButtonMediator<ChallengesButton> {
		[Inject]
		private IChallengesModel challengesModel;
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		public override void OnRegister() {
			base.OnRegister();
			// Removed in OnRemove before the base cleanup runs, so the handler is not left
			// attached to the view.
			View.OnShow += OnButtonShown;
		}

		protected override void OnClick() {
			analytics.LogEvent(BuildDefaultEvent("challenge_button_clicked"));
			analytics.LogEvent(BuildDefaultEvent("challenge_screen_show")
				.Parameter("successful_challenges", challengesModel.CompletedChallengesCount));
		}

		private void OnButtonShown() {
			analytics.LogEvent(BuildDefaultEvent("challenge_button_show"));
		}

		private AnalyticsEvent BuildDefaultEvent(string name) {
			return factory.CreateEvent(name)
				.ST1("bonus")
				.ST3("menu");
		}

		public override void OnRemove() {
			View.OnShow -= OnButtonShown;
			
			base.OnRemove();
		}
	}
}
