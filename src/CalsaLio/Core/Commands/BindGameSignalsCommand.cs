using CalsaLio.Ads.Implementation.Commands;
using CalsaLio.Core.Models;
using CalsaLio.Core.Signals;
using CalsaLio.GameplayUI.Continue.Commands;
using CalsaLio.Loader;
using CalsaLio.Score;
using CalsaLio.Statistics.Commands;
using CalsaLio.Strange;

namespace CalsaLio.Core.Commands
{
    /// <summary>
    /// Binds the game signals and the game end model across contexts and creates the command
    /// bindings that later modules extend with GetBinding.
    /// </summary>
    public class BindGameSignalsCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<GameStartSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GamePauseSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameResumeSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameContinueSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameLostSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameEndSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameRestartSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<GameSceneLoadedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<NewLevelSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<EndLevelSignal>().ToSingleton().CrossContext();

            injectionBinder.Bind<IGameEndModel>().To<GameEndModel>().ToSingleton().CrossContext();

            // GameContinueSignal gets its binding later from InitAdsCommand with Bind.
            commandBinder.Bind<GameStartSignal>().To<GameStartStatisticsCommand>();
            commandBinder.Bind<GamePauseSignal>().To<GamePauseStatisticsCommand>();
            commandBinder.Bind<GameResumeSignal>().To<GameResumeStatisticsCommand>();
            commandBinder.Bind<GameLostSignal>().To<GameLostStatisticsCommand>();
            // The best score is raised before the commands added later read it.
            commandBinder.Bind<GameEndSignal>().To<UpdateBestScoreCommand>().To<TryShowDeathAdCommand>();
            // In sequence, so the score and the continue timer are reset once the new Gameplay
            // scene has loaded.
            commandBinder.Bind<GameRestartSignal>()
                .To<TryShowRestartAdCommand>()
                .To<LoadGameplayCommand>()
                .To<ResetCurrentScoreCommand>()
                .To<ResetContinueTimerCommand>()
                .InSequence();
        }
    }
}
