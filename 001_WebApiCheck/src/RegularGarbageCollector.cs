// Frees unused assets and managed memory: on request (unloadResources, then the callback) and, while IsValid,
// once every interval on its own; loaders switch it off while bundles load.
using System;
using System.Collections;
using UnityEngine;

public class RegularGarbageCollector : MonoBehaviour
{
	private const float intervalSec_g = 60f;

	private float lastTime_ = 0f;
	private bool isUnloading_ = false;

	public bool IsValid { get; set; }

	void Awake()
	{
		IsValid = true;
		lastTime_ = Time.realtimeSinceStartup;
	}

	void Update()
	{
		float now = Time.realtimeSinceStartup;
		if (!IsValid || isUnloading_)
		{
			lastTime_ = now;
			return;
		}
		if (now - lastTime_ < intervalSec_g)
		{
			return;
		}
		lastTime_ = now;
		unloadResources();
	}

	// Unloads unused assets, then (with collect) collects managed memory, then calls onFinish.
	public void unloadResources(Action onFinish = null, bool collect = false)
	{
		StartCoroutine(unload(onFinish, collect));
	}

	private IEnumerator unload(Action onFinish, bool collect)
	{
		isUnloading_ = true;
		AsyncOperation operation = Resources.UnloadUnusedAssets();
		while (!operation.isDone)
		{
			yield return null;
		}
		if (collect)
		{
			GC.Collect();
		}
		isUnloading_ = false;
		if (null != onFinish)
		{
			onFinish();
		}
	}
}
