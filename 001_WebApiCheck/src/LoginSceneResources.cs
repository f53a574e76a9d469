/*
 * Loads two asset bundles for the login scene into static fields and serves typed asset loads from
 * them or from Resources. The first is the main login bundle and the second is a language-specific
 * bundle. loadBundle runs loading and then loadLanguageAssets in sequence, with the
 * RegularGarbageCollector's IsValid switched off until both have finished. Each loader finds its
 * bundle's entry in the loaded file-list JSON and loads the bundle only when that version is
 * already cached; otherwise its field stays null. Because the fields are static, every instance
 * shares the same bundles, so isAssetLoaded and unload affect them all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

/// <summary>
/// ロードしたアセットを保持するためのクラス
/// </summary>
public class LoginSceneResources
{
    // AssetBundle名
    public const string loginAssetGroupName_g = "LoginAsset";
    public const string loginAssetFileName_g = "loginAssets.unity3d";

    public const string loginLanguageAssetName_g = "loginLanguageAssets";

    public const string uiPathName_g = "object/";
    public const string prefabPathName_g = "prefab/";
    public const string texturePathName_g = "texture/";
    public const string textPathName_g = "text/";
    public const string materialPathName_g = "material/";
    public const string audioPathName_g = "audio/";

    static private AssetBundle loginAssets_;
    static private AssetBundle loginLanguageAssets_;

    /// <summary>
    /// AssetBundleをロードする
    /// </summary>
    public IEnumerator loadBundle()
    {
        // IsValid is set back to true only after both nested loaders have run to completion.
        RegularGarbageCollector gc = ServiceLocator<RegularGarbageCollector>.Instance;
        gc.IsValid = false;

        // The nested enumerators are stepped by hand so that each value they yield reaches the
        // outer coroutine, and the language bundle only starts loading after the main bundle is
        // finished.
        IEnumerator e = loading();
        while (e.MoveNext())
        {
            yield return e.Current;
        }

        e = loadLanguageAssets();
        while (e.MoveNext())
        {
            yield return e.Current;
        }

        gc.IsValid = true;
    }

    IEnumerator loading()
    {
        // isExistでAssetBundleの出どころが変わる
        FileDataBase fileDataBase = Singleton<FileDataBase>.Instance;
        var filename = loginAssetFileName_g;
        var isExist = fileDataBase.isExist(filename);

        WWW www = null;
        // The do/while(false) block runs once and lets any failed lookup break out with www still
        // null, which ends the coroutine without loading anything.
        do
        {
            Configs configs = ServiceLocator<Configs>.Instance;
            var jsonStr = configs.LoadedFileListJSON;
            if (string.IsNullOrEmpty(jsonStr))
            {
                break;
            }
            Hashtable json = MiniJSON.JsonDecode(jsonStr) as Hashtable;
            var name = Path.GetFileNameWithoutExtension(filename);
            // The JSON key is the MD5 of the file name without its extension, so
            // "loginAssets.unity3d" is looked up as MD5("loginAssets").
            var crc32 = MD5.Compute(name);
            if (!json.ContainsKey(crc32))
            {
                break;
            }
            Hashtable source = json[crc32] as Hashtable;
            // Each entry's lv, ver and hash values are unboxed as double before being narrowed, so
            // a missing field or a non-double value throws here.
            int lv = (int)((double)source["lv"]);
            int ver = (int)((double)source["ver"]);
            uint crc = (uint)((double)source["hash"]);
            string url = Loader.getBaseUrl(filename, Configs.AssetLoadTarget, isExist, ver) + filename;
            string path = Loader.getHashFilePath(url, true);
            // A bundle is only loaded when its version lv is already cached; an uncached bundle is
            // never downloaded here and loginAssets_ keeps its old value.
            if (Caching.IsVersionCached(path, lv))
            {
                www = WWW.LoadFromCacheOrDownload(path, lv, crc);
            } else {
                break;
            }
        }
        while (false);

        if (null == www)
        {
            yield break;
        }

        // Polls once per frame until the request completes.
        while (!www.isDone)
        {
            yield return null;
        }

        // On error the request is disposed and loginAssets_ is left unchanged.
        if (!string.IsNullOrEmpty(www.error))
        {
            using(www) { }
        }
        else
        {
            // The bundle is taken from the request before the empty using block disposes it.
            loginAssets_ = www.assetBundle;
            using (www)
            {
            }
        }
    }

    /// <summary>
    /// Follows the same steps as loading, but for the language bundle, and stores the result in
    /// loginLanguageAssets_.
    /// </summary>
    IEnumerator loadLanguageAssets()
    {

        FileDataBase fileDataBase = Singleton<FileDataBase>.Instance;

        // The file name depends on the configured language, so its MD5 lookup key differs for each
        // language.
        string filename = ServiceLocator<Configs>.Instance.getLanguageAssetName(loginLanguageAssetName_g, null);
        var isExist = fileDataBase.isExist(filename);

        WWW www = null;
        do
        {
            Configs configs = ServiceLocator<Configs>.Instance;
            var jsonStr = configs.LoadedFileListJSON;
            if (string.IsNullOrEmpty(jsonStr))
            {
                break;
            }
            Hashtable json = MiniJSON.JsonDecode(jsonStr) as Hashtable;
            var name = Path.GetFileNameWithoutExtension(filename);
            var crc32 = MD5.Compute(name);
            if (!json.ContainsKey(crc32))
            {
                break;
            }
            Hashtable source = json[crc32] as Hashtable;
            int lv = (int)((double)source["lv"]);
            int ver = (int)((double)source["ver"]);
            uint crc = (uint)((double)source["hash"]);
            string url = Loader.getBaseUrl(filename, Configs.AssetLoadTarget, isExist, ver) + filename;
            string path = Loader.getHashFilePath(url, true);
            if (Caching.IsVersionCached(path, lv))
            {
                www = WWW.LoadFromCacheOrDownload(path, lv, crc);
            } else {
                break;
            }
        }
        while (false);

        if (null == www)
        {
            yield break;
        }

        while (!www.isDone)
        {
            yield return null;
        }

        if (!string.IsNullOrEmpty(www.error))
        {

            using(www) { }
        }
        else
        {
            loginLanguageAssets_ = www.assetBundle;
            using (www) { } 
        }
    }
    /// <summary>
    /// Joins the directory, the MD5 of the bare file name and the extension, so "a/b/c.unity3d"
    /// becomes "a/b/" + MD5("c") + ".unity3d".
    /// </summary>
    static private string getHashFilePath(string path)
    {
        var name = Path.GetDirectoryName(path);
        var file = Path.GetFileNameWithoutExtension(path);
        var ext = Path.GetExtension(path);
        var seed = name + "/" + MD5.Compute(file) + ext;
        return seed;
    }

    /// <summary>
    /// AssetBundleをアンロードする
    /// </summary>
    /// <param name="isAll">
    /// AssetBundleが持つアセットをアンロードするかどうか
    /// </param>
    public void unload(bool isAll)
    {
        // isAll is passed straight to AssetBundle.Unload. Nulling each field makes repeat calls
        // harmless and makes isAssetLoaded return false until the bundles are loaded again.
        if (null != loginAssets_)
        {
            loginAssets_.Unload(isAll);
            loginAssets_ = null;
        }

        if (null != loginLanguageAssets_)
        {
            loginLanguageAssets_.Unload(isAll);
            loginLanguageAssets_ = null;
        }
    }

    /// <summary>
    /// アセットバンドルからアセットをロード
    /// </summary>
    public T loadFromAssetBundle<T>(string filename)
        where T : UnityEngine.Object
    {
        // The as T cast yields null when the loaded object is not a T.
        return Unity5Support.LoadU5S(loginAssets_, filename, typeof(T)) as T;
    }

    /// <summary>
    /// レソースからロード
    /// </summary>
    public T loadFromResources<T>(string filename)
        where T : UnityEngine.Object
    {
        Type type = typeof(T);
        return UnityEngine.Resources.Load(getResourcePath(filename, type), type) as T;
    }

    /// <summary>
    /// 言語用アセットバンドルからアセットをロード
    /// </summary>
    public T loadFromLanguageAssetBundle<T>(string filename)
        where T : UnityEngine.Object
    {
        return Unity5Support.LoadU5S(loginLanguageAssets_, filename, typeof(T)) as T;
    }

    /// <summary>
    /// リソースに登録された場所を取得
    /// </summary>
    private string getResourcePath(string filename, Type type)
    {
        // Every path starts under "object/" and gets a type-specific subfolder. For example, a
        // Texture2D named "bg" with Language "en" gives "en/object/texture/bg". Types not listed
        // here, such as Sprite, get no subfolder and resolve to "en/object/bg".
        string path = uiPathName_g;
        if (typeof(UnityEngine.GameObject) == type)
        {
            path += prefabPathName_g;
        }
        else if (typeof(UnityEngine.Texture) == type ||
                 typeof(UnityEngine.Texture2D) == type)
        {
            path += texturePathName_g;
        }
        else if (typeof(UnityEngine.TextAsset) == type)
        {
            path += textPathName_g;
        }
        else if (typeof(UnityEngine.Material) == type)
        {
            path += materialPathName_g;
        }
        else if (typeof(UnityEngine.AudioClip) == type)
        {
            path += audioPathName_g;
        }

        Configs configs = ServiceLocator<Configs>.Instance;
        return configs.Language + "/" + path + filename;
    }

    /// <summary>
    /// ログインシーンに必要なアセットが準備出来たかどうか
    /// </summary>
    public bool isAssetLoaded()
    {
        // Either loader can finish silently without a bundle, so callers should check this after
        // loadBundle rather than assume success.
        return (null != loginAssets_) && (null != loginLanguageAssets_);
    }
}
