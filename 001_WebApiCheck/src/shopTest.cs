/*
 * Loads the shop top menu prefab from a global asset bundle and creates it as a scene prefab.
 */
using UnityEngine;

public class shopTest : MonoBehaviour
{
	void Start()
	{
		SceneManager		sceneManager		= ServiceLocator<SceneManager>.Instance;
		GameObject			prefab				= SceneResources.load<GameObject>("globalAssets.unity3d", "shopTopMenu");
		sceneManager.createScenePrefab(prefab);
	}
}
