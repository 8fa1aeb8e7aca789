/*
 * Graphic tinted by color category: SetColor recolors the required Graphic and raises
 * OnChangeColor with the new color so other components can follow.
 */
using CalsaLio.GameplayUI.Config;
using CalsaLio.Utils.Extensions;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CalsaLio.GameplayUI
{
    [RequireComponent(typeof(Graphic))]
    public class UIColor : View
    {
        /// <summary>
        /// Category that UIColorMediator looks up in GameplayUIViewConfig.
        /// </summary>
        [SerializeField]
        private GameplayUIColorType type;

        public event UnityAction<Color> OnChangeColor;

        public GameplayUIColorType Type => type;

        public void SetColor(Color color)
        {
            var graphic = GetComponent<Graphic>();
            graphic.color = color;
            OnChangeColor.Dispatch(color);
        }
    }
}
