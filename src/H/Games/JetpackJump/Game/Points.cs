/*
 * Sends a pickup to the combo counter the first time the player touches it, hiding the pickup and
 * playing a pooled particle effect and a coin sound. OnEnable resets the collected flag and the
 * renderer, so pooled pickups can be reused.
 */
using H.Games.JetpackJump.Gameconfig;
using H.Games.JetpackJump.Scripts.GameConfig;
using H.Games.JetpackJump.Scripts.Pool;
using H.Games.JetpackJump.Scripts.Utils;
using CalsaLio.API;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    [RequireComponent(typeof(Collider2D))]
    [RequireComponent(typeof(Renderer))]
    public class Points : MonoBehaviour
    {
        /// <summary>
        /// This stops a second trigger contact from counting the same pickup again.
        /// </summary>
        bool isCollected = false;
        protected Renderer renderer;
        private ParticleSystem particle;

        protected virtual void Awake()
        {
            particle = HApi.Utils.GetConfig<ParticleEffectsConfig>().PointsParticle;
            renderer = GetComponent<Renderer>();
        }

        void Start()
        {
            GetComponent<Collider2D>().isTrigger = true;
            if (particle == null)
            {
                Debug.LogError("Points not contain particle. ");
            }
        }

        void OnEnable()
        {
            isCollected = false;
            renderer.enabled = true;
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (other.tag == "Player" && !isCollected)
            {
                PointComboCounter.Instance.PointCollected();
                isCollected = true;
                // Only the renderer is hidden and the object stays active. It is reset the next
                // time the object is enabled.
                renderer.enabled = false; // dirty but works fine
                
                //play sound and particle
                var obj = ObjectPool.Instance.Spawn<ParticleSystem>(particle.gameObject);
                obj.transform.position = transform.position;
                SoundController.GetInstance().PlayCoins();

               
            }
        }
    }
}
