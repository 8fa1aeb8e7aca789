/*
 * Stores the current letter-quest word in player-prefs wrappers: the word, the letters collected
 * so far, the time the next word is due, and the list of words already claimed. Refresh picks a
 * word that has not been claimed, and collected letters accumulate in CollectedString.
 * TryClaimWord then records the word, empties it and restarts the wait for NextWordTime seconds.
 * The timer boost count is held only in this object and limits how often SkipWordTime can shorten
 * the wait.
 */
using System;
using CalsaLio.LetterCollection.API;
using CalsaLio.LetterCollection.Implementation.Config;
using CalsaLio.Utils;
using CalsaLio.Utils.PlayerPrefs;
using CalsaLio.Utils.Extensions;
using UnityEngine;

namespace CalsaLio.LetterCollection.Implementation
{
    public class WordData : IWordData
    {
        private const string KEY_BASE = "CalsaLio.Development.Letters.WordData.";
        
        private readonly LetterQuestConfig letterConfig;
        private readonly LetterQuestSharedConfig sharedConfig;
        
        private readonly StringPP currentWordPP =  new StringPP(KEY_BASE + "currentWord");
        private readonly StringPP collectedStringPP = new StringPP(KEY_BASE + "collectedString");
        private readonly LongPP nextWordTimestamp = new LongPP(KEY_BASE + "nextWordTimestamp");
        private readonly StringArrayPP collectedWords = new StringArrayPP(KEY_BASE + "collectedWord");
        private int wordTimerBoostCount;

        public WordData(LetterQuestConfig letterConfig, LetterQuestSharedConfig sharedConfig)
        {
            this.letterConfig = letterConfig;
            this.sharedConfig = sharedConfig;
            
            // A stored timestamp that was never set or has already passed reads as zero, so the
            // countdown then starts at FirstWordTime.
            TimeUntil = TimeUntil == 0 ? letterConfig.WordInfo.FirstWordTime : TimeUntil;
        }

        public int TimeUntil
        {
            get
            {
                // Remaining seconds are the stored end timestamp minus now, cast to int and
                // clamped at zero.
                long timediff = nextWordTimestamp.Value - DateTimeUtils.ToTimestamp(DateTime.Now);
                return Mathf.Max(0, (int) timediff);
            } 
            set
            {
                var endDate = DateTime.Now.AddSeconds(value);
                nextWordTimestamp.Value = DateTimeUtils.ToTimestamp(endDate);
            }
        }

        public string CurrentWord
        {
            get { return currentWordPP.Value; }
            set
            {
                // Assigning a different word wipes the collected letters; assigning the same word
                // again keeps them.
                if (!value.Equals(currentWordPP.Value))
                {
                    CollectedString = string.Empty;
                }
                
                currentWordPP.Value = value;
            }
        }

        public string CollectedString
        {
            get { return collectedStringPP.Value; }
            set { collectedStringPP.Value = value; }
        }

        public float LoadingProgress
        {
            get
            {
                // The fraction of the next-word wait already elapsed: with NextWordTime 3600 and
                // 900 seconds left, (3600 - 900) / 3600 = 0.75.
                return (letterConfig.WordInfo.NextWordTime - TimeUntil) / ((float)letterConfig.WordInfo.NextWordTime);
            }
        }

        public bool IsClaimAvailable
        {
            get
            {
                // A word can be claimed once at least one letter is collected and the collected
                // string is at least as long as the word.
                return !CollectedString.IsNullOrEmpty() && !(CollectedString.Length < CurrentWord.Length);
            }
        }

        public bool IsTimerBoostEnabled
        {
            get { return wordTimerBoostCount < letterConfig.WordInfo.WordTimerBoostCountLimit; }
        }

        public int TimerBoostCount
        {
            get { return wordTimerBoostCount; }
            set { wordTimerBoostCount = value; }
        }

        public bool IsWordActive
        {
            get { return !CurrentWord.IsNullOrEmpty(); }
        }

        public bool TryClaimWord()
        {
            var isClaimAvailable = IsClaimAvailable;
            if (isClaimAvailable)
            {
                UpdateCollectedWords(CurrentWord);
                // Setting an empty word also clears CollectedString through the CurrentWord
                // setter.
                CurrentWord = string.Empty;
                TimeUntil = letterConfig.WordInfo.NextWordTime;
            }

            return isClaimAvailable;
        }
        
        public void Refresh()
        {
            CurrentWord = sharedConfig.GetRandomWord(collectedWords.Value);
            CollectedString = string.Empty;
            TimerBoostCount = 0;
        }

        public void SkipWordTime()
        {
            if (IsTimerBoostEnabled)
            {
                // Removes a percentage of the full wait, not of the remaining time: with
                // NextWordTime 3600 and PercentOfTimeToSkip 25, 900 seconds come off. The setter
                // re-anchors the end timestamp to now, and the getter clamps a negative result to
                // zero.
                TimeUntil-= (int)(letterConfig.WordInfo.NextWordTime * letterConfig.WordInfo.PercentOfTimeToSkip / 100f);
                TimerBoostCount++;
            }
        }

        private void UpdateCollectedWords(string collectedWord)
        {
            // Once the claimed list holds at least the pool size minus one, it is cleared instead
            // of appended to, so the word being claimed does not go into the new list.
            if (collectedWords.Value != null && collectedWords.Value.Length >= sharedConfig.WordPool.Length - 1)
            {
                collectedWords.Clear();
            }
            else
            {
                collectedWords.Add(collectedWord);
            }
        }
    }
}
