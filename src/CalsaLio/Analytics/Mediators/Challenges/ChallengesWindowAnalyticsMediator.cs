/*
 * Logs challenge_screen_closed under bonus each time the challenges window hides, with the base
 * class subscribing to the hide event.
 */
using CalsaLio.Analytics.Mediators.Base;
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators.Challenges {
	public class ChallengesWindowAnalyticsMediator : WindowAnalyticsMediatorBase<ChallengesWindow> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void LogCloseEvent() {
			analytics.LogEvent(factory.CreateEvent("challenge_screen_closed")
				.ST1("bonus"));
		}
	}
}
