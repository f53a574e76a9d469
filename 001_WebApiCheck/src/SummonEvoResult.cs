/*
 * Shows the result of an evolution: it passes the new status to the summon cache, opens the
 * monster detail window over this scene, and closes itself through toFinish when that window
 * closes or the Android back key is pressed. The insert event manager is notified at setup and at
 * finish, and onClose restores the settings BGM and removes the back-key action.
 */
using System.Collections;
using UnityEngine;

public class SummonEvoResult : HudScenePrefab {

	public SummonEvoResult() {}
	
	//--------------------------------------------------------------------------------------------------

	protected override IEnumerator onStart(Hashtable initHash) {
		ServiceLocator<SoundPlayer>.Instance.bgmPlay("nt_jing_mas_011", 0f, -1f, false, 1, null);
		
		summonMonsterStatus newStatus = (summonMonsterStatus)initHash["newStatus"];
		summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
		
		summonCache.replaceStatus(newStatus);
		// Waits one frame after the cache update before registering the back key and pushing the
		// detail window.
		yield return null;
		
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toFinish);
		
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetailWindow");
		SceneManager manager = ServiceLocator<SceneManager>.Instance;
		
		Hashtable toDetailHash = new Hashtable()
		{
			{ summonMonsterDetailPrefab.baseStatusKey_g, newStatus },
			{ summonMonsterDetailPrefab.protectButtonKey_g, false },
			{ summonMonsterDetailPrefab.storyButtonKey_g, false },
		};

		// The close callback ignores the returned hash and only finishes this scene.
		manager.pushScenePrefab_visiblePrev(prefab, toDetailHash, null, (Hashtable hash) =>
		                                    {
			toFinish();
		});

		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		IEUiMng.call("evolutionResultSetup");
	}
	
	//--------------------------------------------------------------------------------------------------
	
	protected override IEnumerator onClose() {
		ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1f, true);
		HudMain.Instance.popAndroidBackKeyAction (androidBackKeyActionId_);
		yield break;
	}

	//--------------------------------------------------------------------------------------------------
	
	private void toFinish() {
		// Both the back key and the detail window's close callback lead here; the guard skips the
		// work unless the scene is forward and not already deleting.
		if (!IsFowardScene || isDeleting) {
			return;
		}
		onDelete(null);

		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		IEUiMng.call("evolutionResultEnd");
	}
}
