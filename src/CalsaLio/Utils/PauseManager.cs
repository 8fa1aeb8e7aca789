using CalsaLio.Utils.Extensions;
using UnityEngine.Events;

namespace CalsaLio.Utils
{
    /// <summary>
    /// Raises OnFocus with the application's focus messages.
    /// </summary>
    public static class PauseManager
    {
        private static UnityAction<bool> onFocus;

        public static event UnityAction<bool> OnFocus
        {
            // The host object that receives the focus messages is created with the first listener.
            add
            {
                _ = CoroutineManager.Host;
                onFocus += value;
            }
            remove { onFocus -= value; }
        }

        internal static void Focus(bool hasFocus)
        {
            onFocus.Dispatch(hasFocus);
        }
    }
}
