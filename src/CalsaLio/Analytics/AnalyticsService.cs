using HBI;

namespace CalsaLio.Analytics {
	/// <summary>
	/// Hands each event to the HBI analytics provider.
	/// </summary>
	public class AnalyticsService : IAnalyticsService {
		public void LogEvent(AnalyticsEvent analyticsEvent) {
			HBIAnalytics.LogEvent(analyticsEvent.Name, analyticsEvent.Parameters);
		}
	}
}
