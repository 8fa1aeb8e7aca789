/*
 * Saves a string array under one key by joining the items with a single separator character and
 * splitting on it when reading. Add and AddUnique read, append and write back the whole array each
 * time, so items must not contain the separator.
 */
using System;
using System.Linq;

namespace CalsaLio.Utils.PlayerPrefs
{
    /// <summary>
    /// Kept as one string of separated items. Reads null while nothing is saved.
    /// </summary>
    public class StringArrayPP : PlayerPrefsValue<string[]>
    {
        private const char SEPARATOR = '\u001F';

        public StringArrayPP(string key) : base(key) { }

        public override string[] Value
        {
            get
            {
                if (!UnityEngine.PlayerPrefs.HasKey(key))
                {
                    return null;
                }
                var saved = UnityEngine.PlayerPrefs.GetString(key);
                // A saved empty string is read as an empty array rather than one empty item, so
                // both [] and [""] save as "" and read back as [].
                return saved.Length == 0 ? new string[0] : saved.Split(SEPARATOR);
            }
            set
            {
                if (value == null)
                {
                    Clear();
                }
                else
                {
                    UnityEngine.PlayerPrefs.SetString(key, string.Join(SEPARATOR.ToString(), value));
                }
            }
        }

        public void Add(string item)
        {
            Value = (Value ?? new string[0]).Append(item).ToArray();
        }

        public void AddUnique(string item)
        {
            // A null Value means nothing is saved, so the item is always added; each read of Value
            // is a separate PlayerPrefs lookup and split.
            if (Value == null || Array.IndexOf(Value, item) < 0)
            {
                Add(item);
            }
        }

        public void Clear()
        {
            UnityEngine.PlayerPrefs.DeleteKey(key);
        }
    }
}
