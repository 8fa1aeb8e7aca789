using CalsaLio.Strange;

namespace CalsaLio.Settings
{
    /// <summary>
    /// The settings window's button that contacts support.
    /// </summary>
    public class ContactButton : HButton
    {
    }
}
