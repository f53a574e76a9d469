// Stand-in for the Unity engine: asset bundles, asynchronous operations, the asset cache and WWW downloads.
using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    // Nothing is loaded in the background here, so every operation is finished when it is handed out.
    public class AsyncOperation : YieldInstruction
    {
        internal AsyncOperation() { }
        public bool isDone { get { return true; } }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) { this.asset = asset; }
        public Object asset { get; private set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal AssetBundleRequest() { }
        public Object asset { get { return null; } }
    }

    // No bundle content exists on this machine: a bundle holds no assets.
    public class AssetBundle : Object
    {
        internal AssetBundle() { }
        public bool Contains(string name) { return false; }
        public Object LoadAsset(string name) { return null; }
        public Object LoadAsset(string name, Type type) { return null; }
        public Object[] LoadAllAssets() { return new Object[0]; }
        public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest(); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(); }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    // The engine's download cache: empty, never holding a version.
    public static class Caching
    {
        public static bool ready { get { return true; } }
        public static bool compressionEnabled { get; set; }
        public static long maximumAvailableDiskSpace { get; set; }
        public static int expirationDelay { get; set; }
        public static bool CleanCache() { return true; }
        public static bool IsVersionCached(string url, int version) { return false; }
        public static bool MarkAsUsed(string url, int version) { return false; }
    }

    // A download of one address with .NET's HttpClient (or a local file). A coroutine that yields
    // it waits until it is done.
    public class WWW : IDisposable, IEnumerator
    {
        static readonly HttpClient client_g = new HttpClient();
        readonly Task task_;
        byte[] bytes_;
        string error_;

        public WWW(string url)
        {
            task_ = Task.Run(() => fetch(url));
        }

        async Task fetch(string address)
        {
            try
            {
                if (address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || address.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    using (HttpResponseMessage res = await client_g.GetAsync(address).ConfigureAwait(false))
                    {
                        byte[] data = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        if (!res.IsSuccessStatusCode) error_ = ((int)res.StatusCode) + " " + res.ReasonPhrase;
                        bytes_ = data;
                    }
                }
                else
                {
                    string path = address.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(address).LocalPath : address;
                    bytes_ = System.IO.File.ReadAllBytes(path);
                }
            }
            catch (Exception e)
            {
                error_ = e.Message;
                bytes_ = new byte[0];
            }
        }

        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
        public static string EscapeURL(string s) { return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+"); }

        public bool isDone { get { return task_.IsCompleted; } }
        public float progress { get { return task_.IsCompleted ? 1f : 0f; } }
        public string error { get { return isDone ? error_ : null; } }
        public byte[] bytes { get { return isDone ? (bytes_ ?? new byte[0]) : new byte[0]; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return System.Text.Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        // Pictures and sounds are not decoded: there is no drawing or sound.
        public Texture2D texture { get { return new Texture2D(2, 2); } }
        public AssetBundle assetBundle { get { return null; } }
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) { return null; }
        public void Dispose() { }

        object IEnumerator.Current { get { return null; } }
        bool IEnumerator.MoveNext() { return !isDone; }
        void IEnumerator.Reset() { }
    }
}
