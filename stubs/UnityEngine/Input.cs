// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    // Keys are fed by the host (Host.Press / Release); they change at the start of a frame.
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly List<(KeyCode key, bool press)> queued = new List<(KeyCode, bool)>();

        internal static void Queue(KeyCode key, bool press) => queued.Add((key, press));
        internal static void BeginFrame()
        {
            down.Clear();
            foreach (var (key, press) in queued)
            {
                if (press) { if (held.Add(key)) down.Add(key); }
                else held.Remove(key);
            }
            queued.Clear();
        }
        internal static void Clear() { held.Clear(); down.Clear(); queued.Clear(); }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>
        /// The axes are fixed to these keys here, while Unity reads them from the project's Input
        /// Manager settings.
        /// </summary>
        public static float GetAxisRaw(string axis)
        {
            switch (axis)
            {
                case "Horizontal": return Axis(KeyCode.RightArrow, KeyCode.D) - Axis(KeyCode.LeftArrow, KeyCode.A);
                case "Vertical": return Axis(KeyCode.UpArrow, KeyCode.W) - Axis(KeyCode.DownArrow, KeyCode.S);
                default: throw new System.ArgumentException("Input Axis " + axis + " is not setup.");
            }
        }
        static float Axis(KeyCode a, KeyCode b) => held.Contains(a) || held.Contains(b) ? 1f : 0f;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
    }
}
