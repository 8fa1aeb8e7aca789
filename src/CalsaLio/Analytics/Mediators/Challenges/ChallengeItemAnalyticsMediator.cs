/*
 * Logs challenge_clicked under bonus when a challenge item is clicked, with the config ID and
 * index of the challenge the item shows.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.Implementation.View;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators.Challenges {
	public class ChallengeItemAnalyticsMediator : HButtonMediator<ChallengeItemButton> {
		[Inject]
		private IChallengesModel challengesModel;
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void OnClick() {
			// The challenge is looked up by the view's ID rather than taken as the active one, and
			// the result is used without a null check, so the ID must match a known challenge.
			ChallengeData challengeData = challengesModel.GetChallenge(View.ChallengeId);
			analytics.LogEvent(factory.CreateEvent("challenge_clicked")
				.ST1("bonus")
				.Parameter("challenge_id", challengeData.ConfigData.Id)
				.Parameter("challenge_n", challengeData.Index));
		}
	}
}
