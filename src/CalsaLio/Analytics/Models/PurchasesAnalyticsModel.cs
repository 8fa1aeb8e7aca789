using CalsaLio.Purchases;
using CalsaLio.Purchases.Commands;

namespace CalsaLio.Analytics.Models {
	public class PurchasesAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private IStoreService store;

		/// <summary>
		/// The store has no purchase flow in the game; the one purchase, remove ads, is logged when
		/// the player already owns it.
		/// </summary>
		public void Init() {
			if (store.IsPurchased(InitPurchasesCommand.REMOVE_ADS_PRODUCT)) {
				analytics.LogEvent(factory.CreateEvent("purchase_owned")
					.ST1("monetization")
					.Parameter("product_id", InitPurchasesCommand.REMOVE_ADS_PRODUCT));
			}
		}
	}
}
