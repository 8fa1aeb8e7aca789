/*
 * Silences the music while it keeps playing, so restoring it resumes in place.
 */
using CalsaLio.Strange;

namespace CalsaLio.Audio.Commands
{
    public class MuteMusicOnAdCommand : HCommand
    {
        [Inject] private IAudioModel audioModel;

        public override void Execute()
        {
            audioModel.MuteMusic();
        }
    }
}
