/*
 * Bonus of one customization item, always worth one, collected by unlocking the item and shown
 * with the icon from its config entry.
 */
using System;
using CalsaLio.API;
using UnityEngine;

namespace CalsaLio.Economy.Bonuses.RetentionBonus.Data
{
    /// <summary>
    /// One customization item; its ID is "category.item".
    /// </summary>
    [Serializable]
    public class ItemBonusData : IBonusData
    {
        /// <summary>
        /// A single shared strategy serves every instance, since the strategy holds no state.
        /// </summary>
        private static readonly IBonusCollectingStrategy strategy = new ItemCollectingStrategy();

        public CustomizationID customizationID;

        public string ID => customizationID.categoryID + "." + customizationID.itemID;
        public int Amount => 1;
        public IBonusCollectingStrategy CollectingStrategy => strategy;

        public Sprite GetIcon(IEconomyModel economy)
        {
            // Throws when the economy config lacks the item, because GetCustomizationItem then
            // returns null.
            return economy.GetCustomizationItem(customizationID).icon;
        }
    }
}
