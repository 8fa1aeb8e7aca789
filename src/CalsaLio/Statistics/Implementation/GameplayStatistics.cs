using CalsaLio.Statistics.API;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Statistics.Implementation
{
    [UsedImplicitly]
    public class GameplayStatistics : IGameplayStatistics
    {
        private float clockStart;

        public float LastGameDuration { get; private set; }

        public void StartGame()
        {
            LastGameDuration = 0;
            ResumeClock();
        }

        public void ResumeClock()
        {
            clockStart = Time.time;
        }

        /// <summary>
        /// Adds the time since the last start, resume or stop, so after a continue the next loss
        /// adds only the time since the previous one.
        /// </summary>
        public void StopClock()
        {
            LastGameDuration += Time.time - clockStart;
            clockStart = Time.time;
        }
    }
}
