// Stand-in for the Unity engine (UnityEngine): Input, read from what the host sets on Engine
// (mousePosition, mouseButton, keys, touches). "Down"/"Up" are true only in the frame the state changed.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public sealed class Input
    {
        static bool mouseNow, mouseBefore;
        static HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysBefore = new HashSet<KeyCode>();

        internal static void NewFrame()
        {
            mouseBefore = mouseNow;
            mouseNow = Engine.mouseButton;
            keysBefore = keysNow;
            keysNow = new HashSet<KeyCode>(Engine.keys);
        }

        internal static void Clear()
        {
            mouseNow = mouseBefore = false;
            keysNow = new HashSet<KeyCode>();
            keysBefore = new HashSet<KeyCode>();
        }

        public static Vector3 mousePosition => Engine.mousePosition;

        public static bool GetMouseButton(int button) => button == 0 && mouseNow;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseNow && !mouseBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseNow && mouseBefore;

        public static bool GetKey(KeyCode key) => keysNow.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysNow.Contains(key) && !keysBefore.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !keysNow.Contains(key) && keysBefore.Contains(key);

        public static int touchCount => Engine.touches.Count;
        public static Touch[] touches => Engine.touches.ToArray();
        public static Touch GetTouch(int index) => Engine.touches[index];
    }
}
