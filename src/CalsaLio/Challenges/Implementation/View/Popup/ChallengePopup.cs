/*
 * A challenge popup window that takes a state and a challenge. It fills the name and description
 * texts and hands the challenge id to every button beneath it. Only the buttons of that state stay
 * active.
 */
using CalsaLio.Challenges.API.Models;
using CalsaLio.Windows;
using TMPro;
using UnityEngine;

namespace CalsaLio.Challenges.Implementation.View.Popup {
    /// <summary>
    /// One popup for every state. Its constructor sets the state, which picks the buttons shown.
    /// </summary>
    public class ChallengePopup : Window {
        [SerializeField] private TMP_Text nameText;
        [SerializeField] private TMP_Text descriptionText;

        public ChallengePopupState ActiveState { get; private set; }
        public string ChallengeId { get; private set; }

        public void SetUp(ChallengePopupState state, ChallengeData challengeData) {
            ActiveState = state;
            ChallengeId = challengeData.ConfigData.Id;
            nameText.text = challengeData.ConfigData.Name;
            descriptionText.text = challengeData.ConfigData.Description;

            // Passing true includes inactive buttons, so buttons hidden by an earlier state can be
            // shown again.
            foreach (ChallengePopupButtonBase button in GetComponentsInChildren<ChallengePopupButtonBase>(true)) {
                button.ChallengeId = ChallengeId;
                // Several buttons may share a state; for example, Fail keeps both its OK and Retry
                // buttons active.
                button.gameObject.SetActive(button.State == state);
            }
        }
    }
}
