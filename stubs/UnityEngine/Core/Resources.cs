// Stand-in for the Unity engine: assets loaded by path: those the start program registered
// (EngineLoop.RegisterAsset, e.g. prefabs), else files in a folder (UNITY_RESOURCES_PATH, or Resources
// under the data folder) as text assets; anything else is missing (null).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded_ = new Dictionary<string, Object>();
        // A path names an asset whatever its case, as in the engine.
        static readonly Dictionary<string, Func<Object>> builders_ = new Dictionary<string, Func<Object>>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Object> built_ = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        internal static void Register(string path, Func<Object> build) { builders_[path] = build; built_.Remove(path); }
        internal static void Reset() { builders_.Clear(); built_.Clear(); loaded_.Clear(); }

        // A registered asset, built once; a GameObject built so is a prefab: outside the scene, never awake.
        static Object Registered(string path)
        {
            Object asset;
            if (built_.TryGetValue(path, out asset) && asset) return asset;
            Func<Object> build;
            if (!builders_.TryGetValue(path, out build)) return null;
            Runtime.deferLifecycle_++;
            try { asset = build(); }
            finally { Runtime.deferLifecycle_--; }
            GameObject go = asset as GameObject;
            if (go == null && asset is Component) go = ((Component)asset).gameObject;
            if (go != null) Runtime.MakeAsset(go);
            built_[path] = asset;
            return asset;
        }

        static string Folder { get { return Application.Folder("UNITY_RESOURCES_PATH", Path.Combine(Application.dataPath, "Resources")); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Object registered = Registered(path);
            if (registered != null) return systemTypeInstance.IsInstanceOfType(registered) ? registered : null;
            string file = systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) ? Find(path) : null;
            if (file == null)
            {
                // For whoever writes placeholders: UNITY_LOG_MISSING_ASSETS=1 names each path that finds nothing.
                if (Environment.GetEnvironmentVariable("UNITY_LOG_MISSING_ASSETS") == "1") Console.WriteLine("[missing asset] " + path + " (" + systemTypeInstance.Name + ")");
                return null;
            }
            Object asset;
            if (!loaded_.TryGetValue(file, out asset) || !asset)
            {
                asset = new TextAsset(File.ReadAllBytes(file));
                asset.name = Path.GetFileNameWithoutExtension(file);
                loaded_[file] = asset;
            }
            return asset;
        }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }

        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        // The file whose path without its extension is the asset path.
        static string Find(string path)
        {
            string full = Path.Combine(Folder, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (string f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == stem && !f.EndsWith(".meta", StringComparison.Ordinal)) return f;
            return null;
        }
    }
}
