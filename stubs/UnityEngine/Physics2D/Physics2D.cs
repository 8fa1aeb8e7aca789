// Stand-in for UnityEngine's 2D physics: bodies under gravity, axis-aligned boxes, trigger/collision messages, resting contact.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        [field: SerializeField] public float gravityScale { get; set; } = 1;
        public Vector2 velocity { get; set; }
        internal Vector2 force;

        public void AddForce(Vector2 force) => this.force += force; // mass 1
    }

    public abstract class Collider2D : Behaviour
    {
        [field: SerializeField] public bool isTrigger { get; set; }
        internal abstract Vector2 Size { get; }

        public Rigidbody2D attachedRigidbody
        {
            get
            {
                for (var t = transform; t != null; t = t.parent)
                    if (t.GetComponent<Rigidbody2D>() is { } rb) return rb;
                return null;
            }
        }

        // World-space box (rotation ignored): centre and half extents.
        internal void Box(out Vector2 c, out Vector2 h)
        {
            var s = transform.Lossy;
            c = transform.position;
            h = new Vector2(Mathf.Abs(Size.x * s.x), Mathf.Abs(Size.y * s.y)) / 2;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        [field: SerializeField] public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2 Size => size;
    }

    // 3D collider: the type only; no 3D physics runs.
    public abstract class Collider : Behaviour { }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.attachedRigidbody is { } rb ? rb.gameObject : collider.gameObject;
    }

    public static class Physics2D
    {
        static readonly Vector2 gravity = new Vector2(0, -9.81f);
        const float Touch = 1e-4f;
        static readonly HashSet<(Collider2D, Collider2D)> contacts = new();

        public static bool Simulate(float step)
        {
            foreach (var rb in Object.FindObjectsOfType<Rigidbody2D>())
            {
                rb.velocity += (gravity * rb.gravityScale + rb.force) * step;
                rb.force = Vector2.zero;
                rb.transform.position += (Vector3)(rb.velocity * step);
            }
            var all = new List<Collider2D>();
            foreach (var c in Object.FindObjectsOfType<Collider2D>())
                if (c.isActiveAndEnabled) all.Add(c);
            foreach (var a in all)
            {
                var rb = a.attachedRigidbody;
                if (rb == null || a.isTrigger) continue;
                foreach (var b in all)
                    if (!b.isTrigger && b.attachedRigidbody != rb) Separate(a, b, rb);
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider2D a = all[i], b = all[j];
                    Rigidbody2D ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb) continue;
                    var o = Overlap(a, b, out _, out _);
                    if (o.x < -Touch || o.y < -Touch) continue;
                    now.Add((a, b));
                    // Only Enter and Exit messages are ever sent; Unity also sends
                    // OnCollisionStay2D and OnTriggerStay2D on each step that a contact lasts.
                    if (!contacts.Contains((a, b)) && !contacts.Contains((b, a))) Notify(a, b, "Enter");
                }
            foreach (var p in contacts)
                if (!now.Contains(p) && !now.Contains((p.Item2, p.Item1))) Notify(p.Item1, p.Item2, "Exit");
            contacts.Clear();
            contacts.UnionWith(now);
            return true;
        }

        // Overlap depth on each axis (negative: gap), and the boxes' centres.
        static Vector2 Overlap(Collider2D a, Collider2D b, out Vector2 ca, out Vector2 cb)
        {
            a.Box(out ca, out var ha);
            b.Box(out cb, out var hb);
            return new Vector2(ha.x + hb.x - Mathf.Abs(ca.x - cb.x), ha.y + hb.y - Mathf.Abs(ca.y - cb.y));
        }

        // Pushes a's body out of b along the shallower axis and stops its motion into b.
        static void Separate(Collider2D a, Collider2D b, Rigidbody2D rb)
        {
            var o = Overlap(a, b, out var ca, out var cb);
            if (o.x <= 0 || o.y <= 0) return;
            var v = rb.velocity;
            Vector3 push;
            if (o.y <= o.x)
            {
                float d = ca.y >= cb.y ? 1 : -1;
                push = new Vector3(0, o.y * d, 0);
                if (v.y * d < 0) v.y = 0;
            }
            else
            {
                float d = ca.x >= cb.x ? 1 : -1;
                push = new Vector3(o.x * d, 0, 0);
                if (v.x * d < 0) v.x = 0;
            }
            // Only the velocity into b is zeroed and the sliding part is kept, so surfaces have no
            // friction here, unlike Unity's default 2D physics material.
            rb.velocity = v;
            rb.transform.position += push;
        }

        static void Notify(Collider2D a, Collider2D b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            Send(a, b, trigger, phase);
            Send(b, a, trigger, phase);
        }

        static void Send(Collider2D self, Collider2D other, bool trigger, string phase)
        {
            object arg = trigger ? other : new Collision2D { collider = other };
            string method = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
            Engine.Send(self.gameObject, method, arg);
            var rb = self.attachedRigidbody;
            if (rb != null && rb.gameObject != self.gameObject) Engine.Send(rb.gameObject, method, arg);
        }
    }
}
