/*
 * Retry button, shown only in the Fail popup state.
 */
namespace CalsaLio.Challenges.Implementation.View.Popup.Fail {
    public class ChallengeFailRetryButton : ChallengePopupButtonBase {
        public override ChallengePopupState State => ChallengePopupState.Fail;
    }
}
