// Stand-in for the Unity engine (UnityEngine): Input, read from what the host sets on Engine
// (mousePosition, mouseButton, keys, touches). "Down"/"Up" are true only in the frame the state changed.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; }
        public Vector2 position { get; set; }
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

        /// <summary>
        /// Only the left button (0) ever reads as pressed in this stub; Unity also reports the
        /// right (1) and middle (2) buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseNow;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseNow && !mouseBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseNow && mouseBefore;

        public static bool GetKey(KeyCode key) => keysNow.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysNow.Contains(key) && !keysBefore.Contains(key);

        public static int touchCount => Engine.touches.Count;
        public static Touch[] touches => Engine.touches.ToArray();
        public static Touch GetTouch(int index) => Engine.touches[index];
    }
}
