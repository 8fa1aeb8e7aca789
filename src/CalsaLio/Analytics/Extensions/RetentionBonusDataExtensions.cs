/*
 * Treats a bonus as soft currency when its ID equals the currency bonus ID constant, whatever its
 * runtime type.
 */
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;

namespace CalsaLio.Analytics.Extensions {
	public static class RetentionBonusDataExtensions {
		public static bool IsSoftCurrencyBonus(this IBonusData data) {
			return data.ID == SoftCurrencyBonusData.CURRENCY_BONUS_ID;
		}
	}
}
