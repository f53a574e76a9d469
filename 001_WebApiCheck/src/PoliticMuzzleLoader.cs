// Loads the muzzle node prefabs of the town map's cannons: one prefab per building grade, named as the grade and kept in the building's asset bundle; IsRunnning is true while any is still loading.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PoliticMuzzleLoader
{
	private readonly Dictionary<string, GameObject> prefabs_ = new Dictionary<string, GameObject>();
	private readonly Dictionary<string, List<Action<GameObject>>> waiting_ = new Dictionary<string, List<Action<GameObject>>>();

	public bool IsRunnning
	{
		get { return waiting_.Count > 0; }
	}

	// callback gets the prefab of buildingGradeId once it is loaded; nothing when there is none.
	public void load(string buildingGradeId, Action<GameObject> callback)
	{
		if (string.IsNullOrEmpty(buildingGradeId))
		{
			return;
		}
		GameObject prefab;
		if (prefabs_.TryGetValue(buildingGradeId, out prefab))
		{
			if (prefab != null && callback != null)
			{
				callback(prefab);
			}
			return;
		}
		List<Action<GameObject>> callbacks;
		if (waiting_.TryGetValue(buildingGradeId, out callbacks))
		{
			callbacks.Add(callback);
			return;
		}
		PoliticBuildingLoader buildingLoader = Singleton<PoliticBuildingLoader>.Instance;
		string assetGroup = buildingLoader.getAssetGroup(buildingGradeId);
		if (string.IsNullOrEmpty(assetGroup))
		{
			prefabs_[buildingGradeId] = null;
			return;
		}
		waiting_[buildingGradeId] = new List<Action<GameObject>> { callback };
		ServiceLocator<Loader>.Instance.load(buildingLoader.getGroupName(), AssetPathConverter.convertUnity3dUrl(assetGroup), (assetName, result) =>
		{
			AssetBundle bundle = result as AssetBundle;
			GameObject loaded = bundle != null ? Unity5Support.LoadU5S(bundle, buildingGradeId, typeof(GameObject)) as GameObject : null;
			finish(buildingGradeId, loaded);
		});
	}

	private void finish(string buildingGradeId, GameObject prefab)
	{
		List<Action<GameObject>> callbacks;
		if (!waiting_.TryGetValue(buildingGradeId, out callbacks))
		{
			return;
		}
		waiting_.Remove(buildingGradeId);
		prefabs_[buildingGradeId] = prefab;
		if (prefab == null)
		{
			return;
		}
		foreach (Action<GameObject> callback in callbacks)
		{
			if (callback != null)
			{
				callback(prefab);
			}
		}
	}

	public void clear()
	{
		prefabs_.Clear();
		waiting_.Clear();
	}
}
