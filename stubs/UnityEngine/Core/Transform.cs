// Stand-in for UnityEngine's Transform and RectTransform: the hierarchy and local/world pose (translate, rotate, scale per level).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform par;
        internal readonly List<Transform> kids = new List<Transform>();
        internal Vector3 lp, ls = Vector3.one;
        internal Quaternion lr = Quaternion.identity;

        internal Transform Root => par == null ? this : par.Root;

        public Transform parent => par;
        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 wp = position, sc = Lossy;
            Quaternion wr = rotation;
            if (par != null) go.sd0 = go.Sd;
            par?.kids.Remove(this);
            par = p;
            p?.kids.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                var ps = p?.Lossy ?? Vector3.one;
                ls = new Vector3(sc.x / ps.x, sc.y / ps.y, sc.z / ps.z);
            }
            Engine.Sync(go);
        }

        internal Vector3 Lossy => par == null ? ls : Vector3.Scale(par.Lossy, ls);
        Vector3 Local(Vector3 v) => lp + lr * Vector3.Scale(ls, v);
        Vector3 World(Vector3 v) => par == null ? Local(v) : par.World(Local(v));
        Vector3 InvWorld(Vector3 w)
        {
            var v = Quaternion.Inverse(lr) * ((par == null ? w : par.InvWorld(w)) - lp);
            return new Vector3(v.x / ls.x, v.y / ls.y, v.z / ls.z);
        }

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Quaternion localRotation { get => lr; set => lr = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Vector3 position { get => par == null ? lp : par.World(lp); set => lp = par == null ? value : par.InvWorld(value); }
        public Quaternion rotation { get => par == null ? lr : par.rotation * lr; set => lr = par == null ? value : Quaternion.Inverse(par.rotation) * value; }

        public void Rotate(Vector3 eulers) => lr = lr * Quaternion.Euler(eulers);

        public int childCount => kids.Count;
        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException, while Unity throws
        /// its own exception.
        /// </summary>
        public Transform GetChild(int index) => kids[index];

        public void SetSiblingIndex(int index)
        {
            var list = par?.kids;
            // A root object keeps its place in this stub, while Unity reorders it among the
            // scene's root objects.
            if (list == null) return;
            list.Remove(this);
            list.Insert(System.Math.Clamp(index, 0, list.Count), this);
        }

        // AddComponent<RectTransform>() replaces the plain Transform, keeping pose and hierarchy.
        internal Transform Become(Transform t)
        {
            (t.par, t.lp, t.lr, t.ls) = (par, lp, lr, ls);
            if (par != null) par.kids[par.kids.IndexOf(this)] = t;
            foreach (var k in kids) { k.par = t; t.kids.Add(k); }
            go.comps.Remove(this);
            go.Attach(t);
            dead = true;
            return t;
        }
    }

    /// <summary>
    /// This type has no members of its own, while Unity's RectTransform adds anchors, pivot,
    /// sizeDelta and the rect.
    /// </summary>
    public sealed class RectTransform : Transform { }
}
