namespace CalsaLio.Analytics {
	/// <summary>
	/// Event names grouped by their st1/st2/st3 categories.
	/// </summary>
	public static class AnalyticsCategory {
		public static class Menu {
			public static class Custom {
				public const string ITEM_UNLOCKED = "item_unlocked";

				public static class Retention {
					public const string GIFT_CLAIMED = "gift_claimed";
				}
			}
		}
	}
}
