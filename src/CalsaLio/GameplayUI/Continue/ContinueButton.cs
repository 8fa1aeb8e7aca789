/*
 * Continue button whose image fill shows how much of the countdown is left.
 */
using CalsaLio.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.GameplayUI.Continue
{
    [RequireComponent(typeof(Button), typeof(Image))]
    public class ContinueButton : HButton
    {
        private Image image;

        protected override void Awake()
        {
            base.Awake();
            image = GetComponent<Image>();
        }

        /// <summary>
        /// Expects a value from 0 to 1. For example, 0.6 fills 60% of the image.
        /// </summary>
        public void SetProgress(float fillPercent)
        {
            image.fillAmount = fillPercent;
        }
    }
}
