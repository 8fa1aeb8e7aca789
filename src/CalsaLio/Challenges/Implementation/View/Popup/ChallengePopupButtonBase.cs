using CalsaLio.Strange;

namespace CalsaLio.Challenges.Implementation.View.Popup {
    /// <summary>
    /// A popup button, shown only in the popup state it belongs to.
    /// </summary>
    public abstract class ChallengePopupButtonBase : HButton {
        public string ChallengeId { get; set; }
        public abstract ChallengePopupState State { get; }

        public void ClosePopup() {
            GetComponentInParent<ChallengePopup>().Hide();
        }
    }
}
