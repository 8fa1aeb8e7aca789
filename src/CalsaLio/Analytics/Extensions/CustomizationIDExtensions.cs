/*
 * Formats a customization ID for analytics as its category ID and item ID joined by a dot.
 */
using CalsaLio.API;

namespace CalsaLio.Analytics.Extensions {
	public static class CustomizationIDExtensions {
		public static string ToAnalytics(this CustomizationID customizationID) {
			return $"{customizationID.categoryID}.{customizationID.itemID}";
		}
	}
}
