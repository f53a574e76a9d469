/*
 * Hosts the PvP drop window as a HUD scene. onStart instantiates the window under this object,
 * waits one frame, then hooks both its back button and the Android back key to close. close frees
 * the icons, pops that back-key action and deletes the scene.
 */
using System.Collections;
using UnityEngine;

public class QuestSelectPvpDropWrapView : HudScenePrefab
{
	private BattlePvpDropWindow dropWindow_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battlePvpDropViewWindow");
		GameObject instanse = Object.Instantiate(prefab) as GameObject;
		instanse.transform.parent = base.transform;
		instanse.transform.localPosition = Vector3.zero;
		yield return null;
		dropWindow_ = instanse.GetComponent<BattlePvpDropWindow>();
		dropWindow_.setBackButtonDel(close);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);
	}

	private void close()
	{
		dropWindow_.freeIcon();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		onDelete(null);
	}
}
