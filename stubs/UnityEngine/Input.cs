// Stands in for the Unity engine's input as a phone gives it; the host sets each frame's input
// through EngineHost, and it lasts that one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None, Escape, Home, Menu, Mouse0, Mouse1 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly List<Touch> s_touches = new List<Touch>();
        internal static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
        internal static Vector3 s_mousePosition;
        internal static Vector3 s_acceleration = new Vector3(0f, 0f, -1f);

        public static int touchCount { get { return s_touches.Count; } }

        public static Touch GetTouch(int index) { return s_touches[index]; }

        public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }

        public static Vector3 mousePosition { get { return s_mousePosition; } }

        // (0, 0, -1) for a phone lying at rest.
        public static Vector3 acceleration { get { return s_acceleration; } }

        internal static void EndFrame()
        {
            s_touches.Clear();
            s_keysDown.Clear();
            s_acceleration = new Vector3(0f, 0f, -1f);
        }
    }
}
