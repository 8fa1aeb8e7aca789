/*
 * Dispatches the retry with the challenge id that the popup's SetUp gave this button, then closes
 * the popup.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup.Fail {
    public class ChallengeFailRetryMediator : HButtonMediator<ChallengeFailRetryButton> {
        [Inject] private ChallengeRetrySignal challengeRetrySignal;

        protected override void OnClick() {
            challengeRetrySignal.Dispatch(View.ChallengeId);
            View.ClosePopup();
        }
    }
}
