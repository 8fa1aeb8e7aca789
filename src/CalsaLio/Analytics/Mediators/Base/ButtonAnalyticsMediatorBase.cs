/*
 * Button mediator base that only adds the injected analytics service and event factory for
 * subclasses to use.
 */
using CalsaLio.Strange;
using JetBrains.Annotations;

namespace CalsaLio.Analytics.Mediators.Base {
	public abstract class ButtonAnalyticsMediatorBase<T> : HButtonMediator<T>
		where T : HButton {
		[Inject]
		protected IAnalyticsService analytics;
		[Inject]
		protected AnalyticsEventFactory factory;
	}
}
