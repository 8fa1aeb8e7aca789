/*
 * The single entry point through which built analytics events are sent.
 */
namespace CalsaLio.Analytics {
	public interface IAnalyticsService {
		void LogEvent(AnalyticsEvent analyticsEvent);
	}
}
