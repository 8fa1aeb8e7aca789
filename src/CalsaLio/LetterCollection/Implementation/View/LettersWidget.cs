/*
 * Lays out a word as a row of letter tiles separated by dot objects. Uncollected slots show as
 * blank placeholders, and collected letters fill in from left to right. Clear returns letter tiles
 * to a queue pool for reuse, while dots are destroyed and created again each time. The index field
 * is the next slot to fill, and preparedPlaceholders records whether slots exist, so AddLetter can
 * build them lazily on first use.
 */
using System.Collections.Generic;
using CalsaLio.Windows;
using UnityEngine;
using UnityEngine.UI;

namespace CalsaLio.LetterCollection.Implementation.View
{
    public class LettersWidget : Window
    {
        public Color ActiveBackgroundColor { get; set; }
        public Color InactiveBackgroundColor { get; set; }
        public Color LetterColor { get; set; }
        public Color LetterShadowColor { get; set; }
        public GameObject DotTemplate { get; set; }
        public UILetter UILetterTemplate { get; set; }
        
        private readonly Queue<UILetter> pool = new Queue<UILetter>();
        private readonly List<UILetter> spawnedLetters = new List<UILetter>();
        private readonly List<GameObject> spawnedDots = new List<GameObject>();

        int index = 0;
        private bool preparedPlaceholders = false;

        /// <summary>
        /// Fills the slot at index and advances it. wordLenght is used only when slots are not yet
        /// built, and the number of letters added must not exceed the slots in spawnedLetters.
        /// </summary>
        public void AddLetter(char letterChar, int wordLenght)
        {
            if (!preparedPlaceholders)
            {
                PreparePlaceholders(wordLenght);
            }
            spawnedLetters[index].SetLetter(letterChar);
            spawnedLetters[index].SetBackgroundColor(ActiveBackgroundColor);
            index++;
        }

        public void ShowWord(string word, int count = 0)
        {
            Clear();
            // Slots cover the longer of count and the word, so collected "CA" for a word of length
            // 5 gives five slots with two filled. The flag is then set, so AddLetter ignores the
            // count passed to it.
            PreparePlaceholders(Mathf.Max(count, word.Length));
            foreach (var c in word)
            {
                AddLetter(c, count);
            }
        }
        
        public void Clear()
        {
            foreach (var letter in spawnedLetters)
            {
                letter.gameObject.SetActive(false);
                pool.Enqueue(letter);
            }
            
            foreach (var dot in spawnedDots)
            {
                Destroy(dot);
            }
            
            spawnedLetters.Clear();
            spawnedDots.Clear();
            
            // Resetting index and the flag makes the next AddLetter or ShowWord start from an
            // empty row.
            index = 0;
            preparedPlaceholders = false;
        }

        public void PreparePlaceholders(int count)
        {
            // Letters take the even sibling indices and dots the odd ones. For count 3 the loop
            // visits i = 0, 2, 4, putting letters at 0, 2, 4 and dots at 1 and 3, with no dot
            // after the last letter.
            int spacesCount = 2; // one dot + one space 
            for (var i = 0; i < count*spacesCount; i+=spacesCount)
            {
                var letter = GetAvailableLetterObject();
                letter.EnablePlaceholder(true);
                letter.gameObject.SetActive(true);
                // GetAvailableLetterObject also appends the tile to spawnedLetters, so the list
                // order matches this sibling order and AddLetter's index.
                letter.transform.SetSiblingIndex(i);
                letter.SetBackgroundColor(InactiveBackgroundColor);
                letter.SetLetterColor(LetterColor);
                letter.SetLetterShadowColor(LetterShadowColor);
                letter.EnableShining(false);
                
                if (i < count*spacesCount - spacesCount)
                {
                    var dot = Instantiate(DotTemplate, transform);
                    dot.transform.SetSiblingIndex(i+1);
                    spawnedDots.Add(dot);
                }
            }
            preparedPlaceholders = true;
        }

        public void EnableShining(bool isEnabled)
        {
            foreach (var letter in spawnedLetters)
            {
                letter.EnableShining(isEnabled);
            }
        }
        
        private UILetter GetAvailableLetterObject()
        {
            UILetter letterObj;
            // Takes a pooled tile when one is queued, otherwise instantiates a new one under this
            // widget.
            if (pool != null && pool.Count > 0)
            {
                letterObj = pool.Dequeue();
                letterObj.gameObject.SetActive(true);
            }
            else
            {
                letterObj = Instantiate(UILetterTemplate, transform);
            }

            spawnedLetters.Add(letterObj);
            return letterObj;
        }
    }
}
