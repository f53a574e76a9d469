// Stand-in for the Unity engine: the on-screen keyboard (there is no keyboard here: an opened one is at once cancelled).
using System;

namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default = 0, NumberPad = 4 }

    public class TouchScreenKeyboard
    {
        TouchScreenKeyboard(string text) { this.text = text; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline) { return new TouchScreenKeyboard(text); }
        public string text { get; set; }
        public bool active { get { return false; } set { } }
        public bool done { get { return false; } }
        public bool wasCanceled { get { return true; } }
    }
}
