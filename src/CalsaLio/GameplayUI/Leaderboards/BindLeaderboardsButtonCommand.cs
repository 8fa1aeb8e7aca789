/*
 * Binding command that attaches both LeaderboardButtonMediator and HButtonSoundMediator to every
 * LeaderboardButton, so each such button gets two mediators.
 */
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.GameplayUI.Leaderboards
{
    public class BindLeaderboardsButtonCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<LeaderboardButton>()
                .ToMediator<LeaderboardButtonMediator>()
                .ToMediator<HButtonSoundMediator>();
        }
    }
}
