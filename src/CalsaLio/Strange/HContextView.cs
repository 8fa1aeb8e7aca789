using strange.extensions.context.impl;

namespace CalsaLio.Strange
{
    /// <summary>
    /// Creates its context on Awake and starts it before the first frame. A context created while
    /// the first context is still starting (the development context) waits until a command of
    /// that context calls Start.
    /// </summary>
    public class HContextView<TContext> : ContextView where TContext : HContext
    {
        private bool startsItself;

        protected virtual void Awake()
        {
            startsItself = Context.firstContext == null || Context.firstContext.isReady;
            context = (TContext)System.Activator.CreateInstance(typeof(TContext), new object[] { this });
        }

        private void Start()
        {
            if (startsItself)
            {
                context.Start();
            }
        }
    }
}
