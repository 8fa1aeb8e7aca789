using CalsaLio.Analytics.Extensions;
using CalsaLio.Economy.Bonuses.RetentionBonus;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.LetterCollection.API.Signals;

namespace CalsaLio.Analytics.Models {
	/// <summary>
	/// Customization items are unlocked only as bonuses (retention gifts and letter rewards); each
	/// item bonus logs item_unlocked with its source.
	/// </summary>
	public class CustomizationAnalyticsModel {
		[Inject]
		private IAnalyticsService analytics;
		[Inject]
		private AnalyticsEventFactory factory;
		[Inject]
		private RetentionBonusCollectedSignal retentionBonusCollected;
		[Inject]
		private OnLettersBonusCollectedSignal lettersBonusCollected;

		public void Init() {
			retentionBonusCollected.AddListener(bonus => TryLogUnlock(bonus, "retention"));
			lettersBonusCollected.AddListener(bonus => TryLogUnlock(bonus, "letters"));
		}

		private void TryLogUnlock(IBonusData bonus, string source) {
			if (!(bonus is ItemBonusData item)) {
				return;
			}

			analytics.LogEvent(factory.CreateEvent(AnalyticsCategory.Menu.Custom.ITEM_UNLOCKED)
				.ST1("menu")
				.ST2("custom")
				.ST3(source)
				.Parameter("item_id", item.customizationID.ToAnalytics()));
		}
	}
}
