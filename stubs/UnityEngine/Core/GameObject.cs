// Stand-in for UnityEngine.GameObject: components, active state, tag, transform and scene membership.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal Transform tr;
        internal bool act = true, prefab, gone;
        internal SceneData sd0; // own scene of a root object; children follow their root

        public GameObject(string name)
        {
            nm = name;
            sd0 = Engine.Target;
            Engine.objs.Add(this);
            Attach(new Transform());
        }

        internal SceneData Sd => tr.par == null ? sd0 : tr.Root.go.sd0;
        internal void Attach(Component c)
        {
            c.go = this;
            if (c is Transform t) { tr = t; comps.Insert(0, t); } else comps.Add(c);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
        /// the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => act;
        public bool activeInHierarchy => act && !gone && (tr.par == null ? sd0 != null && !prefab : tr.par.go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (act == value) return;
            act = value;
            Engine.Sync(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Components named by [RequireComponent] are added first when missing (abstract ones cannot be).
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) return tr as RectTransform ?? tr.Become(new RectTransform());
            foreach (var rc in type.GetCustomAttributes<RequireComponent>(true))
                foreach (var rt in rc.types)
                    if (rt != null && !rt.IsAbstract && GetComponent(rt) == null) AddComponent(rt);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            Engine.SyncComp(c);
            return c;
        }

        public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        // Self, then parents; only active objects, as Unity before includeInactive.
        public T GetComponentInParent<T>()
        {
            for (var t = tr; t != null; t = t.par)
                if (t.go.activeInHierarchy && t.go.comps.OfType<T>().FirstOrDefault() is T c) return c;
            return default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            void Walk(GameObject g)
            {
                if (!includeInactive && !g.activeInHierarchy) return;
                list.AddRange(g.comps.OfType<T>());
                foreach (var k in g.tr.kids) Walk(k.go);
            }
            Walk(this);
            return list.ToArray();
        }
    }
}
