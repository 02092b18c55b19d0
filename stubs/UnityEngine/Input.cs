// Stand-in for the Unity engine: Input. The host says which buttons and keys are pressed for one
// frame (Engine.Press) or held (Engine.Hold), and sets the axes (Engine.SetAxis);
// Input answers from that. Names compare without case; "Fire1", "Fire2", "Fire3", "Cancel",
// "Submit" and "Jump" go with the mouse buttons and keys that Unity binds to them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Space, F, Q, R, RightArrow, LeftArrow }

    public static class Input
    {
        static readonly HashSet<string> queued = new HashSet<string>(), holding = new HashSet<string>();
        static HashSet<string> current = new HashSet<string>(), previous = new HashSet<string>();
        static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly string[][] aliases =
        {
            new[] { "fire1", "mouse 0", "left ctrl" }, new[] { "fire2", "mouse 1", "left alt" }, new[] { "fire3", "mouse 2" },
            new[] { "cancel", "escape" }, new[] { "submit", "return", "enter" }, new[] { "jump", "space" },
        };

        public static Vector3 mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);

        internal static string KeyName(KeyCode key)
        {
            string n = key.ToString();
            return n.EndsWith("Arrow") ? n.Substring(0, n.Length - 5).ToLowerInvariant() : n.ToLowerInvariant();
        }

        static IEnumerable<string> Names(string name)
        {
            string n = name.ToLowerInvariant();
            string[] group = aliases.FirstOrDefault(g => g.Contains(n));
            return group ?? new[] { n };
        }

        internal static void Press(string name) { foreach (string n in Names(name)) queued.Add(n); }
        internal static void Hold(string name) { foreach (string n in Names(name)) holding.Add(n); }
        internal static void SetAxis(string name, float value) { axes[name.ToLowerInvariant()] = value; }

        internal static void Clear()
        {
            queued.Clear(); holding.Clear(); current.Clear(); previous.Clear(); down.Clear(); up.Clear(); axes.Clear();
            mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }

        internal static void BeginFrame()
        {
            current = new HashSet<string>(queued.Concat(holding));
            down.Clear(); up.Clear();
            foreach (string n in current) if (!previous.Contains(n) || queued.Contains(n)) down.Add(n);
            foreach (string n in previous) if (!current.Contains(n)) up.Add(n);
        }

        internal static void EndFrame()
        {
            previous = current;
            queued.Clear();
        }

        static bool Is(HashSet<string> set, string name) { return name != null && set.Contains(name.ToLowerInvariant()); }

        public static bool GetButton(string buttonName) { return Is(current, buttonName); }
        public static bool GetButtonDown(string buttonName) { return Is(down, buttonName); }
        public static bool GetKey(string name) { return Is(current, name); }
        public static bool GetKeyDown(string name) { return Is(down, name); }
        public static bool GetKeyDown(KeyCode key) { return Is(down, KeyName(key)); }
        public static bool GetMouseButtonDown(int button) { return Is(down, "mouse " + button); }
        public static bool GetMouseButtonUp(int button) { return Is(up, "mouse " + button); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName.ToLowerInvariant(), out float v) ? v : 0f; }
    }

    public static partial class Engine
    {
        /// <summary>The button or key is pressed in the next frame and let go after it.</summary>
        public static void Press(string name) { Input.Press(name); }
        public static void Press(KeyCode key) { Input.Press(Input.KeyName(key)); }
        /// <summary>The button or key is held from the next frame on.</summary>
        public static void Hold(string name) { Input.Hold(name); }
        /// <summary>The axis keeps this value until it is set again.</summary>
        public static void SetAxis(string name, float value) { Input.SetAxis(name, value); }
    }
}
