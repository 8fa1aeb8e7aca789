/*
 * Config asset that says in which game phases the score and the best-score labels are visible.
 * Each label has its own VisibilityData, with one flag for each phase: start, gameplay, pause,
 * continue and result. Callers read the flags through read-only properties. New assets take their
 * values from the static factory defaults.
 */
using System;
using CalsaLio.Config;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.GameplayUI.Config
{
    [CreateAssetMenu(menuName = "CalsaLio/UI/GameplayUIVisibilityConfig", fileName = "GameplayUIVisibilityConfig.asset")]
    public class GameplayUIVisibilityConfig : AbstractConfig
    {
        [SerializeField]
        private VisibilityData bestScoreVisibilityData = VisibilityData.CreateDefaultForBestScore();
        public VisibilityData BestScoreVisibilityData => bestScoreVisibilityData;

        [SerializeField]
        private VisibilityData scoreVisibilityData = VisibilityData.CreateDefaultForScore();
        public VisibilityData ScoreVisibilityData => scoreVisibilityData;
    }

    /// <summary>
    /// One visibility flag for each game phase. The fields are private and serialized, so values
    /// are set in the inspector or by the factory methods, and are read-only from code.
    /// </summary>
    [Serializable]
    public class VisibilityData
    {
        [SerializeField]
        private bool isVisibleStart;
        public bool IsVisibleStart => isVisibleStart;

        [SerializeField]
        private bool isVisibleGameplay;
        public bool IsVisibleGameplay => isVisibleGameplay;

        [SerializeField]
        private bool isVisiblePause;
        public bool IsVisiblePause => isVisiblePause;

        [SerializeField]
        private bool isVisibleContinue;
        public bool IsVisibleContinue => isVisibleContinue;

        [SerializeField]
        private bool isVisibleResult;
        public bool IsVisibleResult => isVisibleResult;

        public static VisibilityData CreateDefaultForScore()
        {
            return new VisibilityData
            {
                isVisibleStart = true,
                isVisibleGameplay = true,
                isVisibleContinue = true,
                isVisiblePause = true,
                isVisibleResult = true,
            };
        }

        /// <summary>
        /// Same as the score default except that it is hidden during active gameplay.
        /// </summary>
        public static VisibilityData CreateDefaultForBestScore()
        {
            return new VisibilityData
            {
                isVisibleStart = true,
                isVisibleGameplay = false,
                isVisibleContinue = true,
                isVisiblePause = true,
                isVisibleResult = true
            };
        }
    }
}
