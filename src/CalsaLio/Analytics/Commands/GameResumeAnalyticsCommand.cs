/*
 * Logs game_resumed under gameplay, with the current score as the event value.
 */
using CalsaLio.Score;

namespace CalsaLio.Analytics.Commands {
	public class GameResumeAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private IScoreModel score;

		public override void Execute() {
			analytics.LogEvent(Event("game_resumed")
				.ST1("gameplay")
				.Value(score.CurrentScore));
		}
	}
}
