/*
 * Keeps the session counters as plain properties, so they start at zero with each new instance;
 * the two ad statistics objects are created once and changed in place.
 */
using CalsaLio.Statistics.API;
using JetBrains.Annotations;

namespace CalsaLio.Statistics.Implementation
{
    [UsedImplicitly]
    public class SessionStatistics : ISessionStatistics
    {
        public int GamesPlayed { get; set; }
        public int CurrentStage { get; }
        public int DeathsAndLevelsCount { get; set; }
        public AdsTimeStatistics AdsTimeStatistics { get; } = new AdsTimeStatistics();
        public AdsDeathsAndLevelsStatistics AdsDeathsAndLevelsStatistics { get; } = new AdsDeathsAndLevelsStatistics();
    }
}
