/*
 * Music and sound playback; Init must run before any other call.
 */
using UnityEngine;

namespace CalsaLio.Audio
{
    public interface IAudioModel
    {
        void Init();
        void PlayMusic(AudioClip clip);
        void PlaySfx(AudioClip clip);
        void PlayButtonSound();
        void MuteMusic();
        void RestoreMusic();
    }
}
