/*
 * Registers the economy model, the currency bonus model and both bonus-collected signals as
 * cross-context singletons, and makes a collected retention bonus open the bonus window.
 */
using CalsaLio.Economy.Bonuses.Commands;
using CalsaLio.Economy.Bonuses.Currency;
using CalsaLio.Economy.Bonuses.RetentionBonus;
using CalsaLio.Strange;

namespace CalsaLio.Economy
{
    public class BindCoreEconomyCommand : HBindCommand
    {
        public override void Execute()
        {
            // IEconomyModel resolves to one shared EconomyModel, so every balance change and
            // OnSoftCurrency listener goes through the same instance.
            injectionBinder.Bind<IEconomyModel>().To<EconomyModel>().ToSingleton().CrossContext();
            injectionBinder.Bind<CurrencyBonusModel>().ToSingleton().CrossContext();
            injectionBinder.Bind<CurrencyBonusCollectedSignal>().ToSingleton().CrossContext();
            injectionBinder.Bind<RetentionBonusCollectedSignal>().ToSingleton().CrossContext();

            // A collected retention bonus is shown in the bonus window.
            commandBinder.Bind<RetentionBonusCollectedSignal>()
                .To<OpenBonusWindowCommand>();
        }
    }
}
