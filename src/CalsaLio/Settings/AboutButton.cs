using CalsaLio.Strange;

namespace CalsaLio.Settings
{
    /// <summary>
    /// The settings window's button that opens the about window.
    /// </summary>
    public class AboutButton : HButton
    {
    }
}
