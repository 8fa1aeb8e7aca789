namespace CalsaLio.Utils.PlayerPrefs
{
    /// <summary>
    /// A value kept in PlayerPrefs under its key; reading the object as T reads the value.
    /// </summary>
    public abstract class PlayerPrefsValue<T>
    {
        protected readonly string key;

        protected PlayerPrefsValue(string key)
        {
            this.key = key;
        }

        public abstract T Value { get; set; }

        public static implicit operator T(PlayerPrefsValue<T> pp)
        {
            return pp.Value;
        }
    }
}
