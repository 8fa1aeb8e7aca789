using CalsaLio.Core.Signals;
using CalsaLio.GameplayUI.Continue;

namespace CalsaLio.Analytics.Models {
	public class ContinueAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private IContinueTimerModel continueTimer;
		[Inject]
		private GameContinueSignal gameContinue;

		/// <summary>
		/// True only while a continue is offered, so the button's shown event is not logged when
		/// the button is enabled at any other time.
		/// </summary>
		public bool CanLogContinue => continueTimer.IsOn;

		public void Init() {
			gameContinue.AddListener(() => Log("game_continued"));
			continueTimer.OnComplete.AddListener(() => Log("continue_expired"));
		}

		private void Log(string eventName) {
			analytics.LogEvent(factory.CreateEvent(eventName)
				.ST1("gameplay")
				.ST2("continue"));
		}
	}
}
