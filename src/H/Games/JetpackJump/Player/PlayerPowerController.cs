/*
 * Pushes the player upward on each physics step while input is held and the game is not paused,
 * using force from the configured range for the current score. While the Animator's Power is still
 * below deltaPower, the force is multiplied by deltaMultiply and the engine sound starts.
 * Releasing input or pausing stops the sound.
 */
using CalsaLio.API;
using H.Games.JetpackJump.Data;
using H.Games.JetpackJump.Game;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Managers;
using UnityEngine;

namespace H.Games.JetpackJump.Player
{
    public class PlayerPowerController : MonoBehaviour
    {
        private ExtendedFloatRange actualPower;
        private new Rigidbody2D rigidbody;

        private float score;
        private Animator animator;

        private void Start()
        {
            rigidbody = GetComponent<Rigidbody2D>();
            actualPower = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().playerPower;
            deltaPower = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().deltaTimeBiggerPower;
            deltaMultiply = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().deltaMultiplyBiggerPower;

            animator = GetComponent<Animator>();
        }
        /// <summary>
        /// Start replaces these defaults with values from the config.
        /// </summary>
        private float deltaPower = 0.45f;
        private float deltaMultiply = 2;

        private void FixedUpdate()
        {
            if (!GameInputController.IsPressed() || GameController.IsGamePaused())
            {
                SoundController.GetInstance().StopEngine();
                return;
            }

            score = ScoreController.GetScore();

            if (animator.GetFloat("Power") < deltaPower)
            {
                // With a range value of 100 and fixedDeltaTime 0.02, the push is 2 per step, or 4
                // with the default multiplier of 2.
                rigidbody.AddForce(Vector2.up * actualPower.GetValue(score) * Time.fixedDeltaTime * deltaMultiply);
                SoundController.GetInstance().StartEngine();
            }
            else
            {
                rigidbody.AddForce(Vector2.up * actualPower.GetValue(score) * Time.fixedDeltaTime);
            }

        }
    }
}
