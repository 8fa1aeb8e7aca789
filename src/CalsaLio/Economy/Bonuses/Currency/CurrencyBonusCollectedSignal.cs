using CalsaLio.Strange;

namespace CalsaLio.Economy.Bonuses.Currency
{
    /// <summary>
    /// Carries the amount of soft currency the bonus gave.
    /// </summary>
    public class CurrencyBonusCollectedSignal : HSignal<int> { }
}
