/*
 * Counts unscaled time in one coroutine run by CoroutineManager and raises OnTimeTick with the
 * whole seconds passed, keeping the fraction for later frames. The first Start launches the
 * coroutine, and later Start calls only clear the pause flag, as Resume does. While paused, frames
 * still pass but add no time, so time spent paused is never reported.
 */
using System.Collections;
using CalsaLio.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace CalsaLio.Utils
{
    /// <summary>
    /// Counts real time while running and reports each whole second passed through OnTimeTick.
    /// </summary>
    public class Timer
    {
        public event UnityAction<int> OnTimeTick;

        private Coroutine coroutine;
        private bool isPaused;
        private float elapsed;

        public void Start()
        {
            isPaused = false;
            if (coroutine == null)
            {
                coroutine = CoroutineManager.StartCoroutine(Tick());
            }
        }

        public void Pause()
        {
            isPaused = true;
        }

        public void Resume()
        {
            isPaused = false;
        }

        private IEnumerator Tick()
        {
            while (true)
            {
                yield return null;
                if (isPaused)
                {
                    continue;
                }

                elapsed += Time.unscaledDeltaTime;
                if (elapsed >= 1f)
                {
                    // A long frame that brings elapsed to 2.3 gives one tick of 2 and keeps 0.3
                    // toward the next.
                    var seconds = (int) elapsed;
                    elapsed -= seconds;
                    OnTimeTick.Dispatch(seconds);
                }
            }
        }
    }
}
