/*
 * Injected as the singleton IWindowModel; hiding calls the window's own Hide, which destroys it.
 */
using JetBrains.Annotations;

namespace CalsaLio.Windows
{
    [UsedImplicitly]
    public class WindowModel : IWindowModel
    {
        public void Hide(Window window)
        {
            window.Hide();
        }
    }
}
