/*
 * Drives the player's horizontal velocity on each physics step from the configured speed range.
 * While paused, the body is stopped. Outside gameplay, it moves only horizontally, using the last
 * stored score. The first gameplay step after either state restores the velocity saved on the last
 * normal gameplay step. Later steps set the horizontal speed for the current score and keep the
 * vertical speed.
 */
using CalsaLio.API;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Managers;
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    public class PlayerSpeedController : MonoBehaviour
    {
        private ExtendedFloatRange actualSpeed;
        private bool afterPause = false;
        private new Rigidbody2D rigidbody;

        private Vector2 lastVelocity;
        private float score;

        private void Start()
        {
            rigidbody = GetComponent<Rigidbody2D>();
            actualSpeed = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().playerSpeed;
            lastVelocity = rigidbody.velocity;
        }

        private void FixedUpdate()
        {
            if (!GameController.IsGamePaused())
            {
                if (!GameController.IsInGameplay)
                {
                    // The score is refreshed only during gameplay, so this uses the last stored
                    // value, which is 0 before any gameplay step.
                    rigidbody.velocity = new Vector2(actualSpeed.GetValue(score), 0);
                    afterPause = true;
                }
                else if (afterPause)
                {
                    afterPause = false;

                    score = ScoreController.GetScore();
                    rigidbody.velocity = new Vector2(actualSpeed.GetValue(score), rigidbody.velocity.y);
                    rigidbody.velocity = lastVelocity;
                }
                else if (!afterPause)
                {
                    score = ScoreController.GetScore();
                    rigidbody.velocity = new Vector2(actualSpeed.GetValue(score), rigidbody.velocity.y);
                    lastVelocity = rigidbody.velocity;
                }
            }
            else
            {
                rigidbody.velocity = Vector2.zero;
                afterPause = true;
            }
        }

    }
}
