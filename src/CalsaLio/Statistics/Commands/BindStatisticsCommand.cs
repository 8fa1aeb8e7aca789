/*
 * Binds each statistics interface to its implementation as one cross-context singleton, so every
 * context that injects, for example, ILifetimeStatistics gets the same object and counters.
 */
using CalsaLio.Statistics.API;
using CalsaLio.Statistics.Implementation;
using CalsaLio.Strange;

namespace CalsaLio.Statistics.Commands
{
    /// <summary>
    /// The counters follow the game signals through the commands BindGameSignalsCommand binds.
    /// </summary>
    public class BindStatisticsCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<ILifetimeStatistics>().To<LifetimeStatistics>().ToSingleton().CrossContext();
            // The session counters exist only in this single instance, so they last as long as the
            // binding does.
            injectionBinder.Bind<ISessionStatistics>().To<SessionStatistics>().ToSingleton().CrossContext();
            injectionBinder.Bind<IGameplayStatistics>().To<GameplayStatistics>().ToSingleton().CrossContext();
            injectionBinder.Bind<IEconomyStatistics>().To<EconomyStatistics>().ToSingleton().CrossContext();
        }
    }
}
