/*
 * Mutable countdown state for the continue offer, advanced with unscaled time so it still runs
 * while the game's time scale is zero.
 */
using UnityEngine;

namespace CalsaLio.GameplayUI.Continue
{
    public struct ContinueProgress
    {
        public float TimePassed { get; private set; }
        public float TimeLeft => continueDuration - TimePassed;
        /// <summary>
        /// For example, a duration of 5 with 2 passed gives 3/5 = 0.6. Once time overshoots, the
        /// result is clamped to 0.
        /// </summary>
        public float CountdownPercent => Mathf.Max(TimeLeft / continueDuration, 0);

        private readonly float continueDuration;

        /// <summary>
        /// Chaining to the default constructor lets the auto-property be assigned inside a struct
        /// constructor.
        /// </summary>
        public ContinueProgress(float continueDuration) : this()
        {
            this.continueDuration = continueDuration;
            TimePassed = 0f;
        }

        public void UpdateTimePassed()
        {
            TimePassed += Time.unscaledDeltaTime;
        }

        public void Reset()
        {
            TimePassed = 0;
        }
    }
}
