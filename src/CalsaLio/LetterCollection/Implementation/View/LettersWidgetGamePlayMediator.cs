/*
 * Gameplay variant of the letters widget: it stays hidden until a letter is collected, then
 * appears with the shine effect and hides again after the configured GameplayWidgetShowTime. It
 * replaces the base listeners completely. It ignores new-word signals, clears itself when a word
 * is claimed, and hides at game end.
 */
using System.Collections;
using CalsaLio.LetterCollection.API;
using CalsaLio.Core.Signals;
using CalsaLio.LetterCollection.Implementation.Signals;
using UnityEngine;

namespace CalsaLio.LetterCollection.Implementation.View
{
    public class LettersWidgetGamePlayMediator : LettersWidgetUIMediator
    {
        [Inject]
        private OnWordClaimedSignal onWordClaimed { get; set; }

        [Inject]
        private GameEndSignal onGameEnd { get; set; }

        private LetterQuestConfig letterConfig;

        public override void OnRegister()
        {
            base.OnRegister();
            // base.OnRegister activated the object to replay collected letters, so Hide here makes
            // the widget start hidden.
            Hide();
        }

        protected override void AddListeners()
        {
            // The config is read inside the base OnRegister's call to AddListeners, before any
            // letter signal can start DelayedHide, which needs it.
            letterConfig = configService.GetConfig<LetterQuestConfig>();
            onWordClaimed.AddListener(OnWordClaimedHandler);
            onLetterCollected.AddListener(OnLetterCollectedHandler);
            onGameEnd.AddListener(Hide);
        }

        protected override void RemoveListeners()
        {
            onWordClaimed.RemoveListener(OnWordClaimedHandler);
            onLetterCollected.RemoveListener(OnLetterCollectedHandler);
            onGameEnd.RemoveListener(Hide);
        }

        protected override void OnLetterCollectedHandler(char c)
        {
            base.OnLetterCollectedHandler(c);
            Show();
            // Stopping the previous coroutine restarts the countdown, so quickly collected letters
            // keep the widget visible until the show time has passed since the last one.
            StopAllCoroutines();
            StartCoroutine(DelayedHide());
            View.EnableShining(true);
        }

        private void OnWordClaimedHandler(string word)
        {
            View.Clear();
        }

        private IEnumerator DelayedHide()
        {
            yield return new WaitForSeconds(letterConfig.GameplayWidgetShowTime);
            View.EnableShining(false);
            Hide();
        }

        private void Hide()
        {
            View.gameObject.SetActive(false);
        }

        private void Show()
        {
            View.gameObject.SetActive(true);
        }
    }
}
