/*
 * Checks which asset bundles in a file list are missing from the saved installed list and the
 * Unity cache, then downloads them. A caller first calls getNotInstalledFiles, which fetches or
 * reuses the list JSON, filters it by load timing, first-load flag and language, and returns the
 * entries that need downloading. The caller then passes that list to install, which downloads the
 * bundles in order, reports progress for each file and merges the entries into the saved installed
 * list. Both public entry points stop coroutines already running on this component, so starting
 * one cancels the other. Configs holds the shared state: the list version and JSON, the installed
 * list and the disk limits.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class AssetInstaller : MonoBehaviour
{
	/// <summary>
	/// Compared by integer value (Normal 0, First 1, Primary 2) with each entry's loadTiming number
	/// in the list JSON.
	/// </summary>
	public enum LoadTiming
	{
		Normal,
		First,
		Primary
	}
	/// <summary>
	/// Overwritten on each list check with the full filtered list, including entries that are
	/// already installed.
	/// </summary>
	public List<object> newList; 
	
	public string Url{ get; private set; }
	public string LastError{ get; private set; }
	
	/// <summary>
	/// Clears the bundle cache and resets the stored versions and hash to zero. The installed list
	/// becomes "{}" rather than empty, so the next check compares against an empty table and lists
	/// every web-hosted file as new.
	/// </summary>
	public static void uninstall()
	{
		Caching.CleanCache();
		Configs configs = ServiceLocator<Configs>.Instance;
		configs.LoadedFileListJSON = "{}";
		configs.tableVersion = 0;
		configs.tableLocalVersion = 0;
		configs.tableHash = 0;
		configs.finishedAssetFlush();
	}
	
	public void getNotInstalledFiles(string url, int version, bool isFirstLoad, Action<List<object>> callback, LoadTiming timing)
	{
		StopAllCoroutines();
		if(string.Empty == url)
		{
			if(null != callback)
			{
				callback(null);
			}
			return;
		}
		
		StartCoroutine(downloadList(url, version, isFirstLoad, callback, timing));
	}
	
	private IEnumerator downloadList(string url, int version, bool isFirstLoad, Action<List<object>> callback, LoadTiming timing)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		string jsonText = string.Empty;
		if(configs.assetVersion == version)
		{
			jsonText = configs.FileListJSON;
		}
		else
		{
			Loader loader = ServiceLocator<Loader>.Instance;
			bool isFinish = false;
			loader.load(GetType().Name, string.Empty, url, 0, 0, false, false, true, 
				(string assetName, object json) => {
					jsonText = json as string;
					isFinish = true;
				}, null);
			while(!isFinish)
			{
				yield return null;
			}
			
			// The list is saved only when it decodes to a table, so a failed fetch is retried on
			// the next check.
			if(string.IsNullOrEmpty(jsonText) || null == (MiniJSON.JsonDecode(jsonText) as Hashtable))
			{
				if(null != callback)
				{
					callback(null);
				}
				yield break;
			}
			configs.setAssetVersion(version, jsonText);
		}
		Hashtable table = MiniJSON.JsonDecode(jsonText) as Hashtable;
		List<object> notInstalledFiles = getNotInstalledFiles(table, version, isFirstLoad, timing);
		if(null != callback)
		{
			callback(notInstalledFiles);
		}
		
		// AssetBundleFileList receives the complete table, not the filtered list, and only after
		// the callback has returned.
		AssetBundleFileList fileList = Singleton<AssetBundleFileList>.Instance;
		fileList.setup(table);
	}
	
	public void install(int version, List<object> fileList, ProgressBuncher progressBuncher, Action callback)
	{
		StopAllCoroutines();
		Url = string.Empty;
		// An empty list calls back at once and leaves LastError as it was.
		if(fileList.Count == 0)
		{
			if(null != callback)
			{
				callback();
			}
			return;
		}
		LastError = null;
		StartCoroutine(downloadFiles(version, fileList, progressBuncher, callback));
	}
	
	private IEnumerator downloadFiles(int version, List<object> fileList, ProgressBuncher progressBuncher, Action callback)
	{
		while(!Caching.ready)
		{
			yield return null;
		}
		Configs configs = ServiceLocator<Configs>.Instance;
		foreach(object it in fileList)
		{
			Hashtable h = it as Hashtable;
			string filename = (string)h["name"];
			int fileSize = (int)((double)h["size"]);
			long diskSpace = configs.StorageFreeSpace.getFreeSpace();
			// A negative free-space reading skips the check. Otherwise the file must leave the
			// minimum free: with free 100, minimum 80 and size 30, 100 < 110 and the message
			// window is shown.
			if(0 <= diskSpace && diskSpace < configs.MinimumDiskFreeSpace + fileSize)
			{
				bool isConfirm = false;
				void onOK(Hashtable hash)
				{
					isConfirm = true;
				}
				ServiceLocator<LoadingRoot>.Instance.createMessageWindow(
					"noDiskSpaceWndTitle", "noDiskSpaceWndBody", "noDiskSpaceWndBtn", 0, onOK);
				while(!isConfirm)
				{
					yield return null;
				}
				// After the user confirms, a restart is requested and the coroutine yields
				// forever, so no further file downloads and callback is never invoked.
				ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
				while(true)
				{
					yield return null;
				}
			}
			IEnumerator e = downloadAsset(version, it as Hashtable);
			while(e.MoveNext())
			{
				if(null != progressBuncher)
				{
					progressBuncher.setElmProgress(filename, (float)e.Current);
				}
				yield return null;
			}
			// Reports completion explicitly, because the last yielded progress was read before the
			// loader callback fired and may be below 1.
			if(null != progressBuncher)
			{
				progressBuncher.setElmProgress(filename, 1.0f);
			}
		}
		
		Loader loader = ServiceLocator<Loader>.Instance;
		if(null != loader)
		{
			loader.unload(GetType().Name);

			bool isFinish = false;
			ServiceLocator<RegularGarbageCollector>.Instance.unloadResources(() => { isFinish = true; }, true);
			while(!isFinish)
			{
				yield return null;
			}
		}

		string oldFileListJSON = configs.LoadedFileListJSON;
		if(oldFileListJSON == string.Empty)
		{
			oldFileListJSON = "{}";
		}
		// Merges by name: batch entries replace saved ones, including their lv, and saved files
		// outside this batch stay. The next check compares against this JSON.
		Hashtable oldFileList = MiniJSON.JsonDecode(oldFileListJSON) as Hashtable;
		foreach(object it in fileList)
		{
			Hashtable newFile = it as Hashtable;
			oldFileList[newFile["name"]] = newFile;
		}
		configs.LoadedFileListJSON = MiniJSON.JsonEncode(oldFileList);
		
		if(null != callback)
		{
			callback();
		}
	}
	
	/// <summary>
	/// Builds the URL from the bundle base, download folder, list version, platform and name plus
	/// .unity3d, and passes the entry's lv and hash to the loader.
	/// </summary>
	private IEnumerator downloadAsset(int version, Hashtable fileInfo)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		Loader loader = ServiceLocator<Loader>.Instance;
		Loader.DownLoadStatus status = new Loader.DownLoadStatus();
		bool isFinish = false;
		string name = (string)fileInfo["name"] + ".unity3d";
		string path = configs.UrlBase + configs.DownloadAssetsBase + version.ToString() + "/" + Configs.Platform + "/" + name;
		loader.load(GetType().Name, 
			Path.GetFileNameWithoutExtension(name),
			path + Loader.getQuery(), 
			(int)((double)fileInfo["lv"]),
			(uint)((double)fileInfo["hash"]), 
			true, false, true,
			(string assetName, object assetBundle) => { isFinish = true; },
			status); 
		while(!isFinish)
		{
			if(null != status.url_)
			{
				Url = status.url_;
			}
			if(!string.IsNullOrEmpty(status.error_))
			{
				LastError = status.error_;
			}
			// downloadFiles unboxes each yielded value with (float), so progress_ must be boxed as
			// a float; Url and LastError are refreshed each frame for outside readers.
			yield return status.progress_;
		}
	}
	
	/// <summary>
	/// Removes the language folder before building the server URL: with Language "ja",
	/// "ja/ui/title" becomes key "ui/title" and the URL ends in "ui/title.unity3d".
	/// </summary>
	private string getRealURL(string assetPath, int version = 0)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		string key = assetPath.Replace(configs.Language + "/", string.Empty);
		return Loader.getBaseUrl(key, Configs.LoadTarget.Server, false, version) + key + ".unity3d";
	}
	
	/// <summary>
	/// Resolves overrides recursively: a subtable named after the language wins, then one named
	/// after the resolution, then the key on this node. With {"ja": {"size": 10}, "size": 8} and
	/// language "ja", size is 10; with any other language it is 8.
	/// </summary>
	private object getElement(Hashtable node, string key, string language, string resolution)
	{
		object value = null;
		if(node.ContainsKey(language))
		{
			value = getElement((Hashtable)node[language], key, language, resolution);
			if(null != value)
			{
				return value;
			}
		}
		if(node.ContainsKey(resolution))
		{
			value = getElement((Hashtable)node[resolution], key, language, resolution);
			if(null != value)
			{
				return value;
			}
		}
		if(node.ContainsKey(key))
		{
			return node[key];
		}
		return null;
	}
	
	private List<object> getFilteredFileList(Hashtable fileList, bool isFirstLoad, LoadTiming load_timing)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		string language = configs.Language;
		string resolution = configs.AssetResolution;
		List<object> newList = new List<object>();
		foreach(DictionaryEntry it in fileList)
		{
			string key = it.Key.ToString();
			Hashtable h = (Hashtable)it.Value;
			// ロード情報が無ければスキップ
			object objLoadTiming = getElement(h, "loadTiming", language, resolution);
			int fileLoadTiming;
			if(null != objLoadTiming)
			{
				fileLoadTiming = (int)((double)(objLoadTiming));
				if((int)load_timing != fileLoadTiming)
					continue;
			}
			else
				continue;
			
			// First時の読み込みフラグ確認
			bool isFirst = true;
			object objFileIsFirstLoad = getElement(h, "isFirstLoad", language, resolution);
			// A missing isFirstLoad flag counts as false, so a first load keeps only entries
			// flagged true, while other loads keep both kinds.
			isFirst = (null != objFileIsFirstLoad && (bool)objFileIsFirstLoad);
			if(isFirstLoad && !isFirst)
				continue;
			
			// 言語チェック
			object objD_lang = getElement(h, "d_lang", language, resolution);
			bool isLoadAnyLang = false;
			object objIsLoadAnyLang = getElement(h, "loadAnyLang", language, resolution);
			isLoadAnyLang = (null != objIsLoadAnyLang && (bool)objIsLoadAnyLang);
			// d_lang is a comma-separated list. The value "none" or a true loadAnyLang keeps the
			// entry; otherwise DispLanguage must appear in the list, even though overrides are
			// resolved with Language.
			if(null != objD_lang)
			{
				string f_lang = objD_lang.ToString();
				if(f_lang != "none" && !isLoadAnyLang)
				{
					string[] strArray = f_lang.Split(',');
					List<string> list = new List<string>();
					list.AddRange(strArray);
					if(f_lang != "none" && !list.Contains(configs.DispLanguage))
						continue;
				}
			}
			Hashtable f = new Hashtable();
			f.Add("id", key);
			f.Add("seq", getElement(h, "seq", language, resolution));
			string name = (string)getElement(h, "name", language, resolution);
			f.Add("name", name);
			f.Add("ver", getElement(h, "ver", language, resolution));
			f.Add("hash", getElement(h, "hash", language, resolution));
			f.Add("size", getElement(h, "size", language, resolution));
			newList.Add(f);
		}
		// Sorts ascending by seq; every kept entry must carry seq as a number because the comparer
		// casts it to double.
		newList.Sort (
            delegate (object x, object y)
            {
                var indexX = (int)(double)(((Hashtable)x)["seq"]);
			    var indexY = (int)(double)(((Hashtable)y)["seq"]);
                return (indexX - indexY);
            }
        );
		return newList;
	}
	
	/// <summary>
	/// Each returned entry gets an lv field, the cache version used with its URL: 0 for new files,
	/// otherwise the saved lv, raised by one on a size change.
	/// </summary>
	private List<object> getNotInstalledFiles(Hashtable newFileList, int listVersion, bool isFirstLoad, LoadTiming timing)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		newList = getFilteredFileList(newFileList, isFirstLoad, timing);
		string fileListJSON = configs.LoadedFileListJSON;
		List<object> notInstalledFiles = new List<object>();
			// 保存されている情報がない
		if(string.IsNullOrEmpty(fileListJSON))
		{
			foreach(object it in newList)
			{
				Hashtable newFile = it as Hashtable;
				newFile["lv"] = 0.0;
			}
			
			return newList;
		}
		
		FileDataBase database = Singleton<FileDataBase>.Instance; 
		Hashtable loadedFileList = MiniJSON.JsonDecode(fileListJSON) as Hashtable;
		foreach(object nfObj in newList)
		{
			Hashtable newFile = nfObj as Hashtable;
			newFile["lv"] = 0.0;
			string assetName = (string)newFile["name"];
			if(Configs.AssetLoadTarget != Configs.LoadTarget.Server && database.isExist(assetName))
			{
				// アーカイブ内にあればキャッシュしない
				continue;
			}
			string url = getRealURL(assetName, listVersion);
			// Files whose real URL is not http-based are left out of the result.
			if(!url.StartsWith("http") && !url.StartsWith("https")) continue;
			if(!loadedFileList.ContainsKey(assetName))
			{
				// ファイル情報がない(新規)
				notInstalledFiles.Add(newFile);
			}
			else
			{
				// ファイル情報がある
				Hashtable fileInfo = loadedFileList[assetName] as Hashtable;
				// The saved lv is carried over even when the hash differs, so a changed file is
				// requested again at the same lv.
				if(fileInfo.ContainsKey("lv"))
				{
					newFile["lv"] = fileInfo["lv"];
				}
				uint newHash = (uint)((double)newFile["hash"]);
				uint oldHash = (uint)((double)fileInfo["hash"]);
				if(newHash != oldHash)
				{
					// hash値が違う
					notInstalledFiles.Add(newFile);
				}
				else
				{
					int newSize = (int)((double)newFile["size"]);
					int oldSize = (int)((double)fileInfo["size"]);
					if(newSize != oldSize)
					{
						// サイズが違う 仮想キャッシュサイズの管理から漏れているのでlvアップ
						newFile["lv"] = (double)newFile["lv"] + 1.0;
					}
					// Example: saved lv 2, equal hash, size 100 against 120 gives lv 3.
					// IsVersionCached(url, 3) is then false, so the file is listed again.
					int lv = (int)((double)newFile["lv"]);
					if(!Caching.IsVersionCached(url, lv))
					{
						// キャッシュに無い
						notInstalledFiles.Add(newFile);
					}
					else if(!Caching.MarkAsUsed(url, lv))
					{
						// キャッシュ取得に失敗
						notInstalledFiles.Add(newFile);
					}
				}
			}
		}
		
		return notInstalledFiles;
	}
}
