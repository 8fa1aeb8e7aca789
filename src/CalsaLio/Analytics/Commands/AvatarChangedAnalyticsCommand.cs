/*
 * Logs avatar_changed under the menu, options and profile categories.
 */
namespace CalsaLio.Analytics.Commands {
	public class AvatarChangedAnalyticsCommand : AnalyticsCommand {
		public override void Execute() {
			analytics.LogEvent(Event("avatar_changed")
				.ST1("menu")
				.ST2("options")
				.ST3("profile"));
		}
	}
}
