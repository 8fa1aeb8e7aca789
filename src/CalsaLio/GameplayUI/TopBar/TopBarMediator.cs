/*
 * Toggles the top bar on every visibility signal, so two dispatches return it to its earlier
 * state; the listener is added on register and removed on remove.
 */
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.TopBar
{
    public class TopBarMediator : HMediator<TopBarView>
    {
        [Inject]
        private ToggleTopBarVisibilitySignal toggleTopBarVisibilitySignal;

        public override void OnRegister()
        {
            base.OnRegister();

            toggleTopBarVisibilitySignal.AddListener(ToggleViewVisibility);
        }

        private void ToggleViewVisibility()
        {
            View.ToggleActive();
        }

        public override void OnRemove()
        {
            base.OnRemove();

            toggleTopBarVisibilitySignal.RemoveListener(ToggleViewVisibility);
        }
    }
}
