/*
 * On OK in the Fail popup, it closes the popup and then dispatches the signal that shows the
 * challenges list.
 */
using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup.Fail {
    /// <summary>
    /// Back to the challenges list.
    /// </summary>
    public class ChallengeFailOkMediator : HButtonMediator<ChallengeFailOkButton> {
        [Inject] private ShowChallengesWindowSignal showChallengesWindowSignal;

        protected override void OnClick() {
            View.ClosePopup();
            showChallengesWindowSignal.Dispatch();
        }
    }
}
