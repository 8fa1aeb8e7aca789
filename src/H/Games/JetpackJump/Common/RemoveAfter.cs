/*
 * Destroys its object after destroyAfter seconds of unpaused time, first spawning the optional
 * particle prefab at the object's position and rotation.
 */
using H.Games.JetpackJump.Game;
using UnityEngine;

namespace H.Games.JetpackJump.Common
{
    public class RemoveAfter : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] float destroyAfter = 8.0f;

        [SerializeField] GameObject exposionParticle;

        /// <summary>
        /// Accumulates only while unpaused, so pauses extend the lifetime.
        /// </summary>
        float timer;

        void Update()
        {
            if (!GameController.IsGamePaused())
            {
                timer += Time.deltaTime;
                if (timer > destroyAfter)
                {
                    if (exposionParticle != null)
                        Instantiate(exposionParticle, transform.position, transform.rotation);

                    Destroy(gameObject);
                }
            }
        }
    }
}
