/*
 * Calls Init on the injected continue analytics model when executed.
 */
using CalsaLio.Analytics.Models;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class InitContinueAnalyticsCommand : HCommand {
		[Inject]
		private ContinueAnalyticsModel continueAnalytics;

		public override void Execute() {
			continueAnalytics.Init();
		}
	}
}
