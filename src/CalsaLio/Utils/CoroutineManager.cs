using System.Collections;
using UnityEngine;

namespace CalsaLio.Utils
{
    /// <summary>
    /// Runs coroutines for plain classes on a hidden object that outlives scene loads.
    /// </summary>
    public static class CoroutineManager
    {
        private static UtilsHost host;

        internal static UtilsHost Host
        {
            get
            {
                if (host == null)
                {
                    var go = new GameObject("[CoroutineManager]");
                    Object.DontDestroyOnLoad(go);
                    host = go.AddComponent<UtilsHost>();
                }
                return host;
            }
        }

        public static Coroutine StartCoroutine(IEnumerator routine)
        {
            return Host.StartCoroutine(routine);
        }

        public static void StopCoroutine(Coroutine coroutine)
        {
            Host.StopCoroutine(coroutine);
        }

        public static void StopAllCoroutines()
        {
            Host.StopAllCoroutines();
        }
    }

    /// <summary>
    /// The behaviour behind CoroutineManager; it also forwards focus changes to PauseManager.
    /// </summary>
    internal class UtilsHost : MonoBehaviour
    {
        private void OnApplicationFocus(bool hasFocus)
        {
            PauseManager.Focus(hasFocus);
        }
    }
}
