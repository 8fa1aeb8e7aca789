/*
 * Keeps the run's score in a static field that any script can read, and reports changes to the
 * platform and to listeners. Awake registers the first instance for GetInstance. A duplicate is
 * only logged and stays alive. Start resets the score and reads the best score. IncreaseScore adds
 * to the score, sends the truncated value to the platform, and fires OnScoreUpdated. It fires
 * OnHighScoreReached once per controller, the first time the score goes past the stored best. For
 * example, with a best of 10, going from 9 to 11 fires it once. OnDestroy clears the instance and
 * the score.
 */
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Player;
using CalsaLio.API;
using UnityEngine;
using UnityEngine.Events;

namespace H.Games.JetpackJump.Game
{
    public class ScoreController : MonoBehaviour
    {
        public UnityAction OnScoreUpdated;
        public UnityAction OnHighScoreReached;

        [Header("Dependencies")]
        private static float score = 0;

        private float highScore;
        private bool highScoreReached = false;
        private float timer;
        private float scoreStep;

        private static ScoreController instance;

        public static float Score => score;

        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }
            else if (instance != this)
            {
                Debug.LogError("Score controller exists twice or more");
            }
        }

        private void Start()
        {
            score = 0f;
            highScore = HApi.Gameplay.GetBestScore();
            scoreStep = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().scoreStep;
        }

        private void Update()
        {
            if (!PlayerLiveController.IsPlayerLiving() || GameController.IsGamePaused()) { return; }
        }

        private void OnDestroy()
        {
            instance = null;
            score = 0f;
        }

        public static ScoreController GetInstance()
        {
            return instance;
        }

        public void IncreaseScore(float dScore)
        {
            score += dScore;
            // The platform receives the score truncated to an int, so fractional points are not
            // reported.
            HApi.Gameplay.SetCurrentScore((int)score);
            OnScoreUpdated?.Invoke();

            if (!highScoreReached && score > highScore)
            {
                highScoreReached = true;
                OnHighScoreReached?.Invoke();
            }
        }

        public static float GetScore()
        {
            return score;
        }
    }
}
