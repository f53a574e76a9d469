using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Caches loaded prefabs by name so each is loaded once per loader.
/// </summary>
public class PrefabLoader
{
	private Dictionary<string, GameObject> prefabDict_;

	public PrefabLoader()
	{
		prefabDict_ = new Dictionary<string, GameObject>();
	}

	public GameObject getPrefab(string name)
	{
		GameObject gameObject = null;
		if (prefabDict_.ContainsKey(name))
		{
			gameObject = prefabDict_[name];
		}
		else
		{
			gameObject = SceneResources.load<GameObject>(name);
			// A failed load is not cached, so the next request for that name tries again.
			if (gameObject != null)
			{
				prefabDict_.Add(name, gameObject);
			}
		}
		return gameObject;
	}
}
