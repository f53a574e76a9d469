// Stand-in for the Unity engine: Input, Touch, TouchPhase and KeyCode. No input device: nothing is pressed or touched,
// but a caller may play a tap (PlayTap): the left mouse button (as a touch reads on a device) goes down at a screen
// position in the next frame and up in the frame after; and a caller may press a key (PressKey: the device's back key
// is Escape), down in the next frame.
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
        // The frames of the taps played: each tap is a press frame then a release frame.
        private static readonly System.Collections.Generic.Queue<Vector3> taps_ = new System.Collections.Generic.Queue<Vector3>();
        private static Vector3 position_;
        private static bool down_;
        private static bool up_;

        public static int touchCount { get { return 0; } }

        public static Touch[] touches { get { return noTouches_; } }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentOutOfRangeException("index", "no touch " + index + ": there are no touches");
        }

        public static Vector3 mousePosition { get { return position_; } }

        public static bool GetMouseButton(int button) { return button == 0 && down_; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down_; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up_; }

        // A tap at a screen position, played in the frames to come after the taps already played.
        public static void PlayTap(Vector2 position)
        {
            taps_.Enqueue(position);
        }

        // Each frame: a pressed button is released; else the next tap played is pressed.
        internal static void BeginFrame()
        {
            up_ = down_;
            down_ = !up_ && taps_.Count > 0;
            if (down_) position_ = taps_.Dequeue();
        }

        internal static void Reset()
        {
            taps_.Clear();
            down_ = up_ = false;
            position_ = Vector3.zero;
            pressedKey_ = KeyCode.None;
            pressedFrame_ = -1;
        }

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
