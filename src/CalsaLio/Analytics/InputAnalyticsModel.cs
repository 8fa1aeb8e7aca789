/*
 * Counts taps into lifetime statistics. Init starts a per-frame coroutine that adds one to
 * TapsCount on each frame where input goes down.
 */
using System.Collections;
using CalsaLio.Statistics.API;
using CalsaLio.Utils;

namespace CalsaLio.Analytics {
	public class InputAnalyticsModel {
		[Inject]
		private ILifetimeStatistics lifetimeStatistics;

		public void Init() {
			CoroutineManager.StartCoroutine(OnUpdate());
		}

		/// <summary>
		/// The loop never ends, so each extra Init call adds another counter for the same taps.
		/// </summary>
		private IEnumerator OnUpdate() {
			while (true) {
				if (HInput.IsInputDown()) {
					lifetimeStatistics.TapsCount++;
				}

				yield return null;
			}
		}
	}
}
