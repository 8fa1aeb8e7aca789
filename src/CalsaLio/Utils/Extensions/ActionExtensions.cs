using UnityEngine.Events;

namespace CalsaLio.Utils.Extensions
{
    /// <summary>
    /// Null-safe invocation of delegates and events.
    /// </summary>
    public static class ActionExtensions
    {
        public static void Dispatch(this UnityAction action)
        {
            action?.Invoke();
        }

        public static void Dispatch<T>(this UnityAction<T> action, T value)
        {
            action?.Invoke(value);
        }

        /// <summary>
        /// False for a missing action, or one whose target object was destroyed.
        /// </summary>
        public static bool IsValid(this UnityAction action)
        {
            return action != null && (!(action.Target is UnityEngine.Object target) || target != null);
        }
    }
}
