/*
 * Config asset holding the soft-currency icon, a hide flag and the customization items that
 * EconomyModel looks up by id.
 */
using CalsaLio.Config;
using CalsaLio.Economy.Customization;
using UnityEngine;

namespace CalsaLio.Economy
{
    [CreateAssetMenu(fileName = "EconomyConfig.asset", menuName = "CalsaLio/Economy/EconomyConfig")]
    public class EconomyConfig : AbstractConfig
    {
        public bool shouldHideSoftCurrency;
        public Sprite softCurrencyIcon;
        /// <summary>
        /// Empty rather than null by default, so a lookup finds nothing instead of throwing.
        /// </summary>
        public CustomizationItemData[] customizationItems = new CustomizationItemData[0];
    }
}
