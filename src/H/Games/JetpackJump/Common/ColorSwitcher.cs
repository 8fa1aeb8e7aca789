/*
 * Picks a color theme from the current score and hands it to a subclass's SetColors, reapplying it
 * whenever the score crosses into a new band. The theme index is score divided by
 * themeScoreInterval, wrapped by the number of themes. For example, with an interval of 100 and
 * three themes, a score of 250 gives 250 / 100 = 2, and 2 % 3 = 2. In Awake the subclass's
 * EarlyInit runs first, then LateInit. OnEnable subscribes to the ScoreController's score events
 * and applies the theme for the score at that moment. Colors stay untouched until the first
 * nonzero index is reached, unless changeColorDisabled starts out false.
 */
using H.Games.JetpackJump.Game;
using UnityEngine;

namespace H.Games.JetpackJump.Common
{
    public abstract class ColorSwitcher : MonoBehaviour
    {
        [SerializeField]
        private bool resettable;

        [SerializeField]
        protected int themeScoreInterval;

        [SerializeField]
        protected ColorThemeData[] colorThemes;

        [SerializeField]
        protected bool changeColorDisabled = true;

        [SerializeField]
        public ScoreController ScoreController;

        protected int prevThemeIndex;

        private void Awake()
        {
            EarlyInit();
            LateInit();
        }

        /// <summary>
        /// When resettable is set, the stored index goes back to the first theme. The theme is
        /// applied here only if color changes are already allowed.
        /// </summary>
        protected void LateInit()
        {
            if (resettable)
            {
                prevThemeIndex = 0;
            }

            if (changeColorDisabled == false)
            {
                SetColors(colorThemes[prevThemeIndex]);
            }
        }

        private void OnEnable()
        {
            if (ScoreController != null)
            {
                ScoreController.OnScoreUpdated += ProcessScoreUpdated;
                // themeScoreInterval must not be zero, because integer division by zero throws.
                int themeIndex = (int)ScoreController.Score / themeScoreInterval % colorThemes.Length;
                prevThemeIndex = themeIndex;

                // Reaching any band but the first unlocks color changes, and nothing in these
                // methods locks them again.
                if (changeColorDisabled && themeIndex != 0)
                {
                    changeColorDisabled = false;
                }

                if (changeColorDisabled == false)
                {
                    SetColors(colorThemes[prevThemeIndex]);
                }
            }
        }

        private void OnDisable()
        {
            if (ScoreController != null)
            {
                ScoreController.OnScoreUpdated -= ProcessScoreUpdated;
            }
        }

        protected void ProcessScoreUpdated()
        {
            int themeIndex = (int)ScoreController.Score / themeScoreInterval % colorThemes.Length;

            // Colors are only reapplied when the band changes, not on every score update.
            if (themeIndex != prevThemeIndex)
            {
                prevThemeIndex = themeIndex;

                if (changeColorDisabled && themeIndex != 0)
                {
                    changeColorDisabled = false;
                }

                if (changeColorDisabled == false)
                {
                    SetColors(colorThemes[themeIndex]);
                }
            }
        }

        /// <summary>
        /// Applies the theme for the current score even when color changes are disabled, and syncs
        /// the stored index so the next score update does not apply the same theme again.
        /// </summary>
        public void UpdateColor()
        {
            int themeIndex = (int)ScoreController.Score / themeScoreInterval % colorThemes.Length;
            SetColors(colorThemes[themeIndex]);
            prevThemeIndex = themeIndex;
        }

        protected abstract void SetColors(ColorThemeData colorTheme);
        protected abstract void EarlyInit();
    }
}
