namespace CalsaLio.Statistics.API
{
    public interface IGameplayStatistics
    {
        /// <summary>
        /// Played seconds of the current or last game, pauses left out.
        /// </summary>
        float LastGameDuration { get; }
        void StartGame();
        void StopClock();
        void ResumeClock();
    }
}
