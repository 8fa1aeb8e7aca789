namespace CalsaLio.Windows.Factory
{
    /// <summary>
    /// Fills a window that WindowFactory has just made, before it is shown.
    /// </summary>
    public interface IWindowConstructor<in TWindow> where TWindow : Window
    {
        void Construct(TWindow window);
    }
}
