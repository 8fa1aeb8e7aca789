using strange.extensions.mediation.impl;

namespace CalsaLio.Strange
{
    /// <summary>
    /// A command that binds into the context that runs it.
    /// </summary>
    public abstract class HBindCommand : HCommand
    {
        protected MediationBinder mediationBinder => context.mediationBinder;
    }
}
