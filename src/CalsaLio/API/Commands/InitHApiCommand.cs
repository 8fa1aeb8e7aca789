/*
 * Copies the signals and models this command gets injected into the internal static fields of
 * HApi's Gameplay, Utils, Development and Economy classes. It then routes the pause, resume and
 * continue signals to HApi's internal handlers, which raise HApi's public events. HApi's methods
 * use these fields directly, so this command must run before the game calls into HApi.
 */
using CalsaLio.Audio;
using CalsaLio.Config;
using CalsaLio.Core.Models;
using CalsaLio.Core.Signals;
using CalsaLio.Development.API.Models;
using CalsaLio.Economy;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.LetterCollection.API;
using CalsaLio.Score;
using CalsaLio.Strange;

namespace CalsaLio.API.Commands
{
    /// <summary>
    /// Hands HApi the models and forwards pause, resume and continue to its events.
    /// </summary>
    public class InitHApiCommand : HCommand
    {
        [Inject] private GameStartSignal gameStart;
        [Inject] private GamePauseSignal gamePause;
        [Inject] private GameResumeSignal gameResume;
        [Inject] private GameContinueSignal gameContinue;
        [Inject] private GameRestartSignal gameRestart;
        [Inject] private IContinueTimerModel continueTimer;
        [Inject] private IGameEndModel gameEndModel;
        [Inject] private IScoreModel scoreModel;
        [Inject] private IAudioModel audioModel;
        [Inject] private ILetterQuestModel letterQuestModel;
        [Inject] private IConfigService configService;
        [Inject] private IDevCustomActionsModel customActionsModel;
        [Inject] private IChromakeyModel chromakeyModel;
        [Inject] private IEconomyModel economyModel;

        public override void Execute()
        {
            // HApi's fields stay null until these assignments run, and any HApi call made before
            // then would throw a NullReferenceException.
            HApi.Gameplay.gameStart = gameStart;
            HApi.Gameplay.gameEndModel = gameEndModel;
            HApi.Gameplay.scoreModel = scoreModel;
            HApi.Gameplay.audioModel = audioModel;
            HApi.Gameplay.letterQuestModel = letterQuestModel;
            HApi.Gameplay.gameRestart = gameRestart;
            HApi.Gameplay.continueTimer = continueTimer;
            HApi.Utils.configService = configService;
            HApi.Development.customActionsModel = customActionsModel;
            HApi.Development.chromakeyModel = chromakeyModel;
            HApi.Economy.economyModel = economyModel;

            // Pause and resume share one handler: pause passes true and resume passes false, so
            // OnGamePause subscribers get a single flag.
            gamePause.AddListener(() => HApi.Gameplay.Pause(true));
            gameResume.AddListener(() => HApi.Gameplay.Pause(false));
            // The method group is passed directly because continue carries no argument.
            gameContinue.AddListener(HApi.Gameplay.Continue);
        }
    }
}
