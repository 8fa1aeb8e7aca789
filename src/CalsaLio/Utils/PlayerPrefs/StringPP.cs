/*
 * Reads and writes a string under the key on each access; a missing key reads an empty string.
 */
namespace CalsaLio.Utils.PlayerPrefs
{
    public class StringPP : PlayerPrefsValue<string>
    {
        public StringPP(string key) : base(key) { }

        public override string Value
        {
            get => UnityEngine.PlayerPrefs.GetString(key);
            set => UnityEngine.PlayerPrefs.SetString(key, value);
        }
    }
}
