// Stand-in for UnityEngine's Input: key and mouse-button state that the play script sets for one frame; the mouse position.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysUp = new();
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        // Called after each frame the play script runs.
        internal static void EndFrame()
        {
            keysUp.Clear();
            mouseDown = false;
        }
    }
}
