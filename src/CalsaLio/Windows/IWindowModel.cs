/*
 * A contract for hiding a given window; WindowModel does this by calling Window.Hide.
 */
namespace CalsaLio.Windows
{
    public interface IWindowModel
    {
        void Hide(Window window);
    }
}
