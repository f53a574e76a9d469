// Stand-in for the Unity engine: scene loading by name, running what the start program registered for
// that name (EngineLoop.RegisterScene); the load happens at the start of the next frame.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; private set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene(Runtime.activeScene_); }
        public static void LoadScene(string sceneName) { Runtime.pendingScene_ = sceneName; }
        public static AsyncOperation LoadSceneAsync(string sceneName) { Runtime.pendingScene_ = sceneName; return new AsyncOperation(); }
    }
}
