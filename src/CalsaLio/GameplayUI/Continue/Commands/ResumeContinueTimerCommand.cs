/*
 * Restarts a paused continue countdown. This only applies while a continue offer is active.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Continue.Commands
{
    public class ResumeContinueTimerCommand : HCommand
    {
        [Inject]
        private IContinueTimerModel continueTimer;

        [Inject]
        private GameEndSignal gameEnd;

        [Inject]
        private IFullscreenAdsModel fullscreenAdsModel;

        public override void Execute()
        {
            // Does nothing when no continue offer is currently running.
            if (!continueTimer.IsOn) { return; }

            // If a continue ad is ready, the countdown restarts from the time already passed.
            // Otherwise the game ends.
            if (fullscreenAdsModel.IsAdReady(AdPlacement.Continue))
            {
                continueTimer.TryStartTimer();
            }
            else
            {
                gameEnd.Dispatch();
            }
        }
    }
}
