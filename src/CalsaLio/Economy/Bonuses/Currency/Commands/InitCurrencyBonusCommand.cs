/*
 * Loads the configured currency bonus amount into the shared bonus model.
 */
using CalsaLio.Strange;

namespace CalsaLio.Economy.Bonuses.Currency.Commands
{
    public class InitCurrencyBonusCommand : HCommand
    {
        [Inject]
        private CurrencyBonusModel currencyBonus;

        public override void Execute()
        {
            currencyBonus.Init();
        }
    }
}
