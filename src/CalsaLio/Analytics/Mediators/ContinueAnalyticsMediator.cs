/*
 * Logs continue button analytics under gameplay/continue: a click event when the button is
 * pressed, and a shown event when the component is enabled.
 */
using CalsaLio.Analytics.Models;
using CalsaLio.GameplayUI.Continue;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Analytics.Mediators {
	public class ContinueAnalyticsMediator : HButtonMediator<ContinueButton> {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private ContinueAnalyticsModel continueAnalytics;

		protected override void OnClick() {
			analytics.LogEvent(factory.CreateEvent("continue_button_click")
				.ST1("gameplay")
				.ST2("continue"));
		}

		/// <summary>
		/// Runs when the component is enabled. The shown event is sent only while the continue
		/// analytics model's CanLogContinue is true.
		/// </summary>
		private void OnEnable() {
			if (continueAnalytics.CanLogContinue) {
				analytics.LogEvent(factory.CreateEvent("continue_button_shown")
					.ST1("gameplay")
					.ST2("continue"));
			}
		}
	}
}
