/*
 * Marker HButton subclass that the leaderboard mediators are bound to.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Leaderboards
{
    public class LeaderboardButton : HButton
    {
    }
}
