namespace CalsaLio.Statistics.API
{
    /// <summary>
    /// Counters over all sessions, kept in PlayerPrefs.
    /// </summary>
    public interface ILifetimeStatistics
    {
        int SessionsCount { get; set; }
        int GamesPlayed { get; set; }
        int TapsCount { get; set; }
        int AdsDisplayedCount { get; set; }
        int CurrentLevel { get; }
    }
}
