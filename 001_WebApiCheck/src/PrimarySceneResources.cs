// The assets the loading screens need before the global data (message and error tables, the download book, fonts): a primary bundle and the display language's font bundle, read from the asset cache as LoginSceneResources reads the login bundles.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class PrimarySceneResources
{
	public const string primaryAssetFileName_g = "primaryAssets.unity3d";
	public const string fontAssetName_g = "fontAssets";
	public const string fontPathName_g = "font/";

	static private AssetBundle primaryAssets_;
	static private AssetBundle fontAssets_;

	public IEnumerator loadBundle()
	{
		RegularGarbageCollector gc = ServiceLocator<RegularGarbageCollector>.Instance;
		gc.IsValid = false;

		IEnumerator e = loading(primaryAssetFileName_g, bundle => primaryAssets_ = bundle);
		while (e.MoveNext())
		{
			yield return e.Current;
		}

		string fontFile = ServiceLocator<Configs>.Instance.getLanguageAssetName(fontAssetName_g, null);
		e = loading(fontFile, bundle => fontAssets_ = bundle);
		while (e.MoveNext())
		{
			yield return e.Current;
		}

		gc.IsValid = true;
	}

	// Loads filename from the asset cache when the file list names it and that version is cached; otherwise leaves it unloaded.
	private IEnumerator loading(string filename, Action<AssetBundle> onLoaded)
	{
		FileDataBase fileDataBase = Singleton<FileDataBase>.Instance;
		bool isExist = fileDataBase.isExist(filename);
		Configs configs = ServiceLocator<Configs>.Instance;
		string jsonStr = configs.LoadedFileListJSON;
		if (string.IsNullOrEmpty(jsonStr))
		{
			yield break;
		}
		Hashtable json = MiniJSON.JsonDecode(jsonStr) as Hashtable;
		string key = MD5.Compute(Path.GetFileNameWithoutExtension(filename));
		if (json == null || !json.ContainsKey(key))
		{
			yield break;
		}
		Hashtable source = json[key] as Hashtable;
		int lv = (int)((double)source["lv"]);
		int ver = (int)((double)source["ver"]);
		uint crc = (uint)((double)source["hash"]);
		string url = Loader.getBaseUrl(filename, Configs.AssetLoadTarget, isExist, ver) + filename;
		string path = Loader.getHashFilePath(url, true);
		if (!Caching.IsVersionCached(path, lv))
		{
			yield break;
		}
		WWW www = WWW.LoadFromCacheOrDownload(path, lv, crc);
		while (!www.isDone)
		{
			yield return null;
		}
		if (string.IsNullOrEmpty(www.error))
		{
			onLoaded(www.assetBundle);
		}
		using (www) { }
	}

	public void unload(bool isAll)
	{
		if (null != primaryAssets_)
		{
			primaryAssets_.Unload(isAll);
			primaryAssets_ = null;
		}
	}

	public void unloadFont(bool isAll)
	{
		if (null != fontAssets_)
		{
			fontAssets_.Unload(isAll);
			fontAssets_ = null;
		}
	}

	public T loadFromAssetBundle<T>(string filename)
		where T : UnityEngine.Object
	{
		return Unity5Support.LoadU5S(primaryAssets_, filename, typeof(T)) as T;
	}

	// From the font bundle; without it, from the resources' language font folder, where SceneResources finds the font prefabs.
	public T loadFont<T>(string filename)
		where T : UnityEngine.Object
	{
		T font = Unity5Support.LoadU5S(fontAssets_, filename, typeof(T)) as T;
		if (font != null)
		{
			return font;
		}
		Configs configs = ServiceLocator<Configs>.Instance;
		return Resources.Load(configs.Language + "/" + fontPathName_g + filename, typeof(T)) as T;
	}
}
