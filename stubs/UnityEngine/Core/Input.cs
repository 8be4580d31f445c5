// Stand-in for UnityEngine (Input, Touch): input state that the start (or a test) sets between frames.
//
// Setters (ours, not Unity's), taking effect at the next EngineHost.RunFrame:
//   Input.SetKey(KeyCode key, bool down)              press / release a key (mouse buttons are KeyCode.Mouse0..6)
//   Input.PressKey(KeyCode key)                       down and up within the next frame (GetKeyDown and GetKeyUp true)
//   Input.SetMouse(Vector3 position, bool button0)    mouse position and the left button
//   Input.SetMousePosition(Vector3 position)
//   Input.ClearTouches()                             (no touches are fed: touchCount stays 0)
// Edge states (GetKeyDown/Up, GetMouseButtonDown/Up) hold for exactly one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public float maximumPossiblePressure { get; set; }
        public TouchType type { get; set; }
        public float radius { get; set; }
    }

    public sealed class Input
    {
        static readonly object s_Lock = new object();
        static readonly List<KeyValuePair<KeyCode, bool>> s_Events = new List<KeyValuePair<KeyCode, bool>>();
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static readonly Touch[] s_Touches = new Touch[0];
        static Vector3 s_PendingMouse, s_Mouse;

        // ---- Setters (the start, tests) ----

        public static void SetKey(KeyCode key, bool down)
        {
            lock (s_Lock) s_Events.Add(new KeyValuePair<KeyCode, bool>(key, down));
        }

        public static void PressKey(KeyCode key)
        {
            SetKey(key, true);
            SetKey(key, false);
        }

        public static void SetMousePosition(Vector3 position)
        {
            lock (s_Lock) s_PendingMouse = position;
        }

        public static void SetMouse(Vector3 position, bool button0)
        {
            SetMousePosition(position);
            bool held;
            lock (s_Lock) held = PendingHeld(KeyCode.Mouse0);
            if (held != button0) SetKey(KeyCode.Mouse0, button0);
        }

        static bool PendingHeld(KeyCode k)
        {
            bool held = s_Held.Contains(k);
            foreach (KeyValuePair<KeyCode, bool> e in s_Events)
                if (e.Key == k) held = e.Value;
            return held;
        }

        public static void ClearTouches()
        {
        }

        // ---- Frame ----

        internal static void BeginFrame()
        {
            lock (s_Lock)
            {
                s_Down.Clear();
                s_Up.Clear();
                foreach (KeyValuePair<KeyCode, bool> e in s_Events)
                {
                    if (e.Value && !s_Held.Contains(e.Key)) { s_Held.Add(e.Key); s_Down.Add(e.Key); }
                    else if (!e.Value && s_Held.Contains(e.Key)) { s_Held.Remove(e.Key); s_Up.Add(e.Key); }
                }
                s_Events.Clear();
                s_Mouse = s_PendingMouse;
            }
        }

        internal static void ResetState()
        {
            lock (s_Lock)
            {
                s_Events.Clear();
                s_Held.Clear();
                s_Down.Clear();
                s_Up.Clear();
                s_PendingMouse = s_Mouse = Vector3.zero;
            }
        }

        // ---- Unity's API ----

        public static bool GetKey(KeyCode key) { lock (s_Lock) return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { lock (s_Lock) return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { lock (s_Lock) return s_Up.Contains(key); }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        /// <summary>
        /// Returns 0 for every axis name in this stub, unlike Unity, which reads the axis set up in
        /// the Input Manager and throws an ArgumentException for a name that is not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) { return 0f; }

        public static Vector3 mousePosition { get { lock (s_Lock) return s_Mouse; } }
        /// <summary>
        /// Always (0, 0) here, because the y value comes from the GetAxisRaw stub above, whereas
        /// Unity reports how far the mouse wheel moved this frame.
        /// </summary>
        public static Vector2 mouseScrollDelta { get { return new Vector2(0f, GetAxisRaw("Mouse ScrollWheel")); } }
        /// <summary>
        /// Always an empty string in this stub, unlike Unity, which gives the characters typed
        /// during the current frame.
        /// </summary>
        public static string inputString { get { return ""; } }

        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= s_Touches.Length) throw new ArgumentException("Index out of bounds.");
            return s_Touches[index];
        }

        public static bool multiTouchEnabled { get; set; }
        /// <summary>
        /// Fixed at false here, whereas Unity reports whether the current device supports touch
        /// pressure.
        /// </summary>
        public static bool touchPressureSupported { get { return false; } }
    }
}
