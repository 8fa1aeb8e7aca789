/*
 * Fills the letters window from the quest and bonus models when it is shown, when a letter bonus
 * is collected, and when a new word becomes available. A collected letter only refreshes the
 * header, close button and counter. The show handler picks the Letters layout for an active word
 * and the Timer layout otherwise. It sets the reward icon and coin amount and dispatches a signal
 * naming the layout that was opened. Update drives the countdown and fill bar while the timer is
 * visible.
 */
using System;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.LetterCollection.API.Signals.UI;
using CalsaLio.LetterCollection.Implementation.Signals;
using CalsaLio.LetterCollection.Implementation.View;
using CalsaLio.Windows;
using UnityEngine;
using CalsaLio.Strange;

namespace CalsaLio.LetterCollection.Implementation.View
{
    public class LettersWindowMediator : HMediator<LettersWindow>
    {
        private const string NEXT_WORD_HEADER = "Next word in";
        private const string COLLECT_TO_UNLOCK = "Collect to unlock";
        private const string WORD_COMPLETE = "Word complete!";

        [Inject]
        private ILetterQuestModel lettersModel { get; set; }
        
        [Inject]
        private ILettersBonusModel lettersBonusModel { get; set; }
        
        [Inject]
        private OnLettersBonusCollectedSignal onLetterBonusCollected { get; set; }
        
        [Inject]
        private OnNextWordAvailableSignal onNextWordAvailable { get; set; }
        
        [Inject]
        private OnLettersContainerShowSignal onLettersContainerShow { get; set; }
        
        [Inject]
        private OnLettersTimerShowSignal onLettersTimerShow { get; set; }
        
        [Inject]
        private OnLetterCollectedSignal onLetterCollected { get; set; }
        
        [Inject]
        private IWindowModel windowModel { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            View.OnWindowShow += OnWindowShowHandler;
            onLetterBonusCollected.AddListener(OnLetterBonusCollectedHandler);
            onNextWordAvailable.AddListener(OnNextWordHandler);
            onLetterCollected.AddListener(OnLetterCollectedHandler);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            View.OnWindowShow -= OnWindowShowHandler;
            onLetterBonusCollected.RemoveListener(OnLetterBonusCollectedHandler);
            onNextWordAvailable.RemoveListener(OnNextWordHandler);
            onLetterCollected.RemoveListener(OnLetterCollectedHandler);
        }

        private void OnWindowShowHandler()
        {
            // A disabled quest asks the window model to hide the window before any word data is
            // read.
            if (!lettersModel.IsEnabled)
            {
                Hide();
                return;
            }
            
            // ShowWord clears the widget before rebuilding, so the repeated calls from the bonus
            // and new-word handlers do not stack letters.
            View.LettersWidget.ShowWord(lettersModel.WordData.CollectedString, lettersModel.WordData.CurrentWord.Length);
            // State must be set before the dispatch and RefreshHeader below, because both branch
            // on it.
            View.State = lettersModel.WordData.IsWordActive ? LettersWindowState.Letters : LettersWindowState.Timer;
            
            View.RewardImage.sprite = lettersBonusModel.GetCurrentIcon();
            // Only the soft-currency bonus shows an amount: an amount of 500 gives the text "500",
            // and any other bonus hides the text.
            var isCoinsReward = lettersBonusModel.GetBonusData().ID.Equals(SoftCurrencyBonusData.CURRENCY_BONUS_ID);
            View.RewardText.gameObject.SetActive(isCoinsReward);
            View.RewardText.text = isCoinsReward ? lettersBonusModel.GetBonusData().Amount + string.Empty : string.Empty;
            
            if (View.State == LettersWindowState.Letters)
            {
                onLettersContainerShow.Dispatch(); 
            }
            else
            {
                onLettersTimerShow.Dispatch(); 
            }

            RefreshHeader();
        }

        private void Hide()
        {
            windowModel.Hide(View);
        }

        private void OnLetterBonusCollectedHandler(IBonusData bonusData)
        {
            OnWindowShowHandler();
        }
        
        private void OnNextWordHandler()
        {
            OnWindowShowHandler();
        }
        
        private void OnLetterCollectedHandler(char letter)
        {
            RefreshHeader();
        }
        
        private void RefreshHeader()
        {
            // The Timer state shows a fixed header; the Letters state switches to the completion
            // header once the word can be claimed.
            if(View.State == LettersWindowState.Timer)
            {
                View.HeaderText.text = NEXT_WORD_HEADER;
            }

            if(View.State == LettersWindowState.Letters)
            {
                View.HeaderText.text = lettersModel.WordData.IsClaimAvailable ? WORD_COMPLETE : COLLECT_TO_UNLOCK;
            }
            // The close button is hidden whenever a completed word can be claimed, in either
            // state.
            View.EnableCloseButton(!lettersModel.WordData.IsClaimAvailable);
            RefreshLettersCounter();
        }
        
        private void Update()
        {
            // Runs as Unity's Update message, and only while the timer is active; the fill amount
            // is LoadingProgress, the elapsed fraction of the next-word wait.
            if (View.Timer.isActiveAndEnabled && lettersModel.WordData != null)
            {
                View.Timer.SetTime(TimeSpan.FromSeconds(lettersModel.WordData.TimeUntil));
                View.FillImage.fillAmount = lettersModel.WordData.LoadingProgress;
            }
        }

        private void RefreshLettersCounter()
        {
            // For collected "CA" of "CAT" the counter reads "2 / 3", with spaces, unlike the "2/3"
            // format of the button text.
            View.CountText.text = $"{lettersModel.WordData.CollectedString.Length} / {lettersModel.WordData.CurrentWord.Length}";
        }
    }
}
