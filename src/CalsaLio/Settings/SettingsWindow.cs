using CalsaLio.Windows;

namespace CalsaLio.Settings
{
    /// <summary>
    /// Window holding the about, contact and ads-consent controls; each control has its own
    /// mediator.
    /// </summary>
    public class SettingsWindow : Window
    {
    }
}
