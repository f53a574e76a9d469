// Stand-in for the Unity engine: asset bundles, asynchronous operations, the asset cache and WWW downloads.
using System;
using System.Collections;
using System.Collections.Generic;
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
        internal AssetBundleRequest(Object asset) { this.asset = asset; }
        public Object asset { get; private set; }
    }

    // A bundle file here holds only its bundle's name (UTF-8); its assets are the placeholders the start
    // registered for that name (EngineLoop.RegisterBundleAsset), each built once per bundle. Assets of one name and
    // other types (a texture and a material) stand side by side, as in a bundle; a new one of a type replaces the old.
    public class AssetBundle : Object
    {
        static readonly Dictionary<string, Dictionary<string, Dictionary<Type, Func<Object>>>> builders_g = new Dictionary<string, Dictionary<string, Dictionary<Type, Func<Object>>>>();
        readonly Dictionary<Func<Object>, Object> built_ = new Dictionary<Func<Object>, Object>();
        readonly string bundle_;

        internal AssetBundle(string bundleName) { bundle_ = bundleName; name = bundleName; }

        internal static void Register(string bundleName, string assetName, Type type, Func<Object> build)
        {
            Dictionary<string, Dictionary<Type, Func<Object>>> assets;
            if (!builders_g.TryGetValue(bundleName, out assets)) builders_g[bundleName] = assets = new Dictionary<string, Dictionary<Type, Func<Object>>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<Type, Func<Object>> byType;
            if (!assets.TryGetValue(assetName, out byType)) assets[assetName] = byType = new Dictionary<Type, Func<Object>>();
            byType[type] = build;
        }
        internal static void Reset() { builders_g.Clear(); }

        Dictionary<string, Dictionary<Type, Func<Object>>> assets
        {
            get
            {
                Dictionary<string, Dictionary<Type, Func<Object>>> a;
                return builders_g.TryGetValue(bundle_, out a) ? a : new Dictionary<string, Dictionary<Type, Func<Object>>>();
            }
        }

        Object built(Func<Object> build)
        {
            Object asset;
            if (!built_.TryGetValue(build, out asset) || !asset)
            {
                Runtime.deferLifecycle_++;
                try { asset = build(); }
                finally { Runtime.deferLifecycle_--; }
                GameObject go = asset as GameObject;
                if (go == null && asset is Component) go = ((Component)asset).gameObject;
                if (go != null) Runtime.MakeAsset(go);
                built_[build] = asset;
            }
            return asset;
        }

        public bool Contains(string name) { return name != null && assets.ContainsKey(name); }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public Object LoadAsset(string name, Type type)
        {
            Dictionary<Type, Func<Object>> byType;
            if (name == null || !assets.TryGetValue(name, out byType)) return null;
            foreach (Func<Object> build in new List<Func<Object>>(byType.Values))
            {
                Object asset = built(build);
                if (type == null || type.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }
        public Object[] LoadAllAssets()
        {
            List<Object> all = new List<Object>();
            foreach (Dictionary<Type, Func<Object>> byType in new List<Dictionary<Type, Func<Object>>>(assets.Values))
                foreach (Func<Object> build in new List<Func<Object>>(byType.Values)) all.Add(built(build));
            return all.ToArray();
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest(LoadAsset(name)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(LoadAsset(name, type)); }
        /// <summary>
        /// Unlike Unity, where Unload(true) destroys the loaded objects and an unloaded bundle can
        /// load nothing more, this only forgets the built assets, so a later load builds new ones;
        /// Unload(false) does nothing at all.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { if (unloadAllLoadedObjects) built_.Clear(); }
    }

    // The engine's download cache: what LoadFromCacheOrDownload fetched, per address (without its query) and version.
    public static class Caching
    {
        static readonly Dictionary<string, byte[]> files_g = new Dictionary<string, byte[]>();

        internal static string key(string url, int version)
        {
            int q = url.IndexOf('?');
            return (q < 0 ? url : url.Substring(0, q)) + "#" + version;
        }
        internal static byte[] get(string url, int version)
        {
            byte[] data;
            lock (files_g) { return files_g.TryGetValue(key(url, version), out data) ? data : null; }
        }
        internal static void put(string url, int version, byte[] data) { lock (files_g) { files_g[key(url, version)] = data; } }

        public static bool ready { get { return true; } }
        public static bool compressionEnabled { get; set; }
        public static long maximumAvailableDiskSpace { get; set; }
        public static int expirationDelay { get; set; }
        public static bool CleanCache() { lock (files_g) { files_g.Clear(); } return true; }
        public static bool IsVersionCached(string url, int version) { return get(url, version) != null; }
        public static bool MarkAsUsed(string url, int version) { return IsVersionCached(url, version); }
    }

    // A download of one address with .NET's HttpClient (or a local file). A coroutine that yields
    // it waits until it is done.
    public class WWW : IDisposable, IEnumerator
    {
        static readonly HttpClient client_g = new HttpClient();
        readonly Task task_;
        readonly string url_;
        byte[] bytes_;
        string error_;

        public WWW(string url)
        {
            url_ = url;
            task_ = Task.Run(() => fetch(url));
        }

        // From the cache when it holds that version; otherwise downloaded, and kept in the cache when that worked.
        WWW(string url, int version)
        {
            url_ = url;
            byte[] cached = Caching.get(url, version);
            task_ = cached != null ? Task.FromResult(bytes_ = cached) : Task.Run(async () =>
            {
                await fetch(url).ConfigureAwait(false);
                if (error_ == null) Caching.put(url, version, bytes_);
            });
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

        /// <summary>
        /// The crc is ignored here, whereas Unity checks a non-zero one against the downloaded
        /// bundle.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url, version); }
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
        // A bundle named by the file's text, or by the file name of the address when the file is empty.
        public AssetBundle assetBundle
        {
            get
            {
                if (!isDone || error_ != null) return null;
                string name = text.Trim();
                if (name.Length == 0)
                {
                    string path = url_.Split('?')[0];
                    name = System.IO.Path.GetFileNameWithoutExtension(path);
                }
                return new AssetBundle(name);
            }
        }
        /// <summary>
        /// Returns null, unlike Unity, which gives a clip made from the downloaded audio.
        /// </summary>
        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType) { return null; }
        /// <summary>
        /// Dispose does nothing here, while Unity's aborts a download still in progress and frees
        /// it.
        /// </summary>
        public void Dispose() { }

        object IEnumerator.Current { get { return null; } }
        bool IEnumerator.MoveNext() { return !isDone; }
        void IEnumerator.Reset() { }
    }
}
