using CalsaLio.Config;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Audio
{
    /// <summary>
    /// Plays the music and the sounds on two sources of an object that outlives scene loads.
    /// </summary>
    [UsedImplicitly]
    public class AudioModel : IAudioModel
    {
        [Inject]
        private IConfigService configService;

        private AudioSource music;
        private AudioSource sfx;
        private AudioClip buttonSound;

        public void Init()
        {
            var host = new GameObject("Audio");
            Object.DontDestroyOnLoad(host);
            music = host.AddComponent<AudioSource>();
            music.loop = true;
            sfx = host.AddComponent<AudioSource>();
            buttonSound = configService.GetConfig<AudioConfig>().buttonSound;
        }

        /// <summary>
        /// Replaces the music that plays.
        /// </summary>
        public void PlayMusic(AudioClip clip)
        {
            music.clip = clip;
            music.Play();
        }

        /// <summary>
        /// Sounds overlap; a missing clip plays nothing.
        /// </summary>
        public void PlaySfx(AudioClip clip)
        {
            if (clip != null)
            {
                sfx.PlayOneShot(clip);
            }
        }

        public void PlayButtonSound()
        {
            PlaySfx(buttonSound);
        }

        /// <summary>
        /// The music keeps running while muted, so restoring it goes on where it is.
        /// </summary>
        public void MuteMusic()
        {
            music.mute = true;
        }

        public void RestoreMusic()
        {
            music.mute = false;
        }
    }
}
