/*
 * Config asset with the soft currency one currency bonus gives, read once by
 * CurrencyBonusModel.Init.
 */
using CalsaLio.Config;
using UnityEngine;

namespace CalsaLio.Economy.Bonuses.Currency
{
    [CreateAssetMenu(fileName = "CurrencyBonusConfig.asset", menuName = "CalsaLio/Economy/CurrencyBonusConfig")]
    public class CurrencyBonusConfig : AbstractConfig
    {
        public int amount;
    }
}
