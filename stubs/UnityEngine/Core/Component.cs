// Stand-in for UnityEngine's Component, Behaviour, MonoBehaviour (coroutines) and ScriptableObject.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken;

        /// <summary>
        /// gameObject, transform and the members below still work after the component is destroyed,
        /// where Unity throws a MissingReferenceException.
        /// </summary>
        public GameObject gameObject => go;
        public Transform transform => go.tr;
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string t) => go.tag == t;
        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        internal bool en = true, on, started; // on: OnEnable called and not yet OnDisable

        public bool enabled
        {
            get => en;
            set { if (en == value) return; en = value; Engine.SyncComp(this); }
        }

        public bool isActiveAndEnabled => on;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs to the first yield now; fails on an inactive object, as in Unity.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine);
        }

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Engine.Call(this, methodName));

        public void StopCoroutine(Coroutine routine) { if (routine?.owner == this) routine.Stop(); }
        public void StopAllCoroutines() => Coroutine.StopWhere(c => c.owner == this);
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var so = (T)Activator.CreateInstance(typeof(T), true);
            Engine.Call(so, "Awake");
            Engine.Call(so, "OnEnable");
            return so;
        }
    }
}
