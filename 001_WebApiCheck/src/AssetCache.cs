/*
 * Keeps loaded AssetBundles under keys of the form "group:fileName" with a reference count, so one
 * bundle is shared instead of loaded twice. load stores a new entry or, through addRef, reuses one
 * found in this group or any other and registers it under the caller's group too. unload lowers a
 * count, while unloadGroup and unloadAll zero counts and set a flag. On the next Update that flag
 * triggers unloadFlushForce, which, when the Configs setting allows, unloads bundles whose count
 * is zero or below and drops their keys. clear and clearAsync unload everything, including loaded
 * objects, and empty the dictionary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class AssetCache : MonoBehaviour
{
    /// <summary>
    /// One cached bundle, possibly shared by several keys. The count starts at 1 for the first
    /// load, and uniqueId_ comes from a static counter across all instances.
    /// </summary>
    public class Cache
    {
        private static uint uniqueIdCounter_g = 0;
        public uint uniqueId_;
        public AssetBundle asset_;
        public string name_;
        private int refCount_; // reference counter.

        public Cache(AssetBundle value, string assetName)
        {
            asset_ = value;
            name_ = assetName;
            refCount_ = 1;
            uniqueId_ = uniqueIdCounter_g++;
        }

        // query.
        public int RefCount
        {
            get { return refCount_; }
        }

        // method.
        public void addRef()
        {
            refCount_++;
        }

        public void release()
        {
            // The count can drop below zero; unloadFlushForce treats any count of zero or less as
            // unused.
            refCount_--;
        }

        public void releaseAll()
        {
            refCount_ = 0;
        }

        public void clear()
        {
            if (null != asset_)
            {
                // Unload(false) frees the bundle but leaves objects already loaded from it alive;
                // clearAll passes true to destroy those too.
                asset_.Unload(false);
            }
            name_ = string.Empty;
            asset_ = null;
        }

        public void clearAll()
        {
            if (null != asset_)
            {
                asset_.Unload(true);
            }
            name_ = string.Empty;
            asset_ = null;
        }
    }

    private string getKeyName(string groupName, string assetName)
    {
        // Group "ui" with asset "icon" gives "ui:icon"; an empty asset name gives the prefix "ui:"
        // that unloadGroup matches.
        return groupName + ":" + assetName;
    }

    public void load(string groupName, string assetName, AssetBundle value)
    {
        if (null == value) { return; }

        // Only the file name is kept, so "a/b/icon" and "icon" share one key within a group.
        var keyName = System.IO.Path.GetFileName(assetName);

        // check refCount.
        if (addRef(groupName, keyName))
        {
            // Asset is already exist.
            // add reference count.
            return;
        }

        // create new cache.
        // 新規にリソースをキャッシュ化する.
        string key = getKeyName(groupName, keyName);
        // Add would throw on an existing key, but addRef has already returned true for any key
        // present in this group.
        cache_.Add(key, new Cache(value, keyName));
    }

    public bool addRef(string groupName, string assetName)
    {
        bool isAllSearch = false;
        Cache cache = findCache(groupName, assetName, ref isAllSearch);

        // check cache.
        if (null == cache)
        {
            // Not found.
            return false;
        }

        // A hit found by scanning other groups is added under this group and raises its
        // count. This group then shares the entry and its count.
        cache.addRef();

        // just in case.
        string groupKey = getKeyName(groupName, assetName);
        if (cache_.ContainsKey(groupKey))
        {
            cache_[groupKey] = cache;
        }
        else
        {
            cache_.Add(groupKey, cache);
        }

        return true;
    }

    public void unload(string groupName, string assetName)
    {
        if (string.Empty == assetName) { return; }

        // The name is reduced to its file name to match how load stored it; an unknown key does
        // nothing.
        var key = System.IO.Path.GetFileName(assetName);

        string searchKey = getKeyName(groupName, key);
        Cache cache = null;
        if (!cache_.TryGetValue(searchKey, out cache)) { return; }

        // release object.
        cache.release();
    }

    public void unloadGroup(string groupName)
    {
        string searchKey = getKeyName(groupName, string.Empty);
        foreach (var item in cache_)
        {
            if (!item.Key.ToString().StartsWith(searchKey)) { continue; }

            var cache = item.Value;

            // Entries are shared Cache objects, so zeroing one here also zeroes the count seen
            // under every other group that shares it.
            cache.releaseAll();
            // if refCount is zero and unloadFlush is true, instance will destroy.
            isUnloadFlush_ = true;
        }
    }

    public void unloadAll()
    {
        foreach (var item in cache_)
        {
            var cache = item.Value;

            cache.releaseAll();
        }

        // if refCount is zero and unloadFlush is true, instance will destroy.
        isUnloadFlush_ = true; 
    }

    public void clear()
    {
        // A bundle shared by several keys is visited once per key; after the first visit asset_ is
        // null, so later visits skip the unload.
        foreach (var item in cache_)
        {
            var cache = item.Value;

            cache.clearAll();
        }

        cache_.Clear();
    }

    public IEnumerator clearAsync()
    {
        foreach (var item in cache_)
        {
            var cache = item.Value;
            cache.clearAll();

            // Yields after each entry, so the unloads spread over frames when run as a coroutine.
            yield return null;
        }

        cache_.Clear();
    }

    void OnDestroy()
    {
        clear();
    }

    void OnApplicationQuit()
    {
        // On quit, all counts are zeroed and flushed at once instead of waiting for Update.
        unloadAll();
        unloadFlushForce();
    }

    void Update()
    {
        // Deferring the flush to Update lets several unloads in one frame share a single pass.
        if (isUnloadFlush_)
        {
            unloadFlushForce();
        }
    }

    public void unloadFlush()
    {
        isUnloadFlush_ = true;
    }

    public void unloadFlushForce()
    {
        // When CanAssetBundleUnloadFalse is false, no entry is touched and only the flag is reset.
        if (ServiceLocator<Configs>.Instance.CanAssetBundleUnloadFalse)
        {
            // just clear cache.

            List<string> removeList = new List<string>();
            // Keys are collected first because a Dictionary cannot be changed while it is being
            // enumerated.
            foreach (var item in cache_)
            {
                var cache = item.Value;
                if (cache.RefCount > 0) { continue; }

                // For a bundle shared by several keys, the first key unloads it; later keys find
                // asset_ null and only reset the name, and every key is removed.
                cache.clear();
                removeList.Add(item.Key);
            }

            // remove reference.
            foreach (var item in removeList)
            {
                cache_.Remove(item);
            }

            removeList.Clear();
        }

        isUnloadFlush_ = false;
    }

    public void dump()
    {
        var str = new StringBuilder();
        str.AppendLine("Cache Dump: size = " + cache_.Count.ToString());

        foreach (var item in cache_)
        {
            var cache = item.Value;

            str.AppendLine(
                "name: " + item.Key +
                " refCount: " + cache.RefCount.ToString());
        }

        Debug.Log(str.ToString());
    }

    /// <summary>
    /// Returns the bundle without changing its count, possibly from another group's entry.
    /// </summary>
    public AssetBundle getCache(string groupName, string assetName)
    {
        bool isAllSearch = false;
        var cache = findCache(groupName, assetName, ref isAllSearch);
        if (null != cache)
        {
            return cache.asset_;
        }

        return null;
    }

    public Cache findCache(string groupName, string assetName, ref bool isAllSearch)
    {
        var keyName = System.IO.Path.GetFileName(assetName);

        // search.
        string key = getKeyName(groupName, keyName);
        Cache value = null;
        if (cache_.TryGetValue(key, out value))
        {
            // するとわかった場合はすぐに返す.
            return value;
        }

        // This is set on any miss of the exact key, whether or not the scan then finds something.
        isAllSearch = true;

        // 全検索.
        // グループに該当するアセットが見つかるか.
        foreach (var item in cache_)
        {
            // The scan returns the first match in dictionary order, which is undefined, so with
            // the same file in several groups any of their entries may come back.
            string keyValue = item.Key;

            // old group asset check.
            string[] results = keyValue.Split(':');
            // A key needs at least one colon to be compared.
            if (results.Length < 2)
            {
                // unknown.
                continue;
            }
            // Compared with keyName, so a name with a directory also matches in the scan.
            if (results[1] != keyName)
            { 
                // assetName is differ.
                continue;
            }

            var cache = item.Value;
            return cache;
        }

        // 見つからない.
        return null;
    }

    // private member variables.
    private Dictionary<string, Cache> cache_ = new Dictionary<string, Cache>();

    /// <summary>
    /// unloadFlush, unloadGroup and unloadAll set this flag; the next Update calls
    /// unloadFlushForce, which resets it.
    /// </summary>
    private bool isUnloadFlush_ = false;
}
