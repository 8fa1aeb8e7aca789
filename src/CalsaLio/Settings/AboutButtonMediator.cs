/*
 * On each click, asks the injected window factory for an AboutWindow and shows it at once.
 */
using CalsaLio.Settings.About;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Settings
{
    public class AboutButtonMediator : HButtonMediator<AboutButton>
    {
        [Inject]
        private WindowFactory windowFactory;

        protected override void OnClick()
        {
            windowFactory.CreateWindow<AboutWindow>().Show();
        }
    }
}
