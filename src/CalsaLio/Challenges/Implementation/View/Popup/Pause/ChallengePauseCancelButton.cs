/*
 * Cancel button, shown only in the Pause popup state.
 */
namespace CalsaLio.Challenges.Implementation.View.Popup.Pause {
    public class ChallengePauseCancelButton : ChallengePopupButtonBase {
        public override ChallengePopupState State => ChallengePopupState.Pause;
    }
}
