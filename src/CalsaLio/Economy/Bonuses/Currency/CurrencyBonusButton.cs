using CalsaLio.Strange;

namespace CalsaLio.Economy.Bonuses.Currency
{
    /// <summary>
    /// View of the button that offers soft currency for a rewarded ad.
    /// </summary>
    public class CurrencyBonusButton : HButton
    {
    }
}
