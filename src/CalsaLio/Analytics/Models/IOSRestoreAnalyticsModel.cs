using CalsaLio.Purchases;
using CalsaLio.Purchases.Commands;
using UnityEngine;

namespace CalsaLio.Analytics.Models {
	public class IOSRestoreAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private IStoreService store;

		/// <summary>
		/// Only iOS restores purchases as a step of its own; elsewhere nothing is logged.
		/// </summary>
		public void Init() {
			if (Application.platform != RuntimePlatform.IPhonePlayer) {
				return;
			}

			analytics.LogEvent(factory.CreateEvent("ios_restore")
				.ST1("monetization")
				.Parameter("restored", store.IsPurchased(InitPurchasesCommand.REMOVE_ADS_PRODUCT)));
		}
	}
}
