/*
 * Holds a serialized list of theme colors, which can be read by index or copied into another
 * theme.
 */
using System;
using UnityEngine;

namespace H.Games.JetpackJump.Common
{
    [Serializable]
    public class ColorThemeData
    {
        [SerializeField] private Color[] colors;

        // Getters
        public Color GetColor(int index) => colors[index];

        // Others
        public void CopyTo(ColorThemeData targetThemeData)
        {
            if (targetThemeData.colors == null ||
                targetThemeData.colors.Length != colors.Length)
            {
                // The target's array is reused when its length already matches, so repeated copies
                // allocate nothing.
                targetThemeData.colors = new Color[colors.Length];
            }
            Array.Copy(colors, targetThemeData.colors, colors.Length);
        }
    }
}
