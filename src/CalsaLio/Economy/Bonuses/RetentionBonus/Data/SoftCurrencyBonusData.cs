/*
 * Soft-currency bonus with a set amount, collected by adding that amount to the balance.
 */
using System;
using UnityEngine;

namespace CalsaLio.Economy.Bonuses.RetentionBonus.Data
{
    [Serializable]
    public class SoftCurrencyBonusData : IBonusData
    {
        /// <summary>
        /// BonusWindow compares a bonus ID with this value to decide whether to show the amount
        /// text.
        /// </summary>
        public const string CURRENCY_BONUS_ID = "soft_currency";

        private static readonly IBonusCollectingStrategy strategy = new SoftCurrencyCollectingStrategy();

        public int amount;

        public string ID => CURRENCY_BONUS_ID;
        public int Amount => amount;
        public IBonusCollectingStrategy CollectingStrategy => strategy;

        public Sprite GetIcon(IEconomyModel economy)
        {
            return economy.SoftCurrencyIcon;
        }
    }
}
