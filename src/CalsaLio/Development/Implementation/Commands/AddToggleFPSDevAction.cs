/*
 * Dev action that toggles the FPS counter text that the view spawned and DevelopmentContext bound.
 */
using CalsaLio.Development.Implementation.FPS;

namespace CalsaLio.Development.Implementation.Commands
{
    public class AddToggleFPSDevAction : DevActionCommand
    {
        [Inject] private FPSCounterText fps;

        protected override void AddCommand()
        {
            AddCustomAction("Toggle fps counter", ToggleFPSCounter);
        }

        private void ToggleFPSCounter()
        {
            fps.ToggleActive();
        }
    }
}
