using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.Windows;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.Economy.Bonuses
{
    /// <summary>
    /// Shows a collected bonus: its icon, and the amount for soft currency.
    /// </summary>
    public class BonusWindow : Window
    {
        [SerializeField]
        private Image iconImage;
        [SerializeField]
        private Text amountText;

        public void SetBonus(Sprite icon, IBonusData bonusData)
        {
            iconImage.sprite = icon;
            amountText.gameObject.SetActive(bonusData.ID == SoftCurrencyBonusData.CURRENCY_BONUS_ID);
            amountText.text = bonusData.Amount.ToString();
        }
    }
}
