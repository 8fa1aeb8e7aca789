/*
 * Binds LeaderboardModel as a single instance shared across contexts and injected by its concrete
 * type.
 */
using CalsaLio.Strange;

namespace CalsaLio.Leaderboards
{
    public class BindCoreLeaderboardsCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<LeaderboardModel>().ToSingleton().CrossContext();
        }
    }
}
