/*
 * Logs game_finished under gameplay, with the score model's current score as the event value.
 */
using CalsaLio.Score;

namespace CalsaLio.Analytics.Commands {
	public class GameEndAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private IScoreModel score;

		public override void Execute() {
			analytics.LogEvent(Event("game_finished")
				.ST1("gameplay")
				.Value(score.CurrentScore));
		}
	}
}
