/*
 * Serializable colour set for the letter slots, edited inline in whatever asset or component holds
 * it. It has one background for collected slots, another for missing ones, and the letter and
 * shadow colours.
 */
#region Usings

using System;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.API
{
    /// <summary>
    /// Colours of the letter slots.
    /// </summary>
    [Serializable]
    public class LetterVisualisation
    {
        [SerializeField]
        private Color collectedBackground;
        [SerializeField]
        private Color nonCollectedBackground;
        [SerializeField]
        private Color letterColor;
        [SerializeField]
        private Color shadowColor;

        public Color CollectedBackground => collectedBackground;
        public Color NonCollectedBackground => nonCollectedBackground;
        public Color LetterColor => letterColor;
        public Color ShadowColor => shadowColor;
    }
}
