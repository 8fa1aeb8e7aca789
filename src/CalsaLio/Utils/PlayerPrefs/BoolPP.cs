/*
 * Stores a bool as an int, 1 for true; any nonzero value reads true, and a missing key reads
 * false.
 */
namespace CalsaLio.Utils.PlayerPrefs
{
    public class BoolPP : PlayerPrefsValue<bool>
    {
        public BoolPP(string key) : base(key) { }

        public override bool Value
        {
            get => UnityEngine.PlayerPrefs.GetInt(key) != 0;
            set => UnityEngine.PlayerPrefs.SetInt(key, value ? 1 : 0);
        }
    }
}
