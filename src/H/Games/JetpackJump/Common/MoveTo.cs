/*
 * After a random unpaused delay, eases the object from its local position toward a target local
 * point, and puts it back at its start whenever it is disabled.
 */
using UnityEngine;
using CalsaLio.API;
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Game;

namespace H.Games.JetpackJump.Common
{
    public class MoveTo : MonoBehaviour
    {
        [SerializeField] Vector2 randDelay = new Vector2(1f, 6f);
        [SerializeField] Vector2 randSpeed = new Vector2(.5f, 2f);
        [SerializeField] Vector3 to;

        [Header("Move element settings")]
        Vector3 from;

        float delay;
        [SerializeField] float speed;
        float timer;

        void Awake()
        {
            from = transform.localPosition;

            // The config ranges replace the serialized ones before delay and speed are rolled,
            // once per object.
            randDelay = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().randDelay;
            randSpeed = HApi.Utils.GetConfig<JetpackJumpCustomConfig>().randSpeed;
            delay = Random.Range(randDelay.x, randDelay.y);
            speed = Random.Range(randSpeed.x, randSpeed.y);
        }

        void Update()
        {
            if (!GameController.IsGamePaused())
            {
                if (timer > delay)
                {
                    // timer − delay serves as the lerp factor and grows by speed per second, so
                    // speed 2 finishes in about half a second.
                    if (timer - delay < 1f)
                    {
                        timer += Time.deltaTime * speed;
                        // Lerping from the current position produces an ease-out; once the factor
                        // passes 1 the lerp clamps it, landing exactly on the target.
                        transform.localPosition = Vector3.Lerp(transform.localPosition, to, timer - delay);
                    }
                }
                else
                {
                    timer += Time.deltaTime;
                }

            }
        }

        void OnDisable()
        {
            // delay and speed keep their Awake values, so a re-enabled object repeats the same
            // timing.
            timer = 0;
            transform.localPosition = from;
        }
    }
}
