using System;
using UnityEngine;
using System.Collections.Generic;

public class ServiceLocatorRoot : MonoBehaviour {
	private enum PlayPhase {
		play,
		pause,
		busy,
	}

	private HashSet<MonoBehaviour>	pauseObjectsList_ = null;
	private PlayPhase	playPhase_ = PlayPhase.play;
	private static bool	isShuttingDown_ = false;

	void Awake()
	{
		// Check to make sure only one root object is in the scene.
		ServiceLocatorRoot[] roots = FindObjectsOfType(typeof(ServiceLocatorRoot)) as ServiceLocatorRoot[];
		// Every other root is destroyed, so the root whose Awake ran last survives.
		foreach (ServiceLocatorRoot root in roots)
		{
			// Not best practice!  If the root object is the same as this, we don't want
			// to destroy it.
			if (null != root && this != root)
			{
				DestroyObject(root.gameObject);
			}
		}
	}
	
	void OnApplicationQuit()
	{
		isShuttingDown_ = true;
		
		ServiceLocatorRoot[] roots = FindObjectsOfType(typeof(ServiceLocatorRoot)) as ServiceLocatorRoot[];
		foreach (ServiceLocatorRoot root in roots)
		{
			// Not best practice!  If the root object is the same as this, we don't want
			// to destroy it.
			if (null != root && this != root)
			{
				DestroyImmediate(root.gameObject);
			}
		}
	}

	private void OnDestroy()
	{
		// Reset so a root destroyed while paused does not leave the game frozen.
		Time.timeScale = 1.0f;

		// During quit the locators are not released.
		if (isShuttingDown_)
		{
			return;
		}

		try {
			ServiceLocatorClassCollection.release();
		}
		catch (Exception)
		{
		}
	}

	public void	pause()
	{
		if (playPhase_ != PlayPhase.play)
		{
			return;
		}

		playPhase_ = PlayPhase.pause;

		pauseObjectsList_ = new HashSet<MonoBehaviour>();
		Time.timeScale = 0.0f;
		MonoBehaviour[] monoBehaviours = FindObjectsOfType(typeof(MonoBehaviour)) as MonoBehaviour[];
		foreach (MonoBehaviour mono in monoBehaviours)
		{
			// Behaviours with any hideFlags are left running.
			if (mono.hideFlags != HideFlags.None)
			{
				continue;
			}
			mono.enabled = false;
			pauseObjectsList_.Add(mono);
		}

		ServiceLocatorRoot[] roots = FindObjectsOfType(typeof(ServiceLocatorRoot)) as ServiceLocatorRoot[];
		// Roots stay enabled and unlisted so play can later be called on them.
		foreach (ServiceLocatorRoot root in roots)
		{
			root.enabled = true;
			if (pauseObjectsList_.Contains(root))
			{
				pauseObjectsList_.Remove(root);
			}
		}
	}

	public void	play()
	{
		if (playPhase_ != PlayPhase.pause)
		{
			return;
		}

		// A pause phase without a list returns here and stays in pause.
		if (null == pauseObjectsList_)
		{
			// 部分的にポーズがかかってない状態で play に入ることがあって不具合になることがある応急対応
			return;
		}

		// busy keeps pause and play from re-entering while behaviours are re-enabled.
		playPhase_ = PlayPhase.busy;

		foreach(MonoBehaviour mono in pauseObjectsList_)
		{
			if (mono != null)
			{
				mono.enabled = true;
			}
		}
		pauseObjectsList_.Clear();
		pauseObjectsList_ = null;
		Time.timeScale = 1.0f;

		playPhase_ = PlayPhase.play;
	}

	public void	stop()
	{
		foreach (UnityEngine.GameObject obj in FindObjectsOfType(typeof(UnityEngine.GameObject)))
		{
			GameObject gObj = obj;
			// Only top-level objects: the whole tree is switched off, then the top object alone is
			// switched back on, leaving its children inactive.
			if (gObj.transform.parent != null)
			{
				continue;
			}

			// ServiceLocator ツリーなら止めない
			if (gObj.GetComponent<ServiceLocatorRoot>() != null)
			{
				continue;
			}

			GameObjectUtil.SetActiveRecursively(gObj, false);
			gObj.SetActive(true);
		}
	}
}
