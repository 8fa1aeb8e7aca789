using strange.extensions.mediation.impl;

namespace CalsaLio.Utils.Extensions
{
    public static class MediationBinderExtensions
    {
        /// <summary>
        /// The view's existing binding, so another mediator joins the ones bound before.
        /// </summary>
        public static MediationBinding GetMediationBinding<T>(this MediationBinder binder) where T : View
        {
            return binder.GetBinding<T>();
        }
    }
}
