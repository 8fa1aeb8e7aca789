using strange.extensions.mediation.impl;

namespace CalsaLio.Strange
{
    /// <summary>
    /// A component added beside its view when the view wakes; injected, then OnRegister. OnRemove
    /// runs when the view is destroyed.
    /// </summary>
    public class HMediator<TView> : Mediator where TView : strange.extensions.mediation.impl.View
    {
        protected TView View => (TView)mediatedView;
    }
}
