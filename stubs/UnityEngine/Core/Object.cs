// Stand-in for UnityEngine.Object: names, Unity's null semantics for destroyed objects, Instantiate, Destroy and object queries.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal string nm = "";
        internal bool dead, dying, unloaded;
        static int ids;
        readonly int id = --ids;

        public Object() { Engine.live.Add(this); }

        public string name
        {
            get => this is Component c ? c.go.nm : nm;
            set { if (this is Component c) c.go.nm = value; else nm = value; }
        }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.dead;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object x ? this == x : o == null && dead;
        public override int GetHashCode() => id;
        public override string ToString() => $"{name} ({GetType().FullName})";

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Instantiate(original, null, false, default, default);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Instantiate(original, parent, false, default, default);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)Cloner.Instantiate(original, null, true, position, rotation);

        // Takes effect at the end of the frame (OnDisable, OnDestroy); a GameObject takes its children with it.
        public static void Destroy(Object obj)
        {
            if (IsNull(obj) || obj.dying) return;
            obj.dying = true;
            Engine.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.go;
            if (go == null) return;
            if (go.tr.par != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            go.sd0 = Engine.Ddol;
        }

        // Active scene objects only (not prefabs, assets or inactive objects), as Unity's FindObjectsOfType.
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.live.OfType<T>().Where(o => !o.dead && (o is GameObject g ? g.activeInHierarchy : o is Component c && c.go.activeInHierarchy)).ToArray();
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
    }
}
