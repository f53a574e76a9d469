/*
 * Loads the hudAnimationTester prefab from the global bundle and has the scene manager create it.
 */
using UnityEngine;

public class HudTest : MonoBehaviour {
	void Start()
	{
		GameObject obj = SceneResources.load<GameObject>("globalAssets.unity3d", "hudAnimationTester");
		ServiceLocator<SceneManager>.Instance.createScenePrefab(obj, null, null, null);
	}
}
