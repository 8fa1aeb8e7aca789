using CalsaLio.Windows;

namespace CalsaLio.Quit
{
    /// <summary>
    /// Window asking whether to leave; its CloseApplicationButton quits and its close button
    /// keeps playing.
    /// </summary>
    public class QuitWindow : Window
    {
    }
}
