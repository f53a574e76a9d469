// Stand-in for the Unity engine: the log, written to the console (messages to stdout, warnings and errors to stderr).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.Out.WriteLine(Text(message)); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + Text(message)); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + Text(message)); }
        public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
        // Pauses the editor; there is no editor.
        public static void Break() { }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
    }
}
