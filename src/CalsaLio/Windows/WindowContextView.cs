using CalsaLio.Strange;

namespace CalsaLio.Windows
{
    /// <summary>
    /// The root object of the windows in the Core scene. Its context is started by
    /// StartWindowContextCommand.
    /// </summary>
    public class WindowContextView : HContextView<WindowContext> { }
}
