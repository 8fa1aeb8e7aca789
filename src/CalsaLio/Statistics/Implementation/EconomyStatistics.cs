/*
 * Holds the session's economy counters in memory; the balance object is created once, so callers
 * change its fields rather than replacing it.
 */
using CalsaLio.Statistics.API;
using JetBrains.Annotations;

namespace CalsaLio.Statistics.Implementation
{
    [UsedImplicitly]
    public class EconomyStatistics : IEconomyStatistics
    {
        public SoftCurrencyBalance SoftCurrencyBalance { get; } = new SoftCurrencyBalance();
        public int RetentionBonusesClaimed { get; set; }
    }
}
