/*
 * Builds the audio sources; playing or muting before this reaches null sources.
 */
using CalsaLio.Strange;

namespace CalsaLio.Audio.Commands
{
    public class InitAudioCommand : HCommand
    {
        [Inject]
        private IAudioModel audioModel;

        public override void Execute()
        {
            audioModel.Init();
        }
    }
}
