/*
 * Logs name_changed under the menu, options and profile categories.
 */
namespace CalsaLio.Analytics.Commands {
	public class NicknameChangedAnalyticsCommand : AnalyticsCommand {
		public override void Execute() {
			analytics.LogEvent(Event("name_changed")
				.ST1("menu")
				.ST2("options")
				.ST3("profile"));
		}
	}
}
