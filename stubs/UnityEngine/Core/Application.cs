// Stand-in for the Unity engine: the application's folders (on this machine; UNITY_DATA_PATH and
// UNITY_PERSISTENT_DATA_PATH may name them), frame rate setting, the browser's address and quitting.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        internal static string Folder(string variable, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(variable);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }
        static string Made(string path) { Directory.CreateDirectory(path); return path; }
        internal static string UserFolder { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unity-standin"); } }

        public static string dataPath { get { return Folder("UNITY_DATA_PATH", Path.Combine(AppContext.BaseDirectory, "Data")); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath { get { return Made(Folder("UNITY_PERSISTENT_DATA_PATH", Path.Combine(UserFolder, "persistent"))); } }
        public static string temporaryCachePath { get { return Made(Path.Combine(Path.GetTempPath(), "unity-standin-cache")); } }
        public static string absoluteURL { get { return string.Empty; } }
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate { get; set; } = -1;

        // No browser is opened: the last address handed to the device's browser is kept (OpenedURL).
        public static void OpenURL(string url) { OpenedURL = url; }
        public static string OpenedURL { get; private set; }
        // Ends the run: scripts get OnApplicationQuit and the frame loop stops.
        public static void Quit() { Runtime.Quit(); }
    }
}
