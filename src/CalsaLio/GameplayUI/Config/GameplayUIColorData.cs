/*
 * Serializable pair of a gameplay UI color slot and the color assigned to it, editable inside
 * config assets.
 */
using System;
using UnityEngine;

namespace CalsaLio.GameplayUI.Config
{
    [Serializable]
    public class GameplayUIColorData
    {
        public GameplayUIColorType type;
        public Color color;

        public GameplayUIColorData(GameplayUIColorType type, Color color)
        {
            this.type = type;
            this.color = color;
        }
    }
}
