// Stand-in for the Unity engine: the on-screen keyboard (there is no keyboard here: an opened one is at once cancelled,
// unless a test has typed the player's input for it: NextInput, which the next opened keyboard takes as done).
using System;

namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default = 0, NumberPad = 4 }

    public class TouchScreenKeyboard
    {
        // The text the player types into the next keyboard opened; null: none.
        public static string NextInput;

        readonly bool done_;

        TouchScreenKeyboard(string text, bool done) { this.text = text; done_ = done; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline)
        {
            string typed = NextInput;
            NextInput = null;
            return typed != null ? new TouchScreenKeyboard(typed, true) : new TouchScreenKeyboard(text, false);
        }
        public string text { get; set; }
        public bool active { get { return false; } set { } }
        public bool done { get { return done_; } }
        public bool wasCanceled { get { return !done_; } }
    }
}
