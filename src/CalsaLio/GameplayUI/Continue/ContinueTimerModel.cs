/*
 * Runs the continue countdown as a coroutine and reports it through start, update and complete
 * signals. Init must run first: it loads the duration from config and calls Reset, which is the
 * only place that enables continuing. A continue then ends either by Continue or Skip, called
 * after an ad result or a skip click, or by the timer running out. Each of these disables further
 * continues until the next Reset, so each run offers only one continue.
 */
using System.Collections;
using CalsaLio.Ads.API;
using CalsaLio.Ads.API.Data;
using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;
using CalsaLio.Utils;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.GameplayUI.Continue
{
    [UsedImplicitly]
    public class ContinueTimerModel : IContinueTimerModel
    {
        [Inject]
        private IConfigService config;

        [Inject]
        private GameContinueSignal gameContinue;

        [Inject]
        private GameEndSignal gameEnd;

        [Inject] public OnContinueStartSignal OnStart { get; private set; }
        [Inject] public OnContinueUpdateSignal OnUpdate { get; private set; }
        [Inject] public OnContinueCompleteSignal OnComplete { get; private set; }
        public bool IsOn { get; private set; }

        private Coroutine timerCoroutine;

        private bool isContinueEnabled;

        /// <summary>
        /// Struct held in a field so the coroutine updates it in place. Update listeners get
        /// copies.
        /// </summary>
        private ContinueProgress continueProgress;

        public void Init()
        {
            continueProgress = new ContinueProgress(config.GetConfig<ContinueAdConfig>().ButtonVisibleTime);
            Reset();
        }

        public bool TryStartTimer()
        {
            // Refuses to start a second coroutine, and refuses once continuing has been disabled
            // by Finish or before any Reset.
            if (timerCoroutine != null || !isContinueEnabled) { return false; }

            IsOn = true;
            timerCoroutine = CoroutineManager.StartCoroutine(TimerCor());
            OnStart.Dispatch();
            return true;
        }

        private IEnumerator TimerCor()
        {
            // Sends progress every frame. Elapsed time keeps its value across StopTimer, so a
            // restart resumes the countdown instead of starting over.
            while (continueProgress.TimeLeft > 0)
            {
                OnUpdate.Dispatch(continueProgress);
                yield return null;
                continueProgress.UpdateTimePassed();
            }

            // A last update carries the zero-percent state before the offer is disabled and
            // completion is announced.
            OnUpdate.Dispatch(continueProgress);
            Finish();
            OnComplete.Dispatch();
        }

        /// <summary>
        /// Pauses without resetting progress or IsOn.
        /// </summary>
        public void StopTimer()
        {
            if (timerCoroutine != null)
            {
                CoroutineManager.StopCoroutine(timerCoroutine);
                timerCoroutine = null;
            }
        }

        public void Continue()
        {
            Finish();
            gameContinue.Dispatch();
        }

        public void Skip()
        {
            Finish();
            gameEnd.Dispatch();
        }

        private void Finish()
        {
            StopTimer();
            DisableContinue();
        }

        /// <summary>
        /// Re-enables continuing and rewinds the elapsed time to zero.
        /// </summary>
        public void Reset()
        {
            StopTimer();
            continueProgress.Reset();
            isContinueEnabled = true;
            IsOn = false;
        }

        private void DisableContinue()
        {
            IsOn = false;
            isContinueEnabled = false;
        }
    }
}
