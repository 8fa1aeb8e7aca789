/*
 * Drives the continue button from the shared countdown. It appears when the timer starts, its fill
 * follows each update, and it hides when the game ends or continues. A click tries to show the
 * continue ad and pauses the countdown only if the ad actually starts.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue
{
    public class ContinueButtonMediator : HButtonMediator<ContinueButton>
    {
        [Inject]
        private IContinueTimerModel continueTimer;

        [Inject]
        private GameEndSignal gameEnd;

        [Inject]
        private GameContinueSignal gameContinue;

        [Inject]
        private IFullscreenAdsModel fullscreenAdsModel;

        public override void OnRegister()
        {
            base.OnRegister();
            gameEnd.AddListener(Hide);
            gameContinue.AddListener(Hide);

            continueTimer.OnStart.AddListener(Show);
            continueTimer.OnUpdate.AddListener(SetProgress);
            // Starts full and hidden, so nothing shows until the timer's start signal.
            View.SetProgress(1);
            View.Hide(false);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            gameEnd.RemoveListener(Hide);
            gameContinue.RemoveListener(Hide);

            continueTimer.OnStart.RemoveListener(Show);
            continueTimer.OnUpdate.RemoveListener(SetProgress);
        }

        private void SetProgress(ContinueProgress continueProgress)
        {
            View.SetProgress(continueProgress.CountdownPercent);
        }

        protected override void OnClick()
        {
            // If the ad cannot be shown, the countdown keeps running.
            if (fullscreenAdsModel.TryShowAd(AdPlacement.Continue))
            {
                continueTimer.StopTimer();
            }
        }
    }
}
