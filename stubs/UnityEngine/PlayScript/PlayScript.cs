// Stand-in for the touch screen and display: reads a play script (wait/press/release/tap/key/focus/screen/quit) and drives the engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class PlayScript
    {
        static readonly Dictionary<GameObject, PointerEventData> pressed = new();

        public static void Run(TextReader reader)
        {
            string line;
            while (!Engine.Quitting && (line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                var parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                var arg = parts.Length > 1 ? parts[1].Trim() : "";
                switch (parts[0])
                {
                    case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var s):
                        for (int n = (int)Math.Round(s * 60); n > 0 && !Engine.Quitting; n--) Frame();
                        break;
                    case "press": Press(arg); break;
                    case "release": Release(arg); break;
                    case "tap": if (Press(arg)) Release(arg); break;
                    case "key" when Enum.TryParse<KeyCode>(arg, true, out var key):
                        Input.keysUp.Add(key);
                        Frame();
                        break;
                    case "focus" when bool.TryParse(arg, out var focus):
                        Engine.SendAll("OnApplicationFocus", focus);
                        break;
                    case "screen": Dump(); break;
                    case "quit": return;
                    default: Console.WriteLine("ERROR: bad command: " + line); break;
                }
            }
        }

        static void Frame()
        {
            Engine.Frame();
            Input.EndFrame();
        }

        static bool Press(string name)
        {
            var go = Find(name);
            if (go == null) return false;
            var e = pressed[go] = new PointerEventData();
            Input.mouseDown = true;
            Pointer.Down(go, e);
            return true;
        }

        static void Release(string name)
        {
            var go = Find(name);
            if (go == null) return;
            if (!pressed.Remove(go, out var e)) e = new PointerEventData();
            Pointer.Up(go, e);
            Pointer.Click(go, e);
        }

        // Active objects in hierarchy order, with their paths.
        static IEnumerable<(GameObject go, string path)> Active()
        {
            var stack = new Stack<(Transform, string)>();
            foreach (var r in Engine.Roots().Reverse()) stack.Push((r.transform, r.name));
            while (stack.Count > 0)
            {
                var (t, path) = stack.Pop();
                if (!t.gameObject.activeInHierarchy) continue;
                yield return (t.gameObject, path);
                for (int i = t.childCount - 1; i >= 0; i--) stack.Push((t.GetChild(i), path + "/" + t.GetChild(i).name));
            }
        }

        static GameObject Find(string name)
        {
            foreach (var (go, path) in Active())
                if (go.name == name || path == name || path.EndsWith("/" + name)) return go;
            Console.WriteLine("ERROR: no active object " + name);
            return null;
        }

        static void Dump()
        {
            foreach (var (go, path) in Active())
            {
                var line = path;
                bool shows = false;
                foreach (var g in go.GetComponents<Graphic>())
                {
                    if (!g.isActiveAndEnabled) continue;
                    if (g.ScreenText != null) { line += " \"" + g.ScreenText + "\""; shows = true; }
                    else if (g is Image img) { line += " [image " + (img.sprite != null ? img.sprite.name : "none") + "]"; shows = true; }
                }
                foreach (var b in go.GetComponents<Button>())
                    if (b.isActiveAndEnabled) { line += " [button]"; shows = true; }
                if (shows) Console.WriteLine("  " + line);
            }
        }
    }
}
