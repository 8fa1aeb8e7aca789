/*
 * OK button, shown only in the Complete popup state.
 */
namespace CalsaLio.Challenges.Implementation.View.Popup.Complete {
    public class ChallengeCompleteOkButton : ChallengePopupButtonBase {
        public override ChallengePopupState State => ChallengePopupState.Complete;
    }
}
