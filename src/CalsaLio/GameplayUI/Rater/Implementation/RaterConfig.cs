/*
 * Editor-created asset holding rater thresholds in two serialized groups, one for the rate button
 * and one for the rate window, each exposed through a read-only property.
 */
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.GameplayUI.Rater.Implementation
{
    [CreateAssetMenu(fileName = "RaterConfig.asset", menuName = "CalsaLio/Redirect/RaterConfig")]
    public class RaterConfig : AbstractConfig
    {
        [SerializeField]
        private Button button;

        [SerializeField]
        private Window window;

        public Window WindowConfig => window;
        public Button ButtonConfig => button;

        [System.Serializable]
        public class Button
        {
            [SerializeField]
            private int gamesBeforeFirstShow = 1;

            public int GamesBeforeFirstShow => gamesBeforeFirstShow;
        }

        [System.Serializable]
        public class Window
        {
            [SerializeField]
            private int gamesBeforeFirstShow = 3;

            [SerializeField]
            private int gamesBetweenNextShow = 10;

            [SerializeField]
            private float minOwnScorePercentReachedForNextShow = 75f;

            public int BeforeFirstShow => gamesBeforeFirstShow;

            public int GamesBetweenNextShow => gamesBetweenNextShow;

            /// <summary>
            /// Stored as a percent in the inspector but returned as a fraction: a value of 75
            /// yields 0.75.
            /// </summary>
            public float MinScorePortionForNextShow => minOwnScorePercentReachedForNextShow / 100f;
        }
    }
}
