/*
 * Shows the skip button only after the continue countdown has run for the configured time, and
 * hides it when the game ends or continues. A click skips the continue offer, which ends the game.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue
{
    public class SkipContinueButtonMediator : HButtonMediator<SkipContinueButton>
    {
        [Inject]
        private IContinueTimerModel continueTimer;

        [Inject]
        private GameEndSignal gameEnd;

        [Inject]
        private GameContinueSignal gameContinue;

        [Inject]
        private IConfigService configService;

        private bool isShown;

        public override void OnRegister()
        {
            base.OnRegister();
            continueTimer.OnStart.AddListener(OnContinueTimerStart);
            continueTimer.OnUpdate.AddListener(OnContinueTimerUpdate);
            gameEnd.AddListener(Hide);
            gameContinue.AddListener(Hide);
            View.Hide(false);
        }

        /// <summary>
        /// Each new countdown start allows the button to reveal again.
        /// </summary>
        private void OnContinueTimerStart()
        {
            isShown = false;
        }

        private void OnContinueTimerUpdate(ContinueProgress continueProgress)
        {
            // Once shown, later updates skip the config lookup.
            if (isShown) { return; }

            var config = configService.GetConfig<ContinueAdConfig>();
            // Strictly greater: with a threshold of 2, the button appears on the first update
            // after 2 seconds have passed, not at exactly 2.
            if (continueProgress.TimePassed > config.TimeBeforeSkipButtonShow)
            {
                Show();
                isShown = true;
            }
        }

        public override void OnRemove()
        {
            base.OnRemove();
            continueTimer.OnStart.RemoveListener(OnContinueTimerStart);
            continueTimer.OnUpdate.RemoveListener(OnContinueTimerUpdate);
            gameEnd.RemoveListener(Hide);
            gameContinue.RemoveListener(Hide);
        }

        protected override void OnClick()
        {
            continueTimer.Skip();
        }
    }
}
