/*
 * Base for analytics commands, giving subclasses the analytics service and an Event helper that
 * starts from the factory's pre-filled event.
 */
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public abstract class AnalyticsCommand : HCommand {
		[Inject]
		protected AnalyticsEventFactory factory;
		[Inject]
		protected IAnalyticsService analytics;

		protected AnalyticsEvent Event(string eventName) {
			return factory.CreateEvent(eventName);
		}
	}
}
