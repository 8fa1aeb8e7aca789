using CalsaLio.Core.Signals;

namespace CalsaLio.Analytics.Models {
	/// <summary>
	/// Start, pause, resume, loss and end are logged by their commands; this adds the restart.
	/// </summary>
	public class GameStateAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private GameRestartSignal gameRestart;

		public void Init() {
			gameRestart.AddListener(() =>
				analytics.LogEvent(factory.CreateEvent("game_restarted")
					.ST1("gameplay")
					.Value(1)));
		}
	}
}
