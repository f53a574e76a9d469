// Stand-in for the Unity engine: the frame loop the start program drives (register scenes by name,
// load the first one, run frames).
using System;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // Seconds one frame lasts in game time; 0 (the default) means 1 / Application.targetFrameRate, or 1/60.
        public static float FrameSeconds { get; set; }
        // When true, frames are paced to the wall clock instead of running as fast as they can.
        public static bool Paced { get; set; }
        public static bool QuitRequested { get { return Runtime.quitRequested_; } }

        // What builds the scene of that name: it creates the scene's root objects and their components.
        // Their Awake/OnEnable run after it returns, as when the engine loads a scene.
        public static void RegisterScene(string sceneName, Action build) { Runtime.RegisterScene(sceneName, build); }

        // What builds the asset that Resources.Load(resourcePath) returns (a prefab GameObject, or any other
        // object); it is built once, on the first load, and a GameObject so built stays out of the scene.
        public static void RegisterAsset(string resourcePath, Func<Object> build) { Resources.Register(resourcePath, build); }

        // What builds the asset assetName (matched ignoring case) of the bundle bundleName (the bundle file's name
        // without extension); built once per loaded bundle, a GameObject so built is a prefab.
        public static void RegisterBundleAsset(string bundleName, string assetName, Func<Object> build) { RegisterBundleAsset<Object>(bundleName, assetName, build); }
        // The same for an asset of type T, beside those of the same name and other types (a texture and a material).
        public static void RegisterBundleAsset<T>(string bundleName, string assetName, Func<T> build) where T : Object { AssetBundle.Register(bundleName, assetName, typeof(T), () => build()); }

        // A text asset of that bundle, holding text (UTF-8).
        public static void RegisterBundleText(string bundleName, string assetName, string text)
        {
            RegisterBundleText(bundleName, assetName, System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        // A text asset of that bundle holding these bytes as they are (a binary file, such as a packed table), named as
        // the bundle names it.
        public static void RegisterBundleText(string bundleName, string assetName, byte[] bytes) { AssetBundle.Register(bundleName, assetName, typeof(TextAsset), () => new TextAsset(bytes) { name = assetName }); }

        // Loads a scene at once (objects not kept with DontDestroyOnLoad are destroyed first).
        public static void LoadScene(string sceneName) { Runtime.LoadSceneNow(sceneName); }

        // Runs frames until count have run or the game quits.
        public static void RunFrames(int count) { RunUntil(() => false, count); }

        // Runs frames until condition is true (checked before each frame); false when maxFrames ran out or the game quit first.
        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            Stopwatch clock = Stopwatch.StartNew();
            double next = 0;
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                if (Runtime.quitRequested_) return false;
                float dt = FrameSeconds > 0f ? FrameSeconds : Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f;
                if (Paced)
                {
                    next += dt;
                    int wait = (int)((next - clock.Elapsed.TotalSeconds) * 1000);
                    if (wait > 0) Thread.Sleep(wait);
                }
                Runtime.Frame(dt);
            }
            return condition();
        }

        // Forgets every object, coroutine, scene and the time, so a new run starts from nothing.
        public static void Reset() { Runtime.Reset(); AssetBundle.Reset(); }
    }
}
