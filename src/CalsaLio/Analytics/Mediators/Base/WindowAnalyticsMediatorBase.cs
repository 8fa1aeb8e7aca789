/*
 * Subscribes LogCloseEvent to the window's hide event on register and removes it on remove, so
 * subclasses only have to build the close event.
 */
using CalsaLio.Strange;
using CalsaLio.Windows;
using JetBrains.Annotations;

namespace CalsaLio.Analytics.Mediators.Base {
	public abstract class WindowAnalyticsMediatorBase<T> : HMediator<T>
		where T : Window {
		public override void OnRegister() {
			View.OnWindowHide += LogCloseEvent;
		}

		public override void OnRemove() {
			View.OnWindowHide -= LogCloseEvent;
		}
		
		protected abstract void LogCloseEvent();
	}
}
