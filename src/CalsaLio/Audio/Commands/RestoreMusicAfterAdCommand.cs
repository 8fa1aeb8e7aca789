/*
 * Unmutes the music; it never stopped, so it resumes at its current position.
 */
using CalsaLio.Strange;

namespace CalsaLio.Audio.Commands
{
    public class RestoreMusicAfterAdCommand : HCommand
    {
        [Inject] private IAudioModel audioModel;

        public override void Execute()
        {
            audioModel.RestoreMusic();
        }
    }
}
