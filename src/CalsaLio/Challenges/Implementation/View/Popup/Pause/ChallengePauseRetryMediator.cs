/*
 * Retries the paused challenge with the id set by SetUp, then closes the popup; unlike cancel, it
 * opens no list.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup.Pause {
    public class ChallengePauseRetryMediator : HButtonMediator<ChallengePauseRetryButton> {
        [Inject] private ChallengeRetrySignal challengeRetrySignal;

        protected override void OnClick() {
            challengeRetrySignal.Dispatch(View.ChallengeId);
            View.ClosePopup();
        }
    }
}
