/*
 * On start, loads the BattleQuestStroyScene prefab and pushes it onto the scene manager with
 * pushScenePrefab_invisiblePrev.
 */
using UnityEngine;

public class TestBattleEventAreaRun : MonoBehaviour
{
	void Start ()
	{
		GameObject page = BattleQuestStroyScene.createPrefab ();
		var sceneManager = ServiceLocator<SceneManager>.Instance;
		sceneManager.pushScenePrefab_invisiblePrev( page );
	}
}
