/*
 * At startup, loads the mypageRoot prefab from globalAssets.unity3d and passes it to
 * SceneManager.createScenePrefab.
 */
using UnityEngine;

public class maypageTest : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		SceneManager scene = ServiceLocator<SceneManager>.Instance;
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mypageRoot");
		
		scene.createScenePrefab(prefab);
	}
}
