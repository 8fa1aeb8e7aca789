/*
 * Window view for the letter quest. It exposes its serialized child widgets through read-only
 * properties and switches between two layouts. The State setter and OnShow both call
 * RefreshContainers. The letters container and count text are visible only in the Letters state,
 * and the timer container only in the Timer state.
 */
using CalsaLio.LetterCollection.API;
using CalsaLio.Utils.UI;
using CalsaLio.Windows;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.LetterCollection.Implementation.View
{
    public class LettersWindow : Window
    {
        [SerializeField]
        private LettersWidget lettersCache;
        [SerializeField]
        private TimerField timerCache;
        [SerializeField]
        private Text headerTextCache;
        [SerializeField]
        private Text lettersCountCache;
        [SerializeField]
        private Image rewardImageCache;
        [SerializeField]
        private Image fillImageCache;
        [SerializeField]
        private Text rewardTextCache;
        [SerializeField]
        private GameObject timerContainer;
        [SerializeField]
        private GameObject lettersContainer;
        [SerializeField]
        private GameObject exitButton;

        private LettersWindowState stateCache;
    
        public LettersWindowState State
        {
            get { return stateCache; }
            set
            {
                stateCache = value;
                RefreshContainers();
            }
        }

        public TimerField Timer
        {
            get { return timerCache; }
        }

        public LettersWidget LettersWidget
        {
            get { return lettersCache; }
        }

        public Image RewardImage
        {
            get { return rewardImageCache; }
        }

        public Text RewardText
        {
            get { return rewardTextCache; }
        }

        public Text CountText
        {
            get { return lettersCountCache; }
        }

        public Image FillImage
        {
            get { return fillImageCache; }
        }

        public Text HeaderText
        {
            get { return headerTextCache; }
        }

        /// <summary>
        /// Lets the mediator hide the exit button, for example while a completed word is waiting to
        /// be claimed.
        /// </summary>
        public void EnableCloseButton(bool isEnabled)
        {
            exitButton.SetActive(isEnabled);
        }
    
        protected override void OnShow()
        {
            base.OnShow();
            // The container visibility is reapplied after the base show logic, so it matches State
            // even when the state was set before the window was shown.
            RefreshContainers();
        }

        private void RefreshContainers()
        {
            // Each reference is null-checked, so a window missing one of these objects still
            // toggles the others.
            if (lettersContainer != null)
            {
                lettersContainer.SetActive(State == LettersWindowState.Letters);
            }
            if (timerContainer != null)
            {
                timerContainer.SetActive(State == LettersWindowState.Timer);
            }
            if (lettersCountCache != null)
            {
                lettersCountCache.gameObject.SetActive(State == LettersWindowState.Letters);
            }
        }
    }
}
