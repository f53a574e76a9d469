// A set of asset bundles kept loaded for a scene or for the whole game (SceneResources' local and global assets):
// loads them through the Loader in one group, then finds assets by bundle and name, at once or asynchronously.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ResidentAsset : MonoBehaviour
{
	/// <summary>
	/// Loader group the bundles were loaded under, which OnDestroy unloads; it stays null until
	/// load runs, so destroying the component earlier unloads nothing.
	/// </summary>
	private string group_ = null;
	// Bundles by file name ("globalAssets.unity3d") and by the name without extension.
	private readonly Dictionary<string, AssetBundle> bundles_ = new Dictionary<string, AssetBundle>();
	/// <summary>
	/// Bundles in the order their loads answered; the lookups by asset name search it from first to
	/// last, and a load that gave no bundle adds nothing.
	/// </summary>
	private readonly List<AssetBundle> order_ = new List<AssetBundle>();

	// True once every requested bundle has answered.
	public bool IsValid { get; private set; }

	/// <summary>
	/// Counts down once per answer, failed ones included, so IsValid turns true even when some
	/// bundles failed; an empty fileNames array sets IsValid and calls onLoaded at once.
	/// </summary>
	public void load(string group, string[] fileNames, Action onLoaded)
	{
		group_ = group;
		IsValid = false;
		int waiting = fileNames.Length;
		if (0 == waiting)
		{
			IsValid = true;
			if (null != onLoaded)
			{
				onLoaded();
			}
			return;
		}
		Loader loader = ServiceLocator<Loader>.Instance;
		foreach (string fileName in fileNames)
		{
			// Copied so that each callback stores its bundle under its own file name.
			string key = fileName;
			loader.load(group, fileName, delegate(string assetName, object result)
			{
				AssetBundle bundle = result as AssetBundle;
				if (null != bundle)
				{
					bundles_[key] = bundle;
					// For example, "globalAssets.unity3d" is also found as "globalAssets"; a later
					// bundle with the same name overwrites the earlier one.
					bundles_[Path.GetFileNameWithoutExtension(key)] = bundle;
					order_.Add(bundle);
				}
				if (0 == --waiting)
				{
					IsValid = true;
					if (null != onLoaded)
					{
						onLoaded();
					}
				}
			});
		}
	}

	private AssetBundle find(string bundleName)
	{
		AssetBundle bundle;
		return (null != bundleName && bundles_.TryGetValue(bundleName, out bundle)) ? bundle : null;
	}

	/// <summary>
	/// When two bundles hold the asset, the one loaded first wins.
	/// </summary>
	private AssetBundle findContaining(string filename)
	{
		foreach (AssetBundle bundle in order_)
		{
			if (null != bundle && bundle.ContainsU5S(filename))
			{
				return bundle;
			}
		}
		return null;
	}

	public UnityEngine.Object load(string bundleName, string filename, Type type)
	{
		AssetBundle bundle = find(bundleName);
		return (null == bundle) ? null : bundle.LoadU5S(filename, type);
	}

	public UnityEngine.Object load(string filename, Type type)
	{
		AssetBundle bundle = findContaining(filename);
		return (null == bundle) ? null : bundle.LoadU5S(filename, type);
	}

	public void loadAsync(string bundleName, string filename, Action<object> callback, Type type)
	{
		loadAsync(find(bundleName), filename, callback, type);
	}

	public void loadAsync(string filename, Action<object> callback, Type type)
	{
		loadAsync(findContaining(filename), filename, callback, type);
	}

	/// <summary>
	/// With no bundle, the callback gets null at once; otherwise it runs on a later frame, and not
	/// at all if this object is disabled or destroyed first.
	/// </summary>
	private void loadAsync(AssetBundle bundle, string filename, Action<object> callback, Type type)
	{
		if (null == bundle)
		{
			callback(null);
			return;
		}
		StartCoroutine(waitRequest(bundle.LoadAsyncU5S(filename, type), callback));
	}

	private IEnumerator waitRequest(AssetBundleRequest request, Action<object> callback)
	{
		while (!request.isDone)
		{
			yield return null;
		}
		callback(request.asset);
	}

	public UnityEngine.Object[] loadAll(string bundleName)
	{
		AssetBundle bundle = find(bundleName);
		return (null == bundle) ? null : bundle.LoadAllAssets();
	}

	void OnDestroy()
	{
		bundles_.Clear();
		order_.Clear();
		IsValid = false;
		// InstanceOrNull keeps teardown from creating a Loader just to unload.
		Loader loader = ServiceLocator<Loader>.InstanceOrNull;
		if (null != group_ && null != loader)
		{
			loader.unload(group_);
		}
	}
}
