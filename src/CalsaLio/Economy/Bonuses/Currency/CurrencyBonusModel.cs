/*
 * Caches the configured amount at Init; Collect adds it to the balance and then dispatches the
 * same amount on the collected signal.
 */
using CalsaLio.Config;
using JetBrains.Annotations;

namespace CalsaLio.Economy.Bonuses.Currency
{
    /// <summary>
    /// Gives the configured soft currency for a finished currency ad.
    /// </summary>
    [UsedImplicitly]
    public class CurrencyBonusModel
    {
        [Inject]
        private IConfigService configService;
        [Inject]
        private IEconomyModel economy;
        [Inject]
        private CurrencyBonusCollectedSignal onCollected;

        private int amount;

        public void Init()
        {
            // Throws when no CurrencyBonusConfig is loaded, because GetConfig then returns null.
            amount = configService.GetConfig<CurrencyBonusConfig>().amount;
        }

        public void Collect()
        {
            // If Collect runs before Init, the amount is still its default of zero.
            economy.AddSoftCurrency(amount);
            onCollected.Dispatch(amount);
        }
    }
}
