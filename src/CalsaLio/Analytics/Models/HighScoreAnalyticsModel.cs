using CalsaLio.Score;

namespace CalsaLio.Analytics.Models {
	public class HighScoreAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private IScoreModel score;

		/// <summary>
		/// Each raise of the best score logs it as the value.
		/// </summary>
		public void Init() {
			score.OnBestScoreChange.AddListener(bestScore =>
				analytics.LogEvent(factory.CreateEvent("new_best_score")
					.ST1("gameplay")
					.Value(bestScore)));
		}
	}
}
