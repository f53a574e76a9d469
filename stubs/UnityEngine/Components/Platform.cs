// Stand-in for the Unity engine: the engine's exception, stack-trace helper and Java bridge (there is no Java VM here).
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public static class StackTraceUtility
    {
        public static string ExtractStackTrace() { return Environment.StackTrace; }
    }

    // Without an Android runtime no Java class can be reached: static fields read as their default.
    public class AndroidJavaClass : IDisposable
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Dispose() { }
    }
}
