/*
 * Config asset holding the word pool and picking a random word from it, optionally leaving out the
 * given words.
 */
#region Usings

using System;
using System.Linq;
using CalsaLio.Config;
using UnityEngine;
using Random = UnityEngine.Random;

#endregion

namespace CalsaLio.LetterCollection.Implementation.Config
{
    [CreateAssetMenu(fileName = "LetterQuestSharedConfig", 
        menuName = "CalsaLio/LetterQuest/LetterQuestSharedConfig")]
    public class LetterQuestSharedConfig : AbstractConfig
    {
        [SerializeField]
        private string[] wordPool;

        public string[] WordPool => wordPool;

        public string GetRandomWord(string[] wordsToSkip = null)
        {
            var availableWords = wordsToSkip != null
                ? wordPool.Where(p => !wordsToSkip.Contains(p)).ToArray()
                : wordPool;
            // If skipping removes every word, the pick falls back to the whole pool so that a word
            // is still returned.
            availableWords = availableWords.Length == 0 ? wordPool : availableWords;
            // Reseeds Unity's global random generator from the current millisecond, a value from 0
            // to 999, before each pick.
            Random.InitState(DateTime.Now.Millisecond);
            return availableWords[Random.Range(0, availableWords.Length)];
        }
    }
}
