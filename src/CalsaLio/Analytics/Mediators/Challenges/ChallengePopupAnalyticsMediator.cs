/*
 * Logs challenge popup analytics under bonus. When the window starts, it sends a show event chosen
 * by the popup's active state. When it hides, it sends challenge_closed, but only in the Start
 * state. The popup's own challenge ID and index are added only when no challenge is active; while
 * one is active, the factory adds that challenge's fields instead.
 */
using System.Collections.Generic;
using CalsaLio.Analytics.Mediators.Base;
using CalsaLio.Challenges.API.Models;
using CalsaLio.Challenges.Implementation.View.Popup;

namespace CalsaLio.Analytics.Mediators.Challenges {
	public class ChallengePopupAnalyticsMediator : WindowAnalyticsMediatorBase<ChallengePopup> {
		[Inject]
		private IChallengesModel challengesModel;
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		
		/// <summary>
		/// States missing from this map send no show event.
		/// </summary>
		private Dictionary<ChallengePopupState, string> showEvents;

		public override void OnRegister() {
			// The base call hooks the hide handler. OnRemove takes off the start handler before
			// calling base.
			base.OnRegister();
			View.OnWindowStart += OnWindowStart;

			showEvents = new Dictionary<ChallengePopupState, string> {
				{ ChallengePopupState.Start, "challenge_show" },
				{ ChallengePopupState.Fail, "challenge_fail_show" },
				{ ChallengePopupState.Complete, "challenge_success_show" },
				{ ChallengePopupState.Pause, "challenge_restart_window_show" },
			};
		}

		public override void OnRemove() {
			View.OnWindowStart -= OnWindowStart;
			
			base.OnRemove();
		}

		private void OnWindowStart() {
			if (!showEvents.ContainsKey(View.ActiveState)) {
				return;
			}

			string eventName = showEvents[View.ActiveState];
			analytics.LogEvent(BuildDefaultEvent(eventName));
		}

		protected override void LogCloseEvent() {
			if (View.ActiveState != ChallengePopupState.Start) {
				return;
			}
			
			analytics.LogEvent(BuildDefaultEvent("challenge_closed"));
		}

		private AnalyticsEvent BuildDefaultEvent(string eventName) {
			AnalyticsEvent analyticsEvent = factory.CreateEvent(eventName)
				.ST1("bonus");

			// Skipped while a challenge is active, because the factory already adds the active
			// challenge's fields.
			if (!challengesModel.IsChallengeActive) {
				ChallengeData challengeData = challengesModel.GetChallenge(View.ChallengeId);
				analyticsEvent
					.Parameter("challenge_id", challengeData.ConfigData.Id)
					.Parameter("challenge_n", challengeData.Index);
			}

			return analyticsEvent;
		}
	}
}
