// Downloads asset bundles, tables and lists one at a time, each request in a named group: bundles come from
// the packaged files, the local host or the asset server (file names hashed, versions from the file list),
// and a group's bundles stay loaded until unload.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Loader : MonoBehaviour
{
	public delegate void CallbackWWW(string assetName, object result);

	// Progress of one request, for callers that show it; url_ and error_ name the file being fetched and its failure.
	public class DownLoadStatus
	{
		public float progress_;
		public string url_;
		public string error_;
	}

	private class Request
	{
		public string group;
		public string assetName;
		public string url;
		public int lv;
		public uint hash;
		public bool isAssetBundle;
		public bool isCache;
		public bool retry;
		public CallbackWWW callback;
		public DownLoadStatus status;
		public bool cancelled;
	}

	private static int loadingCount_g = 0;

	private readonly List<Request> requests_ = new List<Request>();
	private Request current_ = null;
	private readonly Dictionary<string, List<AssetBundle>> groups_ = new Dictionary<string, List<AssetBundle>>();

	public static bool IsSomethingLoading
	{
		get { return 0 < loadingCount_g; }
	}

	public bool IsLoading
	{
		get { return null != current_ || 0 < requests_.Count; }
	}

	// A query added to server addresses so that a new session does not get a stale copy.
	public static string getQuery()
	{
		return "?t=" + ClockTimer.getUnixTime(DateTime.UtcNow).ToString();
	}

	// The folder a file of this asset version is fetched from, ending in "/".
	public static string getBaseUrl(string filename, Configs.LoadTarget target, bool isExist, int ver)
	{
		if (isExist)
		{
			return Configs.StreamingAssetsWWWAccessPath;
		}
		switch (target)
		{
		case Configs.LoadTarget.LocalHost:
			return Configs.LocalHostAssetBundlePath(true) + "/";
		case Configs.LoadTarget.StreamingAssets:
			return Configs.StreamingAssetsWWWAccessPath;
		}
		Configs configs = ServiceLocator<Configs>.Instance;
		return configs.UrlBase + configs.DownloadAssetsBase + ver.ToString() + "/" + Configs.Platform + "/";
	}

	public static string getTableBaseServerUrl(int version)
	{
		Configs configs = ServiceLocator<Configs>.Instance;
		return configs.UrlBase + configs.DownloadTablesBase + version.ToString() + "/" + Configs.Platform + "/";
	}

	// Files are stored under the MD5 of their name: "dir/name.ext" becomes "dir/<md5 of name>.ext" (without
	// ".ext" when withExtension is false).
	public static string getHashFilePath(string path, bool withExtension)
	{
		string file = Path.GetFileNameWithoutExtension(path);
		string head = path.Substring(0, path.Length - Path.GetFileName(path).Length);
		return head + MD5.Compute(file) + (withExtension ? Path.GetExtension(path) : string.Empty);
	}

	// Loads the bundle fileName (a name such as "x/name.unity3d") into group.
	public void load(string group, string fileName, CallbackWWW callback)
	{
		string name = Path.GetFileNameWithoutExtension(fileName);
		int lv = 0;
		int ver = 0;
		uint hash = 0;
		Hashtable fileList = MiniJSON.JsonDecode(ServiceLocator<Configs>.Instance.LoadedFileListJSON ?? string.Empty) as Hashtable;
		string key = MD5.Compute(name);
		if (null != fileList && fileList.ContainsKey(key))
		{
			HashAccessor entry = new HashAccessor(fileList[key] as Hashtable);
			lv = entry.getInt("lv");
			ver = entry.getInt("ver");
			hash = (uint)entry.getLong("hash");
		}
		bool isExist = Singleton<FileDataBase>.Instance.isExist(fileName);
		string url = getBaseUrl(fileName, Configs.AssetLoadTarget, isExist, ver) + fileName;
		if (!isExist && Configs.LoadTarget.Server == Configs.AssetLoadTarget)
		{
			url = getHashFilePath(url, true);
		}
		load(group, name, url, lv, hash, true, true, true, callback, null);
	}

	// One request: a bundle (isAssetBundle; bundles always go through the engine's cache, which the installer fills with isCache false) or text; with retry a failed fetch is tried once more.
	public void load(string group, string assetName, string url, int lv, uint hash, bool isAssetBundle, bool isCache, bool retry, CallbackWWW callback, DownLoadStatus status)
	{
		Request request = new Request();
		request.group = group;
		request.assetName = assetName;
		request.url = url;
		request.lv = lv;
		request.hash = hash;
		request.isAssetBundle = isAssetBundle;
		request.isCache = isCache;
		request.retry = retry;
		request.callback = callback;
		request.status = status;
		requests_.Add(request);
		++loadingCount_g;
	}

	public void loadTable(string group, string fileName, int version, uint hash, CallbackWWW callback, DownLoadStatus status)
	{
		string url;
		switch (Configs.TableLoadTarget)
		{
		case Configs.LoadTarget.LocalHost:
			url = Configs.LocalHostTablePath(true) + "/" + fileName;
			break;
		case Configs.LoadTarget.StreamingAssets:
			url = Configs.StreamingAssetsWWWAccessPath + fileName;
			break;
		default:
			url = getTableBaseServerUrl(version) + fileName;
			break;
		}
		load(group, Path.GetFileNameWithoutExtension(fileName), url, version, hash, true, true, true, callback, status);
	}

	public void unload(string group)
	{
		List<AssetBundle> bundles;
		if (!groups_.TryGetValue(group, out bundles))
		{
			return;
		}
		groups_.Remove(group);
		foreach (AssetBundle bundle in bundles)
		{
			if (null != bundle)
			{
				bundle.Unload(false);
			}
		}
	}

	// Drops the group's waiting requests and the running one if it is the group's; their callbacks never run.
	public void cancelRequest(string group)
	{
		for (int i = requests_.Count - 1; 0 <= i; --i)
		{
			if (requests_[i].group == group)
			{
				requests_.RemoveAt(i);
				--loadingCount_g;
			}
		}
		if (null != current_ && current_.group == group)
		{
			current_.cancelled = true;
		}
	}

	public void cancelAllRequest()
	{
		loadingCount_g -= requests_.Count;
		requests_.Clear();
		if (null != current_)
		{
			current_.cancelled = true;
		}
	}

	// Like cancelAllRequest, and the running download is left at once; the work runs when the returned enumerator is stepped.
	public IEnumerator stopAllRequest()
	{
		cancelAllRequest();
		if (null != current_)
		{
			StopAllCoroutines();
			current_ = null;
			--loadingCount_g;
		}
		yield break;
	}

	void Update()
	{
		if (null != current_ || 0 == requests_.Count)
		{
			return;
		}
		current_ = requests_[0];
		requests_.RemoveAt(0);
		StartCoroutine(run(current_));
	}

	void OnDestroy()
	{
		loadingCount_g -= requests_.Count + ((null != current_) ? 1 : 0);
		requests_.Clear();
		current_ = null;
	}

	private IEnumerator run(Request request)
	{
		object result = null;
		for (int attempt = 0; attempt < (request.retry ? 2 : 1) && !request.cancelled; ++attempt)
		{
			if (null != request.status)
			{
				request.status.url_ = request.url;
				request.status.error_ = null;
				request.status.progress_ = 0f;
			}
			WWW www = request.isAssetBundle
				? WWW.LoadFromCacheOrDownload(request.url, request.lv, request.hash)
				: new WWW(request.url);
			while (!www.isDone)
			{
				if (null != request.status)
				{
					request.status.progress_ = www.progress;
				}
				yield return null;
			}
			if (!string.IsNullOrEmpty(www.error))
			{
				if (null != request.status)
				{
					request.status.error_ = www.error;
				}
				www.Dispose();
				continue;
			}
			result = request.isAssetBundle ? (object)www.assetBundle : www.text;
			www.Dispose();
			break;
		}
		if (null != request.status)
		{
			request.status.progress_ = 1f;
		}
		AssetBundle bundle = result as AssetBundle;
		if (null != bundle)
		{
			List<AssetBundle> bundles;
			if (!groups_.TryGetValue(request.group, out bundles))
			{
				bundles = new List<AssetBundle>();
				groups_.Add(request.group, bundles);
			}
			bundles.Add(bundle);
		}
		current_ = null;
		--loadingCount_g;
		if (!request.cancelled && null != request.callback)
		{
			request.callback(request.assetName, result);
		}
	}
}
