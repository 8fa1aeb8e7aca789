using CalsaLio.Ads.API.Data;
using CalsaLio.Strange;

namespace CalsaLio.Economy.Bonuses.Currency.Commands
{
    /// <summary>
    /// A finished Currency ad collects the currency bonus, which adds CurrencyBonusConfig.amount.
    /// </summary>
    public class TryCollectCurrencyOnAdCommand : HCommand
    {
        [Inject] private AdResultData resultData;
        [Inject] private CurrencyBonusModel currencyBonus;

        public override void Execute()
        {
            if (resultData.placement == AdPlacement.Currency && resultData.result == AdResult.Finished)
            {
                currencyBonus.Collect();
            }
        }
    }
}
