/*
 * Registers one cross-context audio model, shared by every context that injects it.
 */
using CalsaLio.Strange;

namespace CalsaLio.Audio.Commands
{
    public class BindAudioCommand : HBindCommand
    {
        public override void Execute()
        {
            injectionBinder.Bind<IAudioModel>().To<AudioModel>().ToSingleton().CrossContext();
        }
    }
}
