/*
 * On OK in the Complete popup, it closes the popup and then dispatches the signal that shows the
 * challenges list.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup.Complete {
    /// <summary>
    /// Back to the challenges list.
    /// </summary>
    public class ChallengeCompleteOkMediator : HButtonMediator<ChallengeCompleteOkButton> {
        [Inject] private ShowChallengesWindowSignal showChallengesWindowSignal;

        protected override void OnClick() {
            View.ClosePopup();
            showChallengesWindowSignal.Dispatch();
        }
    }
}
