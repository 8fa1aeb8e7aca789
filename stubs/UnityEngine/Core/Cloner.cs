// Stand-in for Unity's serialization as Instantiate uses it: which fields are serialized, and deep copies with references remapped into the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();
        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        // Public or [SerializeField] instance fields of serializable types, not readonly or [NonSerialized]; base classes first.
        internal static FieldInfo[] Fields(Type type)
        {
            if (fields.TryGetValue(type, out var f)) return f;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                list.InsertRange(0, t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => !x.IsInitOnly && !x.IsDefined(typeof(NonSerializedAttribute)) && (x.IsPublic || x.IsDefined(typeof(SerializeField))) && Serializable(x.FieldType))
                    .OrderBy(x => x.MetadataToken));
            return fields[type] = list.ToArray();
        }

        internal static Type Element(Type t) =>
            t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        internal static bool Serializable(Type t, bool inList = false)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            var e = Element(t);
            if (e != null) return !inList && (!t.IsArray || t.GetArrayRank() == 1) && Serializable(e, true);
            if (t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t) || t.Namespace?.StartsWith("System") == true) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) || t.IsValueType && t.Namespace?.StartsWith("UnityEngine") == true;
        }

        internal static Object Instantiate(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            Engine.defer++;
            try
            {
                var src = original as GameObject ?? (original as Component)?.go;
                if (src == null)
                {
                    var so = (Object)Activator.CreateInstance(original.GetType(), true);
                    map[original] = so;
                    Copy(original, so, map);
                    so.nm = original.nm + "(Clone)";
                    Engine.defer--;
                    if (so is ScriptableObject) { Engine.Call(so, "Awake"); Engine.Call(so, "OnEnable"); }
                    return so;
                }
                var root = Tree(src, map);
                root.nm = src.nm + "(Clone)";
                var t = root.tr;
                // With a parent, the clone keeps the original's local position and rotation under
                // it, even when a position and rotation were given; Unity's overload taking both
                // places the clone at that world pose.
                if (parent != null) t.SetParent(parent, false);
                else if (placed) (t.lp, t.lr) = (position, rotation);
                else (t.lp, t.lr) = (src.tr.position, src.tr.rotation);
                foreach (var (from, to) in map.ToArray()) Copy(from, to, map);
                var result = map[original];
                Engine.EndDefer(root);
                return result;
            }
            catch { Engine.defer--; throw; }
        }

        // New objects and components (constructors and field initialisers run); fields are copied once all exist.
        static GameObject Tree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.nm) { tag = src.tag, act = src.act };
            map[src] = g;
            if (src.tr is RectTransform) g.tr.Become(new RectTransform());
            (g.tr.lp, g.tr.lr, g.tr.ls) = (src.tr.lp, src.tr.lr, src.tr.ls);
            map[src.tr] = g.tr;
            foreach (var c in src.comps.Where(c => !(c is Transform)))
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                if (c is Behaviour b) ((Behaviour)n).en = b.en;
                g.Attach(n);
                map[c] = n;
            }
            foreach (var k in src.tr.kids)
            {
                var kt = Tree(k.go, map).tr;
                kt.par = g.tr;
                g.tr.kids.Add(kt);
            }
            return g;
        }

        static void Copy(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (var f in Fields(from.GetType())) f.SetValue(to, Value(f.GetValue(from), map));
        }

        static object Value(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                // A null field stays null in the clone, whereas Unity's serializer gives a null
                // field of a custom serializable class a new default instance.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var c) ? c : o;
                case string _: return v;
            }
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum) return v;
            if (v is Array a)
            {
                var r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(Value(a.GetValue(i), map), i);
                return r;
            }
            if (v is IList l)
            {
                var r = (IList)Activator.CreateInstance(t);
                foreach (var x in l) r.Add(Value(x, map));
                return r;
            }
            // Nested class values are copied to any depth here; Unity's serializer stops at a
            // depth of 10.
            var copy = t.IsValueType ? memberwise.Invoke(v, null) : Activator.CreateInstance(t, true);
            Copy(v, copy, map);
            return copy;
        }
    }
}
