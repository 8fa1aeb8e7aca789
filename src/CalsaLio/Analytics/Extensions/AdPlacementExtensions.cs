/*
 * Maps an ad placement to its analytics label: Currency becomes rewarded, and any other placement
 * becomes its lower-cased enum name.
 */
using CalsaLio.Ads.API.Data;

namespace CalsaLio.Analytics.Extensions {
	public static class AdPlacementExtensions {
		public static string ToAnalytics(this AdPlacement placement) {
			return placement == AdPlacement.Currency ? "rewarded" : placement.ToString().ToLower();
		}
	}
}
