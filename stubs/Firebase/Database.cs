// Stand-in for Firebase Realtime Database (Firebase.Database): one in-memory tree per process, tasks complete at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Firebase.Database
{
    public sealed class FirebaseDatabase
    {
        private readonly Dictionary<string, object> root = new Dictionary<string, object>();
        private readonly List<(Query query, EventHandler<ValueChangedEventArgs> handler)> listeners =
            new List<(Query, EventHandler<ValueChangedEventArgs>)>();

        public static FirebaseDatabase DefaultInstance { get; } = new FirebaseDatabase();

        public DatabaseReference RootReference => new DatabaseReference(this, new string[0]);

        public DatabaseReference GetReference(string path) => new DatabaseReference(this, Split(path));

        internal static string[] Split(string path) => path.Split('/', StringSplitOptions.RemoveEmptyEntries);

        // The client is always connected.
        internal object Get(string[] path) => string.Join("/", path) == ".info/connected" ? true : Walk(root, path);

        internal static object Walk(object node, string[] keys)
        {
            foreach (var key in keys)
                if (!(node is Dictionary<string, object> d) || !d.TryGetValue(key, out node)) return null;
            return node;
        }

        internal void Set(string[] path, object value)
        {
            value = Normalize(value);
            var chain = new List<Dictionary<string, object>> { root };
            for (int i = 0; i < path.Length - 1; i++)
            {
                var d = chain[i];
                if (!(d.TryGetValue(path[i], out var next) && next is Dictionary<string, object> child))
                    d[path[i]] = child = new Dictionary<string, object>();
                chain.Add(child);
            }
            if (value == null) chain[^1].Remove(path[^1]);
            else chain[^1][path[^1]] = value;
            // Nodes left without children vanish, as in Firebase.
            for (int i = chain.Count - 1; i > 0 && chain[i].Count == 0; i--) chain[i - 1].Remove(path[i - 1]);
            foreach (var (query, handler) in listeners.ToArray())
            {
                int n = Math.Min(path.Length, query.path.Length);
                // Each write raises every listener whose path lies on, above or below the written
                // path, even when the data it watches has not changed; Firebase raises
                // ValueChanged only when that data changes.
                if (path.Take(n).SequenceEqual(query.path.Take(n))) Raise(query, handler);
            }
        }

        internal void Listen(Query query, EventHandler<ValueChangedEventArgs> handler)
        {
            listeners.Add((query, handler));
            Raise(query, handler);
        }

        internal void Unlisten(Query query, EventHandler<ValueChangedEventArgs> handler) =>
            listeners.RemoveAll(l => l.handler == handler && l.query.Same(query));

        private static void Raise(Query query, EventHandler<ValueChangedEventArgs> handler) =>
            handler(query, new ValueChangedEventArgs(query.Snapshot()));

        // Stores what Firebase would: whole numbers as long, other numbers as double, maps as trees.
        private static object Normalize(object value)
        {
            switch (value)
            {
                case null: case string _: case bool _: return value;
                case int _: case long _: return Convert.ToInt64(value);
                case float _: case double _:
                    double d = Convert.ToDouble(value);
                    return d == Math.Floor(d) && Math.Abs(d) < 9e15 ? (object)(long)d : d;
                case IDictionary map:
                    var tree = new Dictionary<string, object>();
                    foreach (DictionaryEntry e in map)
                        if (Normalize(e.Value) is object v && !(v is Dictionary<string, object> { Count: 0 })) tree[e.Key.ToString()] = v;
                    return tree.Count == 0 ? null : tree;
                // Any other type, lists and arrays included, is stored here as its ToString text;
                // Firebase stores a List<object> as a node keyed by index and gives it back as a
                // list.
                default: return value.ToString();
            }
        }
    }

    public class Query
    {
        internal readonly FirebaseDatabase db;
        internal readonly string[] path;
        internal readonly string orderBy;
        internal readonly int last;

        internal Query(FirebaseDatabase db, string[] path, string orderBy = null, int last = 0)
        {
            this.db = db;
            this.path = path;
            this.orderBy = orderBy;
            this.last = last;
        }

        public event EventHandler<ValueChangedEventArgs> ValueChanged
        {
            add => db.Listen(this, value);
            remove => db.Unlisten(this, value);
        }

        public Task<DataSnapshot> GetValueAsync() => Task.FromResult(Snapshot());

        public Query OrderByChild(string path) => new Query(db, this.path, path, last);

        public Query LimitToLast(int limit) => new Query(db, path, orderBy, limit);

        internal bool Same(Query q) => path.SequenceEqual(q.path) && orderBy == q.orderBy && last == q.last;

        // Children ordered by key, or by the value at a child path (missing first, then false, true, numbers,
        // strings, maps; ties by key); then limited.
        internal DataSnapshot Snapshot()
        {
            var value = db.Get(path);
            string key = path.Length == 0 ? null : path[^1];
            if (!(value is Dictionary<string, object> map)) return new DataSnapshot(key, value, null);
            var children = DataSnapshot.Sorted(map).ToList();
            if (orderBy != null)
                children = children.OrderBy(c => Rank(c.Child(orderBy).Value)).ThenBy(c => Sortable(c.Child(orderBy).Value))
                    .ThenBy(c => c.Key, StringComparer.Ordinal).ToList();
            if (last > 0) children = children.Skip(Math.Max(0, children.Count - last)).ToList();
            return new DataSnapshot(key, children.Count == 0 ? null : children.ToDictionary(c => c.Key, c => c.raw), children);
        }

        private static int Rank(object v) => v switch { null => 0, false => 1, true => 2, long _ => 3, double _ => 3, string _ => 4, _ => 5 };

        private static IComparable Sortable(object v) => v switch { long l => (double)l, double d => d, string s => s, _ => 0.0 };
    }

    public sealed class DatabaseReference : Query
    {
        internal DatabaseReference(FirebaseDatabase db, string[] path) : base(db, path)
        {
        }

        public DatabaseReference Parent => path.Length == 0 ? null : new DatabaseReference(db, path[..^1]);

        public DatabaseReference Child(string pathString) =>
            new DatabaseReference(db, path.Concat(FirebaseDatabase.Split(pathString)).ToArray());

        public Task SetValueAsync(object value)
        {
            db.Set(path, value);
            return Task.CompletedTask;
        }

        public Task RemoveValueAsync() => SetValueAsync(null);
    }

    public sealed class DataSnapshot
    {
        private readonly List<DataSnapshot> children;
        internal readonly object raw;

        internal DataSnapshot(string key, object value, List<DataSnapshot> children)
        {
            Key = key;
            raw = value;
            this.children = children;
        }

        public string Key { get; }

        // Maps come out as fresh Dictionary<string, object> copies.
        public object Value => Copy(raw);

        public IEnumerable<DataSnapshot> Children => children ?? (raw is Dictionary<string, object> map ? Sorted(map) : Enumerable.Empty<DataSnapshot>());

        /// <summary>
        /// Keys sort in ordinal string order here, so "10" comes before "9"; Firebase puts keys
        /// that parse as 32-bit integers first, in numeric order, and then the other keys.
        /// </summary>
        internal static IEnumerable<DataSnapshot> Sorted(Dictionary<string, object> map) =>
            map.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => new DataSnapshot(kv.Key, kv.Value, null));

        public DataSnapshot Child(string path)
        {
            var keys = FirebaseDatabase.Split(path);
            return new DataSnapshot(keys.LastOrDefault(), FirebaseDatabase.Walk(raw, keys), null);
        }

        private static object Copy(object v) =>
            v is Dictionary<string, object> d ? d.ToDictionary(kv => kv.Key, kv => Copy(kv.Value)) : v;
    }

    public sealed class ValueChangedEventArgs : EventArgs
    {
        internal ValueChangedEventArgs(DataSnapshot snapshot)
        {
            Snapshot = snapshot;
        }

        public DataSnapshot Snapshot { get; }
    }
}
