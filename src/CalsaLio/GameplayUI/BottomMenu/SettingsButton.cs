using CalsaLio.Strange;

namespace CalsaLio.GameplayUI.BottomMenu
{
    /// <summary>
    /// Marker view for the button that opens the settings window.
    /// </summary>
    public class SettingsButton : HButton
    {
    }
}
