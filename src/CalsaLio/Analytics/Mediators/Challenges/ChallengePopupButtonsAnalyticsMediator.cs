/*
 * Logs analytics for challenge popup buttons. One click can send up to three events, checked in
 * order: a click event for the button, a challenge_start event and a challenge_screen_show event.
 * The button's click event name is reused as the ST3 source on the other two. All events go under
 * bonus, and the view's challenge ID and index are added to the first two only when no challenge
 * is active.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.Implementation.View.Popup;
using CalsaLio.Challenges.Implementation.View.Popup.Complete;
using CalsaLio.Challenges.Implementation.View.Popup.Fail;
using CalsaLio.Challenges.Implementation.View.Popup.Pause;
using CalsaLio.Challenges.Implementation.View.Popup.Start;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Mediators.Challenges {
	public class ChallengePopupButtonsAnalyticsMediator : HButtonMediator<ChallengePopupButtonBase> {
		[Inject]
		private IChallengesModel challengesModel;
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		protected override void OnClick() {
			CheckAndLogButtonClickEvents();
			CheckAndLogChallengeStartEvents();
			CheckAndLogChallengesScreenShowEvent();
		}

		private void CheckAndLogButtonClickEvents() {
			string eventName = null;
			
			// Each line replaces eventName only when the view is of that button type, so the last
			// match wins. A view matching none leaves null, and nothing is logged.
			eventName = View is ChallengeFailRetryButton ? "challenge_fail_try_again" : eventName;
			eventName = View is ChallengeFailOkButton ? "challenge_fail_ok" : eventName;
			eventName = View is ChallengeCompleteOkButton ? "challenge_success_ok" : eventName;
			eventName = View is ChallengePauseRetryButton ? "challenge_restart_window_ok" : eventName;
			eventName = View is ChallengePauseCancelButton ? "challenge_restart_window_leave" : eventName;
			
			if (eventName != null) {
				LogButtonClick(eventName);
			}
		}

		/// <summary>
		/// Start, pause-retry and fail-retry buttons all begin a challenge. For example, fail-retry
		/// sends challenge_fail_try_again and then challenge_start with ST3
		/// challenge_fail_try_again.
		/// </summary>
		private void CheckAndLogChallengeStartEvents() {
			string eventName = null;
			
			eventName = View is ChallengeStartButton ? "challenge" : eventName;
			eventName = View is ChallengePauseRetryButton ? "challenge_restart_window_ok" : eventName;
			eventName = View is ChallengeFailRetryButton ? "challenge_fail_try_again" : eventName;
			
			if (eventName != null) {
				LogChallengeStart(eventName);
			}
		}

		/// <summary>
		/// Buttons that leave the popup for the challenges screen report that screen as shown,
		/// using the button's event name as the source.
		/// </summary>
		private void CheckAndLogChallengesScreenShowEvent() {
			string eventName = null;
			
			eventName = View is ChallengePauseCancelButton ? "challenge_restart_window_leave" : eventName;
			eventName = View is ChallengeFailOkButton ? "challenge_fail_ok" : eventName;
			eventName = View is ChallengeCompleteOkButton ? "challenge_success_ok" : eventName;
			
			if (eventName != null) {
				LogChallengesScreenShow(eventName);
			}
		}

		private void LogButtonClick(string eventName) {
			AnalyticsEvent analyticsEvent = BuildDefaultEvent(eventName);
			AddChallengeIds(analyticsEvent);
			analytics.LogEvent(analyticsEvent);
		}

		private void LogChallengeStart(string source) {
			AnalyticsEvent analyticsEvent = BuildDefaultEvent("challenge_start")
				.ST3(source);
			AddChallengeIds(analyticsEvent);
			analytics.LogEvent(analyticsEvent);
		}

		/// <summary>
		/// Carries the completed challenge count but no challenge ID or index, unlike the other two
		/// events.
		/// </summary>
		private void LogChallengesScreenShow(string source) {
			analytics.LogEvent(BuildDefaultEvent("challenge_screen_show")
				.ST3(source)
				.Parameter("successful_challenges", challengesModel.CompletedChallengesCount));
		}

		/// <summary>
		/// Skipped while a challenge is active, because the factory then adds the active
		/// challenge's fields itself.
		/// </summary>
		private void AddChallengeIds(AnalyticsEvent targetEvent) {
			if (!challengesModel.IsChallengeActive) {
				ChallengeData challengeData = challengesModel.GetChallenge(View.ChallengeId);
				targetEvent
					.Parameter("challenge_id", challengeData.ConfigData.Id)
					.Parameter("challenge_n", challengeData.Index);
			}
		}

		private AnalyticsEvent BuildDefaultEvent(string eventName) {
			return factory.CreateEvent(eventName).ST1("bonus");
		}
	}
}
