/*
 * Logs a launch event immediately, then starts a coroutine that waits until both the Gameplay and
 * GameplayUI scenes are loaded before logging launch_opened.
 */
using System.Collections;
using CalsaLio.Strange;
using CalsaLio.Utils;

namespace CalsaLio.Analytics.Commands {
	public class OnAppStartAnalyticsEventCommand : HCommand {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		public override void Execute() {
			OnAppStart();
		}

		private void OnAppStart() {
			analytics.LogEvent(factory.CreateEvent("launch").ST1("launch").Value(1));
			CoroutineManager.StartCoroutine(LogLaunchOpened());
		}

		private IEnumerator LogLaunchOpened() {
			// Checks once per frame; if either scene never loads, launch_opened is never sent and
			// the coroutine keeps waiting.
			while (!CheckScenesLoaded()) {
				yield return null;
			}
			
			analytics.LogEvent(factory.CreateEvent("launch_opened").ST1("launch").Value(1));
		}

		private bool CheckScenesLoaded() {
			return SceneUtils.IsSceneLoaded("Gameplay") &&
			       SceneUtils.IsSceneLoaded("GameplayUI");
		}
	}
}
