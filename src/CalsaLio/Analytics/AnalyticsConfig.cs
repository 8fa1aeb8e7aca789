/*
 * A config asset for analytics provider settings; its only setting, the app's sku, sits in a
 * nested serializable block that the asset exposes read-only.
 */
using System;
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Analytics {
	[CreateAssetMenu(fileName = "AnalyticsConfig.asset", menuName = "CalsaLio/Analytics/AnalyticsConfig")]
	public class AnalyticsConfig : AbstractConfig {
		/// <summary>
		/// Created up front so HBI is not null before the asset is filled in.
		/// </summary>
		[SerializeField] private HBISettings hbi = new HBISettings();

		public HBISettings HBI => hbi;

		/// <summary>
		/// Sku names the app in every event.
		/// </summary>
		[Serializable]
		public class HBISettings {
			[SerializeField] private string sku;

			public string Sku => sku;
		}
	}
}
