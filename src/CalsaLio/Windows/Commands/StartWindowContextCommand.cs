using CalsaLio.AsyncLoader;
using CalsaLio.Strange;
using CalsaLio.Windows.Factory;

namespace CalsaLio.Windows.Commands
{
    /// <summary>
    /// Binds the window factory and models for every context, then starts the window context.
    /// </summary>
    public class StartWindowContextCommand : HCommand
    {
        public override void Execute()
        {
            var windowContext = HContext.GetContext<WindowContext>();

            injectionBinder.Bind<WindowFactory>().ToValue(new WindowFactory(windowContext)).CrossContext();
            injectionBinder.Bind<IWindowModel>().To<WindowModel>().ToSingleton().CrossContext();
            injectionBinder.Bind<IAsyncLoaderModel>().To<AsyncLoaderModel>().ToSingleton().CrossContext();

            windowContext.Start();
        }
    }
}
