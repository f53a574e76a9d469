// Stand-in for the Unity engine: Input, Touch, TouchPhase and KeyCode. No input device: nothing is pressed or touched,
// but a caller may press a key (PressKey: the device's back key is Escape), down in the next frame.
using System;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        RightControl = 305,
        LeftControl = 306
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static readonly Touch[] noTouches_ = new Touch[0];

        public static int touchCount { get { return 0; } }

        public static Touch[] touches { get { return noTouches_; } }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentOutOfRangeException("index", "no touch " + index + ": there are no touches");
        }

        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }

        // The key a caller pressed, and the frame it is down in.
        private static KeyCode pressedKey_;
        private static int pressedFrame_ = -1;

        // A press of the key, down in the next frame.
        public static void PressKey(KeyCode key)
        {
            pressedKey_ = key;
            pressedFrame_ = Time.frameCount + 1;
        }

        public static bool GetKey(KeyCode key) { return GetKeyDown(key); }
        public static bool GetKeyDown(KeyCode key) { return key == pressedKey_ && Time.frameCount == pressedFrame_; }
        public static bool GetKeyUp(KeyCode key) { return false; }
    }
}
