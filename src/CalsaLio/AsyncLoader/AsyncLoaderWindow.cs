using CalsaLio.Windows;

namespace CalsaLio.AsyncLoader
{
    /// <summary>
    /// The loading screen; it adds nothing to Window.
    /// </summary>
    public class AsyncLoaderWindow : Window
    {
    }
}
