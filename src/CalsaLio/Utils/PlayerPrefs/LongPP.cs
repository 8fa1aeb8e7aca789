namespace CalsaLio.Utils.PlayerPrefs
{
    /// <summary>
    /// Kept as a string, since PlayerPrefs has no 64-bit integers.
    /// </summary>
    public class LongPP : PlayerPrefsValue<long>
    {
        public LongPP(string key) : base(key) { }

        public override long Value
        {
            get => long.TryParse(UnityEngine.PlayerPrefs.GetString(key), out var value) ? value : 0;
            set => UnityEngine.PlayerPrefs.SetString(key, value.ToString());
        }
    }
}
