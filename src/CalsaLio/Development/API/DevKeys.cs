/*
 * Keys naming development values; its single key is SoftCurrencyValue.
 */
namespace CalsaLio.Development.API
{
    public enum DevKeys
    {
        SoftCurrencyValue
    }
}
