/*
 * Base for MonoBehaviours that find a single instance of T in the scene on demand and cache it.
 */
using UnityEngine;

namespace H.Games.JetpackJump.Scripts.Utils
{
    public class Singleton<T> : MonoBehaviour where T : Component
    {
        private static T mInstance;

        public static T Instance
        {
            get
            {
                if (mInstance != null)
                {
                    return mInstance;
                }

                T[] instances = FindObjectsOfType<T>();

                if (instances.Length == 0)
                {
                    Debug.Log("Cant find object in scene");
                    // Nothing is cached here, so the next access searches the scene again.
                    return null;
                }

                if (instances.Length == 1)
                {
                    mInstance = instances[0];
                    return mInstance;
                }

                // With several instances, the first one found is returned but not cached, so each
                // access repeats the search and the error.
                var result = instances[0];

                Debug.LogError("More than 1 instance of singleton class: " + result.GetComponent<T>().GetType());

                return result;
            }
        }
    }
}
