using UnityEngine;
using System.Collections;

/// <summary>
/// test battle event area scene.
/// </summary>
public class TestBattleEventAreaScene : HudScenePrefab
{
	// Create this instance.
	public static GameObject create()
	{
		// シーンをロード
		GameObject prefab = SceneResources.load< GameObject >( "globalAssets.unity3d", "testBattleEventAreaScene" );
		return prefab;
	}

	// 開始
	override protected IEnumerator onStart (Hashtable initHash)
	{
		Vector3 pos = Vector3.zero;

		BattleQuestStroyAreaSelectHud hud = BattleQuestStroyAreaSelectHud.create("1", null);
		// The HUD's local position is saved before reparenting and restored afterwards, so it
		// keeps its prefab offset under this scene.
		pos = hud.transform.localPosition;
		hud.transform.parent = this.transform;
		hud.transform.localPosition = pos;

		// Returning null is accepted as an empty coroutine.
		return null;	//何らかのコルーチンが入ってれば可。
	}
}
