using CalsaLio.Core.Models;
using CalsaLio.Statistics.API;
using CalsaLio.Strange;

namespace CalsaLio.Statistics.Commands
{
    /// <summary>
    /// A new game (not a continue) counts as played from its start, so readers at its end (the
    /// rater) see it whatever order the signal's listeners run in.
    /// </summary>
    public class GameStartStatisticsCommand : HCommand
    {
        [Inject] private IGameplayStatistics gameplayStatistics;
        [Inject] private ILifetimeStatistics lifetimeStatistics;
        [Inject] private ISessionStatistics sessionStatistics;
        [Inject] private IGameEndModel gameEndModel;

        public override void Execute()
        {
            gameplayStatistics.StartGame();
            lifetimeStatistics.GamesPlayed++;
            sessionStatistics.GamesPlayed++;
            gameEndModel.DeathsDuringGameplayCount = 0;
        }
    }

    public class GamePauseStatisticsCommand : HCommand
    {
        [Inject] private IGameplayStatistics gameplayStatistics;

        public override void Execute()
        {
            gameplayStatistics.StopClock();
        }
    }

    public class GameResumeStatisticsCommand : HCommand
    {
        [Inject] private IGameplayStatistics gameplayStatistics;

        public override void Execute()
        {
            gameplayStatistics.ResumeClock();
        }
    }

    /// <summary>
    /// Runs inside IGameEndModel.TryEndGame, before the continue rule reads the game duration.
    /// </summary>
    public class GameLostStatisticsCommand : HCommand
    {
        [Inject] private IGameplayStatistics gameplayStatistics;
        [Inject] private ISessionStatistics sessionStatistics;

        public override void Execute()
        {
            gameplayStatistics.StopClock();
            sessionStatistics.DeathsAndLevelsCount++;
        }
    }
}
