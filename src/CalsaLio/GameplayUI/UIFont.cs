/*
 * View that swaps the font on its required legacy UI Text component when SetFont is called.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.GameplayUI
{
    [RequireComponent(typeof(Text))]
    public class UIFont : View
    {
        public void SetFont(Font font)
        {
            var textComponent = GetComponent<Text>();
            textComponent.font = font;
        }
    }
}
