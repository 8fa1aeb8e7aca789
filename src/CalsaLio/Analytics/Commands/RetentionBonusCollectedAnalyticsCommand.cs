/*
 * Logs a gift-claimed retention event under menu/custom/retention with the bonus ID and an item
 * value. A soft-currency bonus reports its amount, an item bonus reports its customization item's
 * price, and any other bonus reports 0.
 */
using CalsaLio.Analytics.Extensions;
using CalsaLio.Economy;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.Economy.Customization;
using CalsaLio.Strange;

namespace CalsaLio.Analytics.Commands {
	public class RetentionBonusCollectedAnalyticsCommand : HCommand {
		[Inject]
		private IBonusData bonusData;
		[Inject]
		private IEconomyModel economy;
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;

		public override void Execute() {
			int itemValue = GetItemValue(bonusData);
			analytics.LogEvent(factory.CreateEvent(AnalyticsCategory.Menu.Custom.Retention.GIFT_CLAIMED)
				.ST1("menu")
				.ST2("custom")
				.ST3("retention")
				.Value(1)
				.Parameter("item_id", bonusData.ID)
				.Parameter("item_value", itemValue));
		}

		/// <summary>
		/// Execute passes the injected bonusData, so the currency check and the item cast look at
		/// the same object.
		/// </summary>
		private int GetItemValue(IBonusData retentionBonusData) {
			if (bonusData.IsSoftCurrencyBonus()) {
				return bonusData.Amount;
			}
			
			if (retentionBonusData is ItemBonusData itemData) {
				CustomizationItemData data = economy.GetCustomizationItem(itemData.customizationID);

				// When the economy returns no item for the ID, the value is 0.
				return data == null ? 0 : data.price;
			}

			return 0;
		}
	}
}
