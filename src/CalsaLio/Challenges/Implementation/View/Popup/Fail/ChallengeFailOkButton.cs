/*
 * OK button, shown only in the Fail popup state.
 */
namespace CalsaLio.Challenges.Implementation.View.Popup.Fail {
    public class ChallengeFailOkButton : ChallengePopupButtonBase {
        public override ChallengePopupState State => ChallengePopupState.Fail;
    }
}
