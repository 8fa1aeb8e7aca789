/*
 * Opens the settings window on each click of the settings button, creating it through the injected
 * window factory and showing it at once.
 */
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;
using CalsaLio.Settings;

namespace CalsaLio.GameplayUI.BottomMenu
{
    public class SettingsButtonMediator : HButtonMediator<SettingsButton>
    {
        [Inject]
        private WindowFactory windowFactory;

        protected override void OnClick()
        {
            windowFactory.CreateWindow<SettingsWindow>().Show();
        }
    }
}
