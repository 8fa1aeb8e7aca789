/*
 * Logs game_paused under gameplay, with the current score as the event value.
 */
using CalsaLio.Score;

namespace CalsaLio.Analytics.Commands {
	public class GamePauseAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private IScoreModel score;

		public override void Execute() {
			analytics.LogEvent(Event("game_paused")
				.ST1("gameplay")
				.Value(score.CurrentScore));
		}
	}
}
