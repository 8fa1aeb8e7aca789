/*
 * Dev action that adds a fixed soft currency amount through HApi.Economy; the amount is the named
 * int that DevelopmentContext binds from its view.
 */
using CalsaLio.API;
using CalsaLio.Development.API;

namespace CalsaLio.Development.Implementation.Commands
{
    public class AddIncreseSoftCurrencyDevAction : DevActionCommand
    {
        [Inject(DevKeys.SoftCurrencyValue)] private int softCurrencyValue;

        protected override void AddCommand()
        {
            AddCustomAction("Add soft currency", AddSoftCurrency);
        }

        private void AddSoftCurrency()
        {
            HApi.Economy.AddSoftCurrency(softCurrencyValue);
        }
    }
}
