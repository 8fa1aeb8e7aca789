/*
 * Keeps the soft-currency balance and the unlocked item keys in values backed by PlayerPrefs,
 * records additions and spending in statistics, and looks up item data in EconomyConfig. Init must
 * run before SoftCurrencyIcon or GetCustomizationItem, which read the cached config.
 */
using System;
using System.Linq;
using CalsaLio.API;
using CalsaLio.Config;
using CalsaLio.Economy.Customization;
using CalsaLio.Statistics.API;
using CalsaLio.Strange;
using CalsaLio.Utils.PlayerPrefs;
using JetBrains.Annotations;
using UnityEngine;

namespace CalsaLio.Economy
{
    /// <summary>
    /// The balance and the unlocked customization items, kept in PlayerPrefs.
    /// </summary>
    [UsedImplicitly]
    public class EconomyModel : IEconomyModel
    {
        private const string KEY_BASE = "CalsaLio.Economy.";

        [Inject]
        private IConfigService configService;
        [Inject]
        private IEconomyStatistics statistics;

        private readonly IntPP softCurrency = new IntPP(KEY_BASE + "softCurrency");
        private readonly StringArrayPP unlockedItems = new StringArrayPP(KEY_BASE + "unlockedItems");
        private EconomyConfig config;

        public int SoftCurrency => softCurrency.Value;
        public HSignal<int> OnSoftCurrency { get; } = new HSignal<int>();
        public Sprite SoftCurrencyIcon => config.softCurrencyIcon;

        public void Init()
        {
            config = configService.GetConfig<EconomyConfig>();
        }

        public void AddSoftCurrency(int amount)
        {
            // Zero counts as an addition that changes nothing; for -30 the spent tally grows by 30
            // and the balance drops by 30.
            if (amount >= 0)
            {
                statistics.SoftCurrencyBalance.added += amount;
            }
            else
            {
                statistics.SoftCurrencyBalance.spent -= amount;
            }
            softCurrency.Value += amount;
            // Listeners receive the new stored balance, not the amount that was added.
            OnSoftCurrency.Dispatch(softCurrency.Value);
        }

        public bool IsCustomizationItemUnlocked(CustomizationID id)
        {
            // A null array means nothing is unlocked; otherwise the item's key is searched for.
            return unlockedItems.Value != null && Array.IndexOf(unlockedItems.Value, ToKey(id)) >= 0;
        }

        public void UnlockCustomizationItem(CustomizationID id)
        {
            unlockedItems.AddUnique(ToKey(id));
        }

        public CustomizationItemData GetCustomizationItem(CustomizationID id)
        {
            return config.customizationItems.FirstOrDefault(item => item.id.Equals(id));
        }

        private static string ToKey(CustomizationID id)
        {
            // For example, categoryID "hat" and itemID "cap" give "hat.cap", the same form
            // ItemBonusData.ID builds.
            return id.categoryID + "." + id.itemID;
        }
    }
}
