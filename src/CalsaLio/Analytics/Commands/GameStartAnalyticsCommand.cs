/*
 * Logs game_started under gameplay with a value of 1.
 */
namespace CalsaLio.Analytics.Commands {
	public class GameStartAnalyticsCommand : AnalyticsCommand {
		public override void Execute() {
			analytics.LogEvent(Event("game_started")
				.ST1("gameplay")
				.Value(1));
		}
	}
}
