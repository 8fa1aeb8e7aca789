/*
 * Handles clicks on the popup's start button by dispatching ChallengeStartSignal with the view's
 * ChallengeId and then closing the popup.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup.Start {
    public class ChallengeStartMediator : HButtonMediator<ChallengeStartButton> {
        [Inject] private ChallengeStartSignal challengeStartSignal;

        protected override void OnClick() {
            challengeStartSignal.Dispatch(View.ChallengeId);
            View.ClosePopup();
        }
    }
}
