/*
 * Popup button view whose popup state is always ChallengePopupState.Start.
 */
namespace CalsaLio.Challenges.Implementation.View.Popup.Start {
    public class ChallengeStartButton : ChallengePopupButtonBase {
        public override ChallengePopupState State => ChallengePopupState.Start;
    }
}
