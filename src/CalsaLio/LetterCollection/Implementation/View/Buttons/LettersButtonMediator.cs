/*
 * Drives the button that opens the letter-quest window: it shows or hides the button from the
 * quest model's state, keeps its collected-count text current, and updates the word timer. Game
 * start hides the button. Game end, restart and letter bonus collection run Refresh, which
 * re-checks visibility and rewrites the text. A collected letter or a new word only rewrites the
 * text. Listeners added in OnRegister are removed one for one in OnRemove, and the button color
 * comes from the letter-quest assets config at registration.
 */
using CalsaLio.Configuration;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals.UI;
using CalsaLio.LetterCollection.Implementation.Config;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.Windows.Factory;
using System;
using System.Timers;
using CalsaLio.Core.Signals;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.Strange;
using CalsaLio.Config;

namespace CalsaLio.LetterCollection.Implementation.View.Buttons
{
    public class LettersButtonMediator : HButtonMediator<LettersButton>
    {
        [Inject]
        private ILetterQuestModel lettersModel { get; set; }

        [Inject]
        private WindowFactory windowFactory { get; set; }

        [Inject]
        private IConfigService configService { get; set; }
        
        [Inject]
        private OnLetterCollectedSignal onLetterCollected { get; set; }
        
        [Inject]
        private OnLettersBonusCollectedSignal onLettersBonusCollected { get; set; }
        
        [Inject]
        private OnNextWordAvailableSignal onNextWordAvailable { get; set; }
        
        [Inject]
        private GameStartSignal gameStart { get; set; }
        
        [Inject]
        private GameRestartSignal gameRestart { get; set; }
        
        [Inject]
        private GameEndSignal gameEnd { get; set; }
        
        [Inject]
        private OnLettersButtonClickSignal onButtonClicked { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            // Refresh runs before any listener is attached, so the initial visibility and count
            // match the stored model even if no signal fires later.
            Refresh();

            gameStart.AddListener(Hide);
            gameEnd.AddListener(Refresh);
            gameRestart.AddListener(Refresh);
            onLettersBonusCollected.AddListener(OnLettersBonusCollectedHandler);
            onLetterCollected.AddListener(OnLetterCollectedHandler);
            onNextWordAvailable.AddListener(OnNextWordAvailableHandler);

            var config = configService.GetConfig<LetterQuestAssetsConfig>();
            View.SetColor(config.ButtonColor);
        }


        public override void OnRemove()
        {
            base.OnRemove();
            gameEnd.RemoveListener(Refresh);
            gameStart.RemoveListener(Hide);
            gameRestart.RemoveListener(Refresh);
            onLettersBonusCollected.RemoveListener(OnLettersBonusCollectedHandler);
            onLetterCollected.RemoveListener(OnLetterCollectedHandler);
            onNextWordAvailable.RemoveListener(OnNextWordAvailableHandler);
        }

        protected override void OnClick()
        {
            // While the quest is disabled a click does nothing: no click signal is sent and no
            // window is opened.
            if (lettersModel.IsEnabled)
            {
                // The click signal is dispatched before the window is created, so its listeners
                // run ahead of the window's own show handling.
                onButtonClicked.Dispatch();
                var createdWindow = windowFactory.CreateWindow<LettersWindow>();
                createdWindow.Show(0);
            }
        }

        private void OnLetterCollectedHandler(char letter)
        {
            UpdateText();
        }

        private void OnNextWordAvailableHandler()
        {
            UpdateText();
        }

        private void OnLettersBonusCollectedHandler(CalsaLio.Economy.Bonuses.RetentionBonus.Data.IBonusData data)
        {
            Refresh();
        }

        private void UpdateText()
        {
            // The collected-info area is enabled only while a word is active, that is, while the
            // current word is non-empty.
            View.EnableCollectedInfo(lettersModel.WordData != null && lettersModel.WordData.IsWordActive);
            // Null word data or null strings count as zero, so the text falls back to "0/0"
            // instead of throwing; with collected "CA" and word "CAT" it reads "2/3".
            var collectedCount = lettersModel.WordData != null && lettersModel.WordData.CollectedString != null
                ? lettersModel.WordData.CollectedString.Length
                : 0;
            var allLettersCount = lettersModel.WordData != null && lettersModel.WordData.CurrentWord != null
                ? lettersModel.WordData.CurrentWord.Length
                : 0;
            var countText = string.Format("{0}/{1}", collectedCount, allLettersCount);
            View.SetText(countText);
        }

        private void Refresh()
        {
            TryShow();
            UpdateText();
        }

        private void TryShow()
        {
            // All three conditions must hold; while word data is still null the button stays
            // hidden.
            if (lettersModel.IsEnabled && lettersModel.WordData != null && lettersModel.WasActivated)
            {
                View.Show(0);
            }
            else
            {
                View.Hide();
            }
        }

        private void Update()
        {
            // Runs as Unity's Update message but only touches the timer while it is active; the
            // model's remaining seconds, e.g. 125, become a TimeSpan of 2:05.
            if (View.WordTimer.isActiveAndEnabled && lettersModel.WordData != null)
            {
                View.WordTimer.SetTime(TimeSpan.FromSeconds(lettersModel.WordData.TimeUntil));
            }
        }
    }
}
