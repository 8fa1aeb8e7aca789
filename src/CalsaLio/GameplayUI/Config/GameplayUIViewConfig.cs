/*
 * Config asset mapping each gameplay UI color slot to a color. The serialized array starts with
 * every known slot set to one preset default color, and lookups go through a dictionary built from
 * that array.
 */
using System.Collections.Generic;
using CalsaLio.Config;
using CalsaLio.Utils;
using UnityEngine;
using System.Linq;

namespace CalsaLio.GameplayUI.Config
{
    [CreateAssetMenu(fileName = "GameplayUIViewConfig.asset", menuName = "CalsaLio/UI/GameplayUIViewConfig")]
    public class GameplayUIViewConfig : AbstractConfig
    {
        public Font defaultFont;

        [SerializeField]
        private GameplayUIColorData[] colors = {
            new GameplayUIColorData(GameplayUIColorType.MainColor, DEFAULT_COLOR),
            new GameplayUIColorData(GameplayUIColorType.ResumeButton, DEFAULT_COLOR),
            new GameplayUIColorData(GameplayUIColorType.ContinueBackground, DEFAULT_COLOR),
            new GameplayUIColorData(GameplayUIColorType.ContinueOutline, DEFAULT_COLOR),
            new GameplayUIColorData(GameplayUIColorType.TopBar, DEFAULT_COLOR),
        };
        private static readonly Color DEFAULT_COLOR = ColorsPresets.DorraniaRed;

        private Dictionary<GameplayUIColorType, Color> colorsDictionary;
        /// <summary>
        /// Built once, on first access, from the serialized array. Later lookups reuse it. Two
        /// entries with the same type make ToDictionary throw.
        /// </summary>
        private Dictionary<GameplayUIColorType, Color> ColorsDictionary => colorsDictionary ?? (colorsDictionary = colors.ToDictionary(q => q.type, q => q.color));

        /// <summary>
        /// Falls back to the default preset for any slot that has no entry in the array, so a
        /// partly filled asset still returns a color.
        /// </summary>
        public Color GetColor(GameplayUIColorType type)
        {
            if (ColorsDictionary.ContainsKey(type)) { return ColorsDictionary[type]; }
            else { return DEFAULT_COLOR; }
        }
    }
}
