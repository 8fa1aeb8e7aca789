/*
 * Logs a death event whose name carries the number of deaths during gameplay, under the gameplay
 * category.
 */
using CalsaLio.Core.Models;
using CalsaLio.Utils.Extensions;

namespace CalsaLio.Analytics.Commands {
	public class GameLostAnalyticsCommand : AnalyticsCommand {
		[Inject]
		private IGameEndModel gameEndModel;

		public override void Execute() {
			// For example, a death count of 2 gives the event name death_2.
			string eventName = "death_" + gameEndModel.DeathsDuringGameplayCount;

			AnalyticsEvent analyticsEvent = Event(eventName)
				.ST1("gameplay");

			// prefab_name is attached only when a death reason is set.
			if (gameEndModel.DeathReason.IsNotEmpty()) {
				analyticsEvent.Parameter("prefab_name", gameEndModel.DeathReason);
			}
			
			analytics.LogEvent(analyticsEvent);
		}
	}
}
