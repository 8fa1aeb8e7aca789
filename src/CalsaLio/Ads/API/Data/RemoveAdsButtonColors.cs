/*
 * Serializable colour set for a remove-ads button that builds Unity ColorBlocks on demand. The
 * normal block uses the enabled colour for every interactive state and the disabled colour only
 * when the button is non-interactable. The purchased block uses one colour for all states, so the
 * button looks the same whether or not it is interactable.
 */
using System;
using CalsaLio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Ads.API.Data
{
    [Serializable]
    public class RemoveAdsButtonColors
    {
        [SerializeField] private Color enabledStateColor = ColorsPresets.LightRed;
        [SerializeField] private Color disabledStateColor = ColorsPresets.Disabled;
        [SerializeField] private Color purchasedStateColor = ColorsPresets.DarkGreen;

        /// <summary>
        /// Each read builds a new struct from the current serialized colours, so inspector edits
        /// show up on the next access.
        /// </summary>
        public ColorBlock NormalStateColors => new ColorBlock
        {
            colorMultiplier = 1,
            fadeDuration = 0.1f,
            normalColor = enabledStateColor,
            highlightedColor = enabledStateColor,
            pressedColor = enabledStateColor,
            selectedColor = enabledStateColor,
            disabledColor = disabledStateColor,
        };

        public ColorBlock PurchasedStateColors => new ColorBlock
        {
            colorMultiplier = 1,
            fadeDuration = 0.1f,
            normalColor = purchasedStateColor,
            highlightedColor = purchasedStateColor,
            pressedColor = purchasedStateColor,
            selectedColor = purchasedStateColor,
            disabledColor = purchasedStateColor,
        };
    }
}
