/*
 * Logs reward_collected under gameplay/result with the injected amount as its value, calling the
 * factory directly instead of using the AnalyticsCommand base.
 */
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class CurrencyBonusCollectedAnalyticsCommand : HCommand {
		[Inject]
		private int amount;
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		public override void Execute() {
			analytics.LogEvent(factory.CreateEvent("reward_collected")
				.ST1("gameplay")
				.ST2("result")
				.Value(amount));
		}
	}
}
