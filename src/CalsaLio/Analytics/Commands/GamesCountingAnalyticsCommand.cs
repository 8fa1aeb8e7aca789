/*
 * Sends a played_N_times event only when the lifetime games count is exactly 3, 5 or 10.
 */
using CalsaLio.Statistics.API;

namespace CalsaLio.Analytics.Commands {
	public class GamesCountingAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private ILifetimeStatistics lifetimeStatistics;

		private readonly int[] gamesToLog = {3, 5, 10};

		public override void Execute() {
			int gamesCount = lifetimeStatistics.GamesPlayed;
			// Scans the thresholds from largest down and stops at the first one not above the
			// count, so only an exact match sends. For example, 7 stops at 5 and sends nothing,
			// while 5 sends played_5_times.
			for (int i = gamesToLog.Length - 1; i >= 0; i--) {
				int gamesNumber = gamesToLog[i];
				if (gamesCount < gamesNumber) {
					continue;
				}

				if (gamesCount == gamesNumber) {
					SendEvent(gamesNumber);
				}
				
				break;
			}
		}

		private void SendEvent(int gameNumber) {
			analytics.LogEvent(Event("played_" + gameNumber + "_times")
				.ST1("gameplay"));
		}
	}
}
