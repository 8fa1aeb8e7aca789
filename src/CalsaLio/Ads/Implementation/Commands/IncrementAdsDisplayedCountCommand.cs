/*
 * Adds one to the lifetime displayed-ads counter on every ad completion, whatever the placement or
 * result.
 */
using CalsaLio.Statistics.API;
using CalsaLio.Strange;

namespace CalsaLio.Ads.Implementation.Commands
{
    public class IncrementAdsDisplayedCountCommand : HCommand
    {
        [Inject] private ILifetimeStatistics lifetimeStatistics;

        public override void Execute()
        {
            lifetimeStatistics.AdsDisplayedCount++;
        }
    }
}
