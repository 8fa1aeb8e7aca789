using strange.extensions.command.impl;
using strange.extensions.injector.impl;

namespace CalsaLio.Strange
{
    /// <summary>
    /// A command of the context that runs it. Retain keeps a sequence waiting until Release.
    /// </summary>
    public abstract class HCommand : Command
    {
        protected InjectionBinder injectionBinder => context.injectionBinder;
        protected CommandBinder commandBinder => context.commandBinder;
    }
}
