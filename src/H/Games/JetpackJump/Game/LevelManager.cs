/*
 * Spawns a level segment from the pool each time the measured progress passes another multiple of
 * the configured spacing. Progress can be distance from the run's start x, the current score, or
 * elapsed unpaused time. The first segment comes from GameController's GameplayStart on a fresh
 * run. The rest come from Update, at most one per frame. ContinueGame calls Restart to clear the
 * pool.
 */
using H.Games.JetpackJump.Common;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Gameconfig;
using CalsaLio.API;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class LevelManager : MonoBehaviour
    {
        [Header("Dependencies")]
        [SerializeField]
        private MeasureDistance measureDistance;

        [SerializeField]
        private Pool pool;

        private ExtendedFloatRange distanceBetweenLevels;
        private float distance;
        private ExtendedFloatRange actualSpeed;

        /// <summary>
        /// This starts at 1 because the first segment comes from OnGameplayStart and not from
        /// Update.
        /// </summary>
        private int globalLevelsSpawned = 1;
        [SerializeField]
        private float xDistanceSpawn = 10;
        const float ASPECT_RATIO = 0.5625f;

        private void Awake()
        {
            GameController gameController = GameController.Instance;
            gameController.GameplayStart += OnGameplayStart;
            // 0.5625 is 9/16. For example, a 3:4 screen gives an aspect of 0.75, so 0.75 / 0.5625
            // × 15 = 20 units ahead. Wider screens spawn farther out.
            xDistanceSpawn = Camera.main.aspect / ASPECT_RATIO * HApi.Utils.GetConfig<JetpackJumpCustomConfig>().xDistanceSpawn;
            distanceBetweenLevels = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().distanceBetweenLevels;
        }

        private void OnDestroy()
        {
            if (GameController.Instance != null)
            {
                GameController gameController = GameController.Instance;
                gameController.GameplayStart -= OnGameplayStart;
            }
        }

        private void OnGameplayStart()
        {
            if (GameController.Instance.IsContinue == false)
            {
                Spawn();
            }
        }

        private void Update()
        {
            if (!GameController.IsInGameplay || (GameController.IsInGameplay && GameController.IsGamePaused())) { return; }
            switch (measureDistance)
            {
                case MeasureDistance.distance:
                    // This follows this object's x relative to the run's start. Because
                    // GameController shifts that start on a continue, the count carries on across
                    // a continue.
                    distance = transform.position.x - GameController.StartPositionX;
                    break;
                case MeasureDistance.points:
                    distance = ScoreController.GetScore();
                    break;
                case MeasureDistance.time:
                    // In time mode, the total keeps building up across a continue because it is
                    // never reset here.
                    distance += Time.deltaTime;
                    break;
            }

            if (distanceBetweenLevels.GetValue(distance) != 0)
            {
                // For example, with a spacing of 20 and a count of 1, a distance of 41 gives 41 /
                // 20 = 2.05, which is more than 1. A segment spawns and the count becomes 2, so
                // the next one waits for a distance above 60.
                if (distance / distanceBetweenLevels.GetValue(distance) > globalLevelsSpawned)
                {
                    globalLevelsSpawned++;
                    Spawn();
                }
            }
        }

        protected void Spawn()
        {
            // The pool is given the current progress before each draw.
            pool.SetDistance(distance);
            var newObject = pool.GetElement();
            newObject.gameObject.SetActive(true);
            // Vector3.right times a scalar puts the segment at x ahead of this object, with y and
            // z set to zero.
            newObject.transform.position = Vector3.right * (transform.position.x + xDistanceSpawn);
        }

        public void Restart()
        {
            pool.Clear();
        }
    }
}
