namespace CalsaLio.Statistics.API
{
    /// <summary>
    /// Counters of the running session, kept in memory only.
    /// </summary>
    public interface ISessionStatistics
    {
        int GamesPlayed { get; set; }
        int CurrentStage { get; }
        /// <summary>
        /// Deaths plus finished levels, the unit the interstitial rules count in.
        /// </summary>
        int DeathsAndLevelsCount { get; set; }
        AdsTimeStatistics AdsTimeStatistics { get; }
        AdsDeathsAndLevelsStatistics AdsDeathsAndLevelsStatistics { get; }
    }

    /// <summary>
    /// Unscaled times at which the last ad of each kind completed.
    /// </summary>
    public class AdsTimeStatistics
    {
        public float LastRewardedAdTime { get; set; }
        public float LastInterstitialAdTime { get; set; }
    }

    /// <summary>
    /// DeathsAndLevelsCount as it was when the last ad of each kind completed.
    /// </summary>
    public class AdsDeathsAndLevelsStatistics
    {
        public int LastRewardedCount { get; set; }
        public int LastInterstitialCount { get; set; }
    }
}
