using CalsaLio.Challenges.API.Signals;
using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup.Pause {
    /// <summary>
    /// Leaves the challenge; the paused run goes on as a normal game. Back to the challenges list.
    /// </summary>
    public class ChallengePauseCancelMediator : HButtonMediator<ChallengePauseCancelButton> {
        [Inject] private ChallengeCancelSignal challengeCancelSignal;
        [Inject] private ShowChallengesWindowSignal showChallengesWindowSignal;

        protected override void OnClick() {
            challengeCancelSignal.Dispatch();
            View.ClosePopup();
            showChallengesWindowSignal.Dispatch();
        }
    }
}
