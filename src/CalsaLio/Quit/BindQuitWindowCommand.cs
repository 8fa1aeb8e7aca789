/*
 * Binds the close-application button so that its mediator quits the app and HButtonSoundMediator
 * plays the button sound.
 */
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.Quit
{
    public class BindQuitWindowCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<CloseApplicationButton>().ToMediator<CloseApplicationButtonMediator>().ToMediator<HButtonSoundMediator>();
        }
    }
}
