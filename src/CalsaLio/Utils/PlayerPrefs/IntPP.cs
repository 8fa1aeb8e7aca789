/*
 * Reads and writes an int under the key on each access; a missing key reads 0.
 */
namespace CalsaLio.Utils.PlayerPrefs
{
    public class IntPP : PlayerPrefsValue<int>
    {
        public IntPP(string key) : base(key) { }

        public override int Value
        {
            get => UnityEngine.PlayerPrefs.GetInt(key);
            set => UnityEngine.PlayerPrefs.SetInt(key, value);
        }
    }
}
