using System.Collections.Generic;

namespace CalsaLio.Analytics {
	/// <summary>
	/// An event name with its parameters in the order they were added; a parameter added again
	/// replaces its value. ST1..ST3 are the event's category levels, Value its number.
	/// </summary>
	public class AnalyticsEvent {
		private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public string Name { get; }
		public IEnumerable<KeyValuePair<string, object>> Parameters => parameters;

		private AnalyticsEvent(string name) {
			Name = name;
		}

		public static AnalyticsEvent Create(string name) {
			return new AnalyticsEvent(name);
		}

		public AnalyticsEvent ST1(string value) => Add("st1", value);
		public AnalyticsEvent ST2(string value) => Add("st2", value);
		public AnalyticsEvent ST3(string value) => Add("st3", value);
		public AnalyticsEvent Value(int value) => Add("value", value);

		public AnalyticsEvent Parameter(string name, string value) => Add(name, value);
		public AnalyticsEvent Parameter(string name, int value) => Add(name, value);
		public AnalyticsEvent Parameter(string name, float value) => Add(name, value);
		public AnalyticsEvent Parameter(string name, bool value) => Add(name, value);

		private AnalyticsEvent Add(string name, object value) {
			parameters[name] = value;
			return this;
		}
	}
}
