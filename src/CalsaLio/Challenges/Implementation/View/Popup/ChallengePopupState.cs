/*
 * The popup states; each popup button belongs to exactly one.
 */
namespace CalsaLio.Challenges.Implementation.View.Popup {
    public enum ChallengePopupState {
        Start,
        Fail,
        Complete,
        Pause
    }
}
