/*
 * Dev action that dispatches the ToggleTopBarVisibilitySignal singleton that CoreContext shares
 * across contexts.
 */
using CalsaLio.GameplayUI.TopBar;

namespace CalsaLio.Development.Implementation.Commands
{
    public class AddToggleTopBarDevAction : DevActionCommand
    {
        [Inject] private ToggleTopBarVisibilitySignal toggleTopBarVisibilitySignal;

        protected override void AddCommand()
        {
            AddCustomAction("Toggle Top Bar Visibility", ToggleTopBarVisibility);
        }

        private void ToggleTopBarVisibility()
        {
            toggleTopBarVisibilitySignal.Dispatch();
        }
    }
}
