using CalsaLio.GameplayUI.Currency;
using CalsaLio.Strange;
using CalsaLio.Strange.Audio;

namespace CalsaLio.Economy.Bonuses.Currency.Commands
{
    /// <summary>
    /// Binds the soft-currency text and the currency bonus button of the in-game interface.
    /// </summary>
    public class BindCurrencyViewsCommand : HBindCommand
    {
        public override void Execute()
        {
            mediationBinder.BindView<SoftCurrencyView>().ToMediator<SoftCurrencyMediator>();
            mediationBinder.BindView<CurrencyBonusButton>().ToMediator<CurrencyBonusMediator>().ToMediator<HButtonSoundMediator>();
        }
    }
}
