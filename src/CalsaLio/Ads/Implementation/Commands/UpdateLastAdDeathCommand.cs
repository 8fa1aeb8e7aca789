/*
 * After an ad completes, stores the session's current deaths-and-levels count as the last count
 * for interstitial or rewarded ads, depending on the placement's group. Banner placements and any
 * unlisted placements update neither value.
 */
using CalsaLio.Ads.API.Data;
using CalsaLio.Statistics.API;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands
{
    public class UpdateLastAdDeathCommand : HCommand
    {
        [Inject] private AdResultData adResult;
        [Inject] private ISessionStatistics sessionStatistics;

        public override void Execute()
        {
            if (adResult.placement.IsInterstitial())
            {
                sessionStatistics.AdsDeathsAndLevelsStatistics.LastInterstitialCount = sessionStatistics.DeathsAndLevelsCount;
            }

            if (adResult.placement.IsRewarded())
            {
                sessionStatistics.AdsDeathsAndLevelsStatistics.LastRewardedCount = sessionStatistics.DeathsAndLevelsCount;
            }
        }
    }
}
