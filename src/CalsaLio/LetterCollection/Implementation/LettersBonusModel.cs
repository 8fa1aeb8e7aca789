/*
 * Picks the reward for finishing a word and grants it. The reward is the first configured
 * customization item not yet unlocked. When every item is unlocked, it is the configured soft
 * currency bonus, but only if its amount is above 0. The choice is cached until Refresh clears it,
 * and collecting applies the reward through its own collecting strategy and then announces it.
 */
#region Usings

using System.Collections.Generic;
using System.Linq;
using CalsaLio.API;
using CalsaLio.Config;
using CalsaLio.Economy;
using CalsaLio.Economy.Bonuses.Api;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.API.Signals;
using CalsaLio.LetterCollection.Implementation.Config;
using JetBrains.Annotations;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation
{
    [UsedImplicitly]
    public class LettersBonusModel : ILettersBonusModel, IBonusItemModel
    {
        [Inject]
        private IEconomyModel economyModel;
        [Inject]
        private IConfigService configService;

        [Inject]
        private OnLettersBonusCollectedSignal onLettersBonusCollected;

        private LetterQuestConfig lettersConfig;
        private LetterQuestAssetsConfig lettersAssetsConfig;

        /// <summary>
        /// Built by Refresh on first read. It is a deferred LINQ query, so the unlocked check runs
        /// again on each enumeration.
        /// </summary>
        private IEnumerable<ItemBonusData> bonusItems;
        private IBonusData currentReward;

        public bool IsAnyRewardAvailable => GetBonusData() != null;
        private bool IsCustomRewardAvailable => !GetBonusData().ID.Equals(SoftCurrencyBonusData.CURRENCY_BONUS_ID);
        /// <summary>
        /// Fetched from the config service on first use and kept afterwards.
        /// </summary>
        private LetterQuestConfig LettersConfig => lettersConfig == null
            ? lettersConfig = configService.GetConfig<LetterQuestConfig>()
            : lettersConfig;

        private IEnumerable<ItemBonusData> BonusItems
        {
            get
            {
                if (bonusItems == null)
                {
                    Refresh();
                }

                return bonusItems;
            }
            set => bonusItems = value;
        }

        public void Init()
        {
            lettersAssetsConfig = configService.GetConfig<LetterQuestAssetsConfig>();
        }

        public IBonusData GetBonusData()
        {
            // Cached: later calls return the same reward, even after items unlock, until Refresh
            // sets it back to null.
            return currentReward ??= GetAvailableReward();
        }

        public Sprite GetCurrentIcon()
        {
            // An item reward uses its own icon; the soft currency reward uses the currency icon
            // that Init loads from the assets config.
            return IsCustomRewardAvailable 
                ? GetBonusData().GetIcon(economyModel) 
                : lettersAssetsConfig.CurrencyIcon;
        }

        public bool IsItemInBonus(CustomizationID id)
        {
            return BonusItems.Any(q => q.customizationID.Equals(id));
        }

        public void Refresh()
        {
            // Without a config, nothing is reset and the cached reward stays as it is.
            if (LettersConfig == null)
            {
                return;
            }
            
            currentReward = null;
            BonusItems = LettersConfig.ItemsBonuses
                .Where(q => !economyModel.IsCustomizationItemUnlocked(q.customizationID));
        }
        
        public void CollectItem()
        {
            var data = GetBonusData();
            data.CollectingStrategy.Collect(data, economyModel);
            onLettersBonusCollected.Dispatch(data);
        }

        /// <summary>
        /// Returns null when no item is left and the currency amount is 0 or less. That makes
        /// IsAnyRewardAvailable false, which in turn disables the quest.
        /// </summary>
        private IBonusData GetAvailableReward()
        {
            IBonusData result = null;

            if (BonusItems != null && BonusItems.Any())
            {
                result = BonusItems.FirstOrDefault();
            }

            if (result == null && LettersConfig.SoftCurrencyBonus.Amount > 0)
            {
                result = LettersConfig.SoftCurrencyBonus;
            }

            return result;
        }
    }
}
