/*
 * Editor-made asset that holds the letter quest settings. A Letters block sets free-letter timing
 * and limits, and a Word block sets word cooldowns, boosts and skipping. Beside them are the
 * reward pool and the gameplay widget time. Both nested blocks are created inline, so a new asset
 * never has null groups. Every field is read only through its property.
 */
#region Usings

using System;
using CalsaLio.Config;
using CalsaLio.Economy.Bonuses.RetentionBonus.Data;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.API
{
    /// <summary>
    /// Timers and limits of the letter quest and the rewards for a finished word. Times are in
    /// seconds.
    /// </summary>
    [CreateAssetMenu(fileName = "LetterQuestConfig", 
        menuName = "CalsaLio/LetterQuest/LetterQuestConfig")]
    public class LetterQuestConfig : AbstractConfig
    {
        /// <summary>
        /// Serializable so Unity edits and saves it inline inside the asset.
        /// </summary>
        [Serializable]
        public class Letters
        {
            [SerializeField]
            private int firstLetterTime;
            [SerializeField]
            private int nextLetterTime;
            [SerializeField]
            private int maxLettersPerGameplay;
            [SerializeField]
            private int lettersCountFromAd;

            public int FirstLetterTime => firstLetterTime;
            public int NextLetterTime => nextLetterTime;
            public int MaxLettersPerGameplay => maxLettersPerGameplay;
            public int LettersCountFromAd => lettersCountFromAd;
        }

        [Serializable]
        public class Word
        {
            [SerializeField]
            private int firstWordTime;
            [SerializeField]
            private int nextWordTime;
            [SerializeField]
            private int wordTimerBoostCountLimit;
            [SerializeField]
            private int percentOfTimeToSkip;

            public int FirstWordTime => firstWordTime;
            public int NextWordTime => nextWordTime;
            public int WordTimerBoostCountLimit => wordTimerBoostCountLimit;
            public int PercentOfTimeToSkip => percentOfTimeToSkip;
        }

        /// <summary>
        /// When false, IsEnabled reports the quest as switched off.
        /// </summary>
        [SerializeField]
        private bool isEnabled;
        [SerializeField]
        private Letters lettersInfo = new Letters();
        [SerializeField]
        private Word wordInfo = new Word();
        /// <summary>
        /// Empty by default rather than null, so readers can loop over it without a null check.
        /// </summary>
        [SerializeField]
        private ItemBonusData[] itemsBonuses = new ItemBonusData[0];
        [SerializeField]
        private SoftCurrencyBonusData softCurrencyBonus = new SoftCurrencyBonusData();
        /// <summary>
        /// In seconds like the other times, but kept as a float where the timers above are whole
        /// ints.
        /// </summary>
        [SerializeField]
        private float gameplayWidgetShowTime;

        public bool IsEnabled => isEnabled;
        public Letters LettersInfo => lettersInfo;
        public Word WordInfo => wordInfo;
        /// <summary>
        /// Items given in this order while still locked; soft currency comes after them.
        /// </summary>
        public ItemBonusData[] ItemsBonuses => itemsBonuses;
        public SoftCurrencyBonusData SoftCurrencyBonus => softCurrencyBonus;
        public float GameplayWidgetShowTime => gameplayWidgetShowTime;
    }
}
