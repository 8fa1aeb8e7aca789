/*
 * Config asset holding the button-press clip; if it is left empty, no button sound plays.
 */
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Audio
{
    [CreateAssetMenu(fileName = "AudioConfig.asset", menuName = "CalsaLio/Audio/AudioConfig")]
    public class AudioConfig : AbstractConfig
    {
        public AudioClip buttonSound;
    }
}
