/*
 * On Start, loads the "missiontRoot" prefab from the global bundle and pushes it as a scene.
 */
using UnityEngine;

public class AchievementTest : MonoBehaviour
{
	private void Start()
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "missiontRoot");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, null, null, null);
	}

	private void Update()
	{
	}
}
