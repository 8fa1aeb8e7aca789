/*
 * Sets the Rigidbody2D gravity scale on every physics step: zero while paused, a fixed 50 outside
 * gameplay, and during gameplay the value the configured range gives for the current score.
 */
using CalsaLio.API;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Managers;
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    public class PlayerGravityController : MonoBehaviour
    {
        private ExtendedFloatRange actualGravityScale;
        private new Rigidbody2D rigidbody;

        private float score;

        private void Start()
        {
            rigidbody = GetComponent<Rigidbody2D>();
            // The range is read once in Start, so later config changes are not picked up.
            actualGravityScale = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().gravityScale;
        }

        private void FixedUpdate()
        {
            if (!GameController.IsGamePaused())
            {
                if (!GameController.IsInGameplay)
                {
                    rigidbody.gravityScale = 50;
                }
                else
                {
                    score = ScoreController.GetScore();
                    rigidbody.gravityScale = actualGravityScale.GetValue(score);
                }
            }
            else
            {
                // Zero gravity keeps the body from falling while the game is paused.
                rigidbody.gravityScale = 0;

            }
        }
    }
}
