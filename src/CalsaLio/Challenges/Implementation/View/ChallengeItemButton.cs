/*
 * One challenge tile in the challenges window. Initialize stores the id, shows the index as text
 * and raises OnInitialization so the mediator can fetch completion state. SetState then swaps the
 * background sprite and text colour between the completed and uncompleted looks.
 */
using CalsaLio.Strange;
using CalsaLio.Utils.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CalsaLio.Challenges.Implementation.View {
    public class ChallengeItemButton : HButton {
        [SerializeField] private Image background;
        [SerializeField] private TMP_Text indexText;
        [SerializeField] private Sprite uncompletedBackground;
        [SerializeField] private Sprite completedBackground;
        [SerializeField] private Color uncompletedFontColor;
        [SerializeField] private Color completedFontColor = Color.white;

        public string ChallengeId { get; private set; }
        
        public event UnityAction OnInitialization;
        /// <summary>
        /// The id is stored before the event fires, so listeners read the new ChallengeId.
        /// </summary>
        public void Initialize(string challengeId, int index) {
            ChallengeId = challengeId;
            SetIndex(index);
            // Dispatch is an extension from CalsaLio.Utils.Extensions.
            OnInitialization.Dispatch();
        }

        public void SetState(bool completed) {
            background.sprite = completed ? completedBackground : uncompletedBackground;
            indexText.color = completed ? completedFontColor : uncompletedFontColor;
        }

        private void SetIndex(int index) {
            indexText.text = index.ToString();
        }
    }
}
