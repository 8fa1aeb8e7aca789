// Stand-in for Unity's player loop (UnityEngine.Engine is not Unity API): scenes, lifecycle messages and destruction, run by the host.
// Host API:
//   Engine.RegisterScene(string name, Action build)  SceneManager.LoadScene(Async) of that name creates the scene, runs build
//       (new GameObjects go into it; Awake/OnEnable wait until build returns), then awakens what it made.
//   Engine.Prefab(GameObject root) -> root            detaches root as an asset: never awakened or updated; Instantiate clones it.
//       Build prefabs inside a scene builder or before the first scene loads (elsewhere AddComponent awakens at once).
//   Engine.RegisterResource(string path, Object asset) for Resources.Load and Resources.FindObjectsOfTypeAll.
//   Engine.Frame()                                     one frame of 1/60 s; Engine.Run(float seconds) runs frames until Quitting.
// Hooks for other stand-ins:
//   Engine.Quitting                                    true once Application.Quit was called.
//   Engine.Roots()                                     root GameObjects of the loaded scenes (load order, DontDestroyOnLoad last).
//   Engine.Send(GameObject go, string message, object arg = null)  a message to go's enabled behaviours.
//   Engine.SendAll(string message, object arg = null)  a message to every enabled behaviour on active objects.
// Stand-in components keep their serialized state in public or [SerializeField] fields (for auto-properties
// [field: SerializeField]): Instantiate copies only those, as Unity copies only serialized data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal sealed class SceneData
    {
        internal readonly string name;
        internal bool loaded;
        internal SceneData(string n) { name = n; }
    }

    public static class Engine
    {
        internal static readonly List<Object> live = new List<Object>();
        internal static readonly List<GameObject> objs = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<SceneData> scenes = new List<SceneData>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Action> ops = new List<Action>();
        static readonly Dictionary<(Type, string), (MethodInfo m, bool arg)> methods = new Dictionary<(Type, string), (MethodInfo, bool)>();
        static SceneData ddol, building;
        internal static SceneData active;
        internal static int defer;

        internal static SceneData Ddol => ddol ??= new SceneData("DontDestroyOnLoad") { loaded = true };
        internal static SceneData Target => building ?? active;
        public static bool Quitting { get; internal set; }

        public static void RegisterScene(string name, Action build) => builders[name] = build;
        public static void RegisterResource(string path, Object asset) => Resources.reg[path] = asset;

        public static GameObject Prefab(GameObject go)
        {
            if (go.tr.par != null) go.tr.SetParent(null, false);
            go.prefab = true;
            go.sd0 = null;
            Sync(go);
            return go;
        }

        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds * 60); i < n && !Quitting; i++) Frame();
        }

        public static void Frame()
        {
            Time.Advance();
            for (bool more = true; more;)
            {
                more = false;
                foreach (var b in Behaviours())
                    if (!b.started && b.on)
                    {
                        b.started = more = true;
                        if (Call(b, "Start") is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
                    }
            }
            while (Time.ft + Time.fixedDeltaTime <= Time.t + 1e-6)
            {
                Time.ft += Time.fixedDeltaTime;
                Time.fixedStep = true;
                CallAll("FixedUpdate");
                Physics2D.Simulate(Time.fixedDeltaTime);
                Time.fixedStep = false;
            }
            CallAll("Update");
            Coroutine.Resume(false);
            CallAll("LateUpdate");
            Coroutine.Resume(true);
            while (doomed.Count > 0)
            {
                var batch = doomed.ToArray();
                doomed.Clear();
                foreach (var o in batch) Kill(o);
            }
            var pending = ops.ToArray();
            ops.Clear();
            foreach (var op in pending) op();
            live.RemoveAll(o => o.dead);
            objs.RemoveAll(g => g.dead);
        }

        public static IEnumerable<GameObject> Roots() =>
            objs.Where(g => !g.dead && g.tr.par == null && g.sd0 != null && !g.prefab)
                .OrderBy(g => g.sd0 == ddol ? int.MaxValue : scenes.IndexOf(g.sd0)).ToArray();

        public static void Send(GameObject go, string message, object arg = null)
        {
            foreach (var b in go.comps.OfType<Behaviour>().ToArray()) if (b.on) Call(b, message, arg);
        }

        public static void SendAll(string message, object arg = null)
        {
            foreach (var b in Behaviours()) if (b.on) Call(b, message, arg);
        }

        static Behaviour[] Behaviours() => objs.SelectMany(g => g.comps).OfType<Behaviour>().ToArray();

        static void CallAll(string message)
        {
            foreach (var b in Behaviours()) if (b.on && b.started) Call(b, message);
        }

        // A message method: the most derived declaration of that name, any access, with no or one parameter.
        internal static object Call(object target, string message, object arg = null)
        {
            var key = (target.GetType(), message);
            if (!methods.TryGetValue(key, out var e))
            {
                MethodInfo m = null;
                for (var t = key.Item1; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1 && !x.ContainsGenericParameters);
                methods[key] = e = (m, m != null && m.GetParameters().Length == 1);
            }
            if (e.m == null) return null;
            try { return e.m.Invoke(target, e.arg ? new[] { arg } : null); }
            catch (TargetInvocationException x) { Debug.LogException(x.InnerException); return null; }
        }

        // Brings components in line with their object's state: Awake once active, OnEnable/OnDisable as it changes.
        internal static void Sync(GameObject g)
        {
            if (defer > 0) return;
            foreach (var c in g.comps.ToArray()) SyncComp(c);
            foreach (var k in g.tr.kids.ToArray()) Sync(k.go);
        }

        internal static void SyncComp(Component c)
        {
            if (defer > 0 || c.dead) return;
            var g = c.go;
            if (!c.awoken && g.activeInHierarchy)
            {
                c.awoken = true;
                if (c is Behaviour) Call(c, "Awake");
            }
            if (!(c is Behaviour b)) return;
            bool want = b.awoken && b.en && g.activeInHierarchy;
            if (want != b.on)
            {
                b.on = want;
                Call(b, want ? "OnEnable" : "OnDisable");
            }
            if (!g.activeInHierarchy) Coroutine.StopWhere(co => co.owner == b);
        }

        internal static void EndDefer(GameObject root = null)
        {
            if (--defer > 0) return;
            if (root != null) Sync(root);
            else foreach (var g in objs.ToArray()) if (g.tr.par == null && !g.dead) Sync(g);
        }

        static void Kill(Object o)
        {
            if (o.dead) return;
            if (o is GameObject g)
            {
                var tree = g.GetComponentsInChildren<Transform>(true).Select(t => t.go).ToArray();
                foreach (var x in tree) x.gone = true;
                Sync(g);
                foreach (var x in tree)
                    foreach (var c in x.comps.ToArray()) if (c.awoken && c is Behaviour) Call(c, "OnDestroy");
                foreach (var x in tree) { x.dead = true; x.comps.ForEach(c => c.dead = true); }
                g.tr.par?.kids.Remove(g.tr);
            }
            else if (o is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (o is Component c)
            {
                if (c is Behaviour b && b.on) { b.on = false; Call(b, "OnDisable"); }
                Coroutine.StopWhere(co => co.owner == c);
                if (c.awoken && c is Behaviour) Call(c, "OnDestroy");
                c.dead = true;
                c.go.comps.Remove(c);
            }
            else o.dead = true;
        }

        internal static AsyncOperation Load(string name, LoadSceneMode mode, bool async)
        {
            if (!builders.TryGetValue(name, out var build))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            var sd = new SceneData(name);
            scenes.Add(sd);
            var op = new AsyncOperation();
            void Run()
            {
                if (mode == LoadSceneMode.Single) foreach (var s in scenes.ToArray()) if (s != sd) Unload(s);
                if (active == null) // objects made before any scene join the first one
                    foreach (var g in objs) if (g.tr.par == null && g.sd0 == null && !g.prefab) g.sd0 = sd;
                building = sd;
                defer++;
                try { build(); }
                finally { building = null; }
                sd.loaded = true;
                if (active == null || mode == LoadSceneMode.Single) active = sd;
                if (mode == LoadSceneMode.Single) Time.level = Time.t;
                EndDefer();
                op.isDone = true;
                SceneManager.Loaded(sd, mode);
                Coroutine.Resume(op);
            }
            if (async) ops.Add(Run); else Run();
            return op;
        }

        internal static AsyncOperation UnloadAsync(SceneData sd)
        {
            if (sd == null || !sd.loaded) throw new ArgumentException("Scene to unload is invalid");
            var op = new AsyncOperation();
            ops.Add(() => { Unload(sd); op.isDone = true; Coroutine.Resume(op); });
            return op;
        }

        static void Unload(SceneData sd)
        {
            foreach (var g in objs.ToArray()) if (g.tr.par == null && g.sd0 == sd) Kill(g);
            scenes.Remove(sd);
            sd.loaded = false;
            if (active == sd) active = scenes.FirstOrDefault(s => s.loaded);
        }
    }
}
