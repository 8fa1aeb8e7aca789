/*
 * Config asset for the retention bonus: the hours between bonuses and a soft-currency reward.
 */
using CalsaLio.Config;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using UnityEngine;

namespace CalsaLio.Economy.Bonuses.RetentionBonus
{
    [CreateAssetMenu(fileName = "RetentionBonusConfig.asset", menuName = "CalsaLio/Economy/RetentionBonusConfig")]
    public class RetentionBonusConfig : AbstractConfig
    {
        /// <summary>
        /// With the default of 24, InitRetentionBonusCommand waits 24 * 3600 = 86400 seconds
        /// between bonuses.
        /// </summary>
        public int hoursBetweenBonuses = 24;
        public SoftCurrencyBonusData bonus = new SoftCurrencyBonusData();
    }
}
