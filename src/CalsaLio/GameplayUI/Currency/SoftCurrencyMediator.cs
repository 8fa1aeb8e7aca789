/*
 * Keeps a soft-currency label in step with the economy model: registration subscribes the view's
 * setter to currency changes, applies the config's hide flag and shows the current balance.
 */
using CalsaLio.Config;
using CalsaLio.Economy;
using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.Currency
{
    public class SoftCurrencyMediator : HMediator<SoftCurrencyView>
    {
        [Inject]
        private IEconomyModel economy;
        
        [Inject]
        private IConfigService configService;
        
        public override void OnRegister()
        {
            economy.OnSoftCurrency.AddListener(View.SetCurrency);
            
            InitializeView();
        }

        private void InitializeView()
        {
            var economyConfig = configService.GetConfig<EconomyConfig>();
            
            if (economyConfig.shouldHideSoftCurrency)
            {
                View.Hide();
            }
            
            // Runs even when the view was just hidden, so the text is already current if the
            // object is later reactivated.
            View.SetCurrency(economy.SoftCurrency);
        }

        public override void OnRemove()
        {
            economy.OnSoftCurrency.RemoveListener(View.SetCurrency);
        }
    }
}
