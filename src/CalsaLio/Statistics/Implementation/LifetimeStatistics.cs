/*
 * Exposes the lifetime counters as properties that read and write PlayerPrefs on each access
 * through IntPP, so values survive restarts and the object caches no copy.
 */
using CalsaLio.Statistics.API;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;

namespace CalsaLio.Statistics.Implementation
{
    [UsedImplicitly]
    public class LifetimeStatistics : ILifetimeStatistics
    {
        /// <summary>
        /// The shared prefix keeps these keys apart from other PlayerPrefs entries; changing it
        /// leaves the counts saved under the old keys unread.
        /// </summary>
        private const string KEY_BASE = "CalsaLio.Statistics.";

        private readonly IntPP sessionsCount = new IntPP(KEY_BASE + "sessionsCount");
        private readonly IntPP gamesPlayed = new IntPP(KEY_BASE + "gamesPlayed");
        private readonly IntPP tapsCount = new IntPP(KEY_BASE + "tapsCount");
        private readonly IntPP adsDisplayedCount = new IntPP(KEY_BASE + "adsDisplayedCount");
        private readonly IntPP currentLevel = new IntPP(KEY_BASE + "currentLevel");

        public int SessionsCount { get => sessionsCount.Value; set => sessionsCount.Value = value; }
        public int GamesPlayed { get => gamesPlayed.Value; set => gamesPlayed.Value = value; }
        public int TapsCount { get => tapsCount.Value; set => tapsCount.Value = value; }
        public int AdsDisplayedCount { get => adsDisplayedCount.Value; set => adsDisplayedCount.Value = value; }
        /// <summary>
        /// Nothing in this class writes the key, so it reads 0 unless it is written elsewhere.
        /// </summary>
        public int CurrentLevel => currentLevel.Value;
    }
}
