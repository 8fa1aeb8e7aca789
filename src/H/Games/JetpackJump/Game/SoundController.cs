/*
 * Keeps a static reference to the first instance that wakes, starts its music clip through
 * HApi.Gameplay, plays the explosion and coin clips as one-shot effects through the same API, and
 * starts or stops a separate engine AudioSource directly.
 */
using CalsaLio.API;
using UnityEngine;

namespace H.Games.JetpackJump.Game
{
    public class SoundController : MonoBehaviour
    {
        [SerializeField] private AudioClip music;
        [SerializeField] private AudioClip explosion;
        [SerializeField] private AudioClip coins;
        [SerializeField] private AudioSource engineAudioSource;
        
        /// <summary>
        /// Set by the first instance to wake; later duplicates only log an error and leave it
        /// pointing at the first.
        /// </summary>
        private static SoundController instance;

        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
            }
            else if (instance != this)
            {
                Debug.LogError("Sound designer was spawned double times in object " + name);
            }

            if (music != null)
            {
                HApi.Gameplay.PlayMusic(music);
            }
        }

        private void OnDestroy()
        {
            // Only the registered instance clears the field, so destroying a duplicate keeps the
            // live reference.
            if (instance == this)
            {
                instance = null;
            }
        }

        /// <summary>
        /// Returns null before any instance has woken or after it is destroyed.
        /// </summary>
        public static SoundController GetInstance()
        {
            return instance;
        }

        public void PlayExplosion()
        {
            HApi.Gameplay.PlaySfx(explosion);
        }

        public void PlayCoins()
        {
            HApi.Gameplay.PlaySfx(coins);
        }

        public void StartEngine()
        {
            engineAudioSource.Play();
        }

        public void StopEngine()
        {
            engineAudioSource.Stop();
        }
    }
}
