// Part of the stand-in engine: Input, which delivers only what the host hands it (keys, mouse, touches).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Escape = 27, Space = 32, Hash = 35,         Alpha0 = 48, Equals = 61, At = 64,         A = 97, E = 101, T = 116, W = 119,
        X = 120, Y = 121, Z = 122, Delete = 127,
        Keypad0 = 256, KeypadMinus = 269, KeypadPlus = 270,         UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, End = 279,         F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291,
        F11 = 292, F12 = 293,         Mouse0 = 323    }

    public enum TouchPhase { Began = 0}

    public struct Touch
    {
        public Vector2 position { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>
    /// Input as the host hands it. Before a frame the host calls PressKey/ReleaseKey,
    /// SetMouseButton, SetMousePosition or SetTouches; the "Down"/"Up" edges last for the next frame
    /// only (EngineLoop clears them at the end of each Step).
    /// </summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static Touch[] s_Touches = new Touch[0];
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; private set; }
        public static string inputString { get; private set; } = "";

        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static int touchCount { get { return s_Touches.Length; } }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_Up.Contains(key); }
        /// <summary>
        /// A null, empty or unrecognised name maps to KeyCode.None here, so the call simply returns
        /// false; Unity instead throws an ArgumentException for a key name it does not know.
        /// </summary>
        public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }

        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

        static KeyCode KeyFromName(string name)
        {
            if (string.IsNullOrEmpty(name)) return KeyCode.None;
            if (name.Length == 1)
            {
                char c = char.ToLowerInvariant(name[0]);
                if (c >= '0' && c <= '9') return KeyCode.Alpha0 + (c - '0');
                if (c >= 'a' && c <= 'z') return KeyCode.A + (c - 'a');
                if (c == ' ') return KeyCode.Space;
            }
            if (name.StartsWith("[") && name.EndsWith("]") && name.Length == 3 && char.IsDigit(name[1]))
                return KeyCode.Keypad0 + (name[1] - '0');
            if (name.StartsWith("f") && int.TryParse(name.Substring(1), out int fn) && fn >= 1 && fn <= 15)
                return KeyCode.F1 + (fn - 1);
            switch (name.ToLowerInvariant())
            {
                case "escape": return KeyCode.Escape;
                case "return": case "enter": return KeyCode.Return;
                case "space": return KeyCode.Space;
                case "backspace": return KeyCode.Backspace;
                case "tab": return KeyCode.Tab;
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
            }
            return Enum.TryParse(name, true, out KeyCode k) ? k : KeyCode.None;
        }

        // ---- the host's side ----

        /// <summary>Presses a key: GetKeyDown is true for the next frame, GetKey until ReleaseKey.</summary>
        public static void PressKey(KeyCode key)
        {
            if (s_Held.Add(key)) s_Down.Add(key);
        }

        /// <summary>Releases a key: GetKeyUp is true for the next frame.</summary>
        public static void ReleaseKey(KeyCode key)
        {
            if (s_Held.Remove(key)) s_Up.Add(key);
        }

        public static void SetMouseButton(int button, bool pressed)
        {
            if (pressed) PressKey(KeyCode.Mouse0 + button); else ReleaseKey(KeyCode.Mouse0 + button);
        }

        public static void SetMousePosition(Vector3 position) { mousePosition = position; }

        /// <summary>The touches the next frames see (until changed).</summary>
        public static void SetTouches(params Touch[] list) { s_Touches = list ?? new Touch[0]; }

        /// <summary>Text typed during the next frame.</summary>
        public static void SetInputString(string text) { inputString = text ?? ""; }

        internal static void EndFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
            inputString = "";
        }

        internal static void ResetAll()
        {
            s_Held.Clear();
            s_Down.Clear();
            s_Up.Clear();
            s_Touches = new Touch[0];
            s_Axes.Clear();
            mousePosition = Vector3.zero;
            inputString = "";
        }
    }
}
