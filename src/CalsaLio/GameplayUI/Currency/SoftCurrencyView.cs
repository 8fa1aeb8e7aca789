/*
 * Text label for the soft-currency balance, written with no decimals; Hide deactivates its whole
 * game object.
 */
using CalsaLio.Strange;
using TMPro;

namespace CalsaLio.GameplayUI.Currency
{
    public class SoftCurrencyView : HText
    {
        public void SetCurrency(int amount)
        {
            SetText(amount.ToString("0"));
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
