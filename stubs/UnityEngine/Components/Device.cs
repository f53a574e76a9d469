// Stand-in for the Unity engine: the on-screen keyboard. There is no keyboard here: an opened one is at once cancelled,
// unless the player's typing is played (Typed, as a test plays a tap): the next keyboard opened is then done with it.
using System;

namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default = 0, NumberPad = 4 }

    public class TouchScreenKeyboard
    {
        // What the player types on the next keyboard opened; null: nothing (that keyboard is cancelled).
        public static string Typed;

        readonly bool done_;
        TouchScreenKeyboard(string text, bool done) { this.text = text; done_ = done; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline)
        {
            string typed = Typed;
            Typed = null;
            return typed != null ? new TouchScreenKeyboard(typed, true) : new TouchScreenKeyboard(text, false);
        }
        public string text { get; set; }
        public bool active { get { return false; } set { } }
        public bool done { get { return done_; } }
        public bool wasCanceled { get { return !done_; } }
    }
}
