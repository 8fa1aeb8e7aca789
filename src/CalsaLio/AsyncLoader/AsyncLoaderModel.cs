/*
 * Keeps at most one loading window alive. Showing while one exists does nothing, and hiding drops
 * the reference so the next show creates a new window.
 */
using CalsaLio.Windows.Factory;
using JetBrains.Annotations;

namespace CalsaLio.AsyncLoader
{
    [UsedImplicitly]
    public class AsyncLoaderModel : IAsyncLoaderModel
    {
        /// <summary>
        /// The delay handed to Show for a loader that is not instant.
        /// </summary>
        private const float SHOW_DELAY = 0.5f;

        [Inject] private WindowFactory windowFactory;

        private AsyncLoaderWindow loader;

        public void TryShow(bool instant)
        {
            if (loader != null)
            {
                return;
            }

            loader = windowFactory.CreateWindow<AsyncLoaderWindow>();
            loader.Show(instant ? 0 : SHOW_DELAY);
        }

        public void TryHide()
        {
            if (loader != null)
            {
                loader.Hide();
                loader = null;
            }
        }
    }
}
