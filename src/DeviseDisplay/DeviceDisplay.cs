/*
 * Exposes a static scale factor taken from DisplayMetricsAndroid.Density on every read.
 */
using UnityEngine;

namespace DeviseDisplay
{
	public class DeviceDisplay : MonoBehaviour 
	{
		public static float ScaleFactor
		{
			get
			{
				float scale = 1;
				scale = DisplayMetricsAndroid.Density;
				return scale;
			}
		}
	}

}
