/*
 * Shared colours as RGB values in the 0 to 1 range with alpha defaulting to 1; they are static
 * readonly because Color cannot be const.
 */
using UnityEngine;

namespace CalsaLio.Utils
{
    public static class ColorsPresets
    {
        public static readonly Color DorraniaRed = new Color(0.91f, 0.22f, 0.27f);
        public static readonly Color LightRed = new Color(1f, 0.42f, 0.42f);
        public static readonly Color DarkGreen = new Color(0.13f, 0.55f, 0.13f);
        public static readonly Color Disabled = new Color(0.6f, 0.6f, 0.6f);
    }
}
