/*
 * Tracks progress through the current word's letters. The index of the next letter, the delay
 * until a letter may appear and the count of ad letters are persisted in player prefs, while the
 * per-gameplay count lives only in memory. It reads the word data to decide whether a letter can
 * spawn, be collected or be given free.
 */
#region Usings

using CalsaLio.LetterCollection.API;
using CalsaLio.Utils.PlayerPrefs;
using UnityEngine;

#endregion

namespace CalsaLio.LetterCollection.Implementation
{
    public class LetterData : ILetterData
    {
        private const string KEY_BASE = "CalsaLio.Development.Letters.LetterData.";
        private readonly LetterQuestConfig letterConfig;
        private readonly IWordData wordData;

        private readonly IntPP letterFromAdCountPP = new IntPP(KEY_BASE + "letterFromAdCount");
        private readonly IntPP timeUntilLetterPP = new IntPP(KEY_BASE + "timeUntilLetter");
        private readonly IntPP letterIndexPP = new IntPP(KEY_BASE + "letterIndex");

        public LetterData(LetterQuestConfig letterConfig, IWordData wordData)
        {
            this.letterConfig = letterConfig;
            this.wordData = wordData;
            // A stored 0, from fresh prefs or a finished countdown, is replaced by the
            // first-letter delay; a positive value is kept.
            TimeUntil = TimeUntil == 0 ? letterConfig.LettersInfo.FirstLetterTime : TimeUntil;
        }

        public bool IsFreeLetterAvailable => IsSpawnAvailable 
            && FreeLettersCount < letterConfig.LettersInfo.LettersCountFromAd;
        
        public int FreeLettersCount { get => letterFromAdCountPP; set => letterFromAdCountPP.Value = value; }

        /// <summary>
        /// Negative values become 0; the upper bound is the value itself, so only the lower bound
        /// applies.
        /// </summary>
        public int TimeUntil { get => timeUntilLetterPP; set => timeUntilLetterPP.Value = Mathf.Clamp(value, 0, value); }

        public int Index { get => letterIndexPP; set => letterIndexPP.Value = Mathf.Clamp(value, 0, wordData.CurrentWord.Length); }

        public int LettersCountDuringGameplay { get; set; }

        public void Refresh()
        {
            Index = 0;
            FreeLettersCount = 0;
        }

        public bool IsCollectionAvailable(char letter)
        {
            return Index < wordData.CurrentWord.Length
                && wordData.CurrentWord[Index].Equals(letter);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so force bypasses the delay and the per-gameplay cap
        /// but not the spawn check. For example, TimeUntil 30 with force true still passes as long
        /// as the word is unfinished.
        /// </summary>
        public bool IsGetAvailable(bool force) => 
            (TimeUntil <= 0 && LettersCountDuringGameplay < letterConfig.LettersInfo.MaxLettersPerGameplay || force)
            && IsSpawnAvailable;

        private bool IsSpawnAvailable => !string.IsNullOrEmpty(wordData.CurrentWord) 
            && wordData.CollectedString.Length < wordData.CurrentWord.Length;
    }
}
