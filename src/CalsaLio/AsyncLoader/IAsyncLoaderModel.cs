namespace CalsaLio.AsyncLoader
{
    /// <summary>
    /// The loading screen shown while scenes load.
    /// </summary>
    public interface IAsyncLoaderModel
    {
        /// <summary>
        /// Shows the loading screen unless it is up; an instant one appears at once, another after
        /// a short delay, so quick loads do not flash it.
        /// </summary>
        void TryShow(bool instant);

        /// <summary>
        /// Hides the loading screen if it is up.
        /// </summary>
        void TryHide();
    }
}
