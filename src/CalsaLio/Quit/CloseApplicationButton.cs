using CalsaLio.Strange;

namespace CalsaLio.Quit
{
    /// <summary>
    /// The quit window's button that closes the application.
    /// </summary>
    public class CloseApplicationButton : HButton
    {
    }
}
