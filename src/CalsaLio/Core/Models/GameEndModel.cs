/*
 * Decides what follows a lost game: it records the reason and the death count, announces the loss,
 * and then either starts the continue offer or ends the game. A continue needs three checks in
 * turn: the continue ad config enabled with enough play time, a ready Continue ad, and the
 * continue timer starting. If any check fails, GameEndSignal fires.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Ads.API.Models;
using CalsaLio.Config;
using CalsaLio.Core.Signals;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.Statistics.API;
using JetBrains.Annotations;
using strange.extensions.injector;

namespace CalsaLio.Core.Models
{
    [UsedImplicitly]
    public class GameEndModel : IGameEndModel
    {
        [Inject] private IContinueTimerModel continueTimer;
        [Inject] private IFullscreenAdsModel fullscreenAdsModel;
        [Inject] private IConfigService configService;
        [Inject] private IGameplayStatistics gameplayStatistics;
        [Inject] private GameLostSignal gameLostSignal;
        [Inject] private GameEndSignal gameEndSignal;

        public string DeathReason { get; set; }
        public int DeathsDuringGameplayCount { get; set; }

        public void TryEndGame(string reason = null)
        {
            DeathReason = reason;
            // Incremented on every call; nothing here resets it.
            DeathsDuringGameplayCount++;

            gameLostSignal.Dispatch();

            if (!TryShowContinueButton())
            {
                gameEndSignal.Dispatch();
            }
        }

        private bool TryShowContinueButton()
        {
            // && short-circuits, so TryStartTimer is reached only when the config and ad checks
            // pass.
            return ShouldShowContinue() && fullscreenAdsModel.IsAdReady(AdPlacement.Continue)
                && continueTimer.TryStartTimer();
        }

        private bool ShouldShowContinue()
        {
            var continueAdConfig = configService.GetConfig<ContinueAdConfig>();
            // Example: ButtonMinGameplayTime 10 and LastGameDuration 8 give false, so no continue
            // is offered even with an ad ready.
            var isEnoughGameplayTime = gameplayStatistics.LastGameDuration >= continueAdConfig.ButtonMinGameplayTime;

            return continueAdConfig.IsAdEnabled && isEnoughGameplayTime;
        }
    }
}
