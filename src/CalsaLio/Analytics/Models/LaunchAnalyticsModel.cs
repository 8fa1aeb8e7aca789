using CalsaLio.Utils;

namespace CalsaLio.Analytics.Models {
	public class LaunchAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		/// <summary>
		/// Leaving the app and coming back to it are logged under launch.
		/// </summary>
		public void Init() {
			PauseManager.OnFocus += hasFocus =>
				analytics.LogEvent(factory.CreateEvent(hasFocus ? "app_resumed" : "app_paused")
					.ST1("launch"));
		}
	}
}
