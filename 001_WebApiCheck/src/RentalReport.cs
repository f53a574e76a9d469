/*
 * A HUD scene reporting a rental result: it fills localized texts with the "value" entry formatted
 * into the body, shows a talking character, and shows the reward message only when "noReward" is
 * false. The full-screen mask and toBack close with null, toInbox with an empty Hashtable.
 * onOpenScene, pushScenePrefab and defaultCallback clear the HUD and replace every open scene with
 * a named prefab once the layout switch ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RentalReport : HudScenePrefab
{
	public static readonly string valueKey_g = "value";

	public static readonly string noReward_g = "noReward";

	[SerializeField]
	SpriteText title_ = null;

	[SerializeField]
	SpriteText bodyMsg_ = null;

	[SerializeField]
	SpriteText rewardMsg_ = null;

	[SerializeField]
	SpriteText info_ = null;

	[SerializeField]
	SpriteText btnLabel_ = null;

	[SerializeField]
	UIButton inboxBtn_ = null;

	[SerializeField]
	GameObject imageRoot_ = null;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		HashAccessor hashAccessor = new HashAccessor(initHash);
		MessageTableAccessor mesTable = Singleton<MessageTableAccessor>.Instance;

		title_.Text		= mesTable.getMessage("WindowMsg_208_Title");
		bodyMsg_.Text	= StringUtil.format(mesTable.getMessage("WindowMsg_208_Body"), hashAccessor.getInt(valueKey_g));
		rewardMsg_.Text	= mesTable.getMessage("WindowMsg_208_Body2");
		info_.Text		= mesTable.getMessage("WindowMsg_208_Body3");

		btnLabel_.Text	= mesTable.getMessage("SystemMsg_OK");

		// Hidden first; its final visibility is set from "noReward" at the end of onStart.
		rewardMsg_.gameObject.SetActive(false);


		// キャラクター
		HudRoot hub = ServiceLocator<HudRoot>.Instance;
		// Offset between actual and base half heights; the character is placed at -y, e.g. 80
		// gives -80.
		float y = hub.ScreenHeightHalf - Configs.baseScreenHeight_g / 2f;

		// フィールドキャラ読み込み
		TalkingMecanimCharacter talker = null;
		GameObject talkingPrefabLoaded = SceneResources.load<GameObject>("firstLoadAssets.unity3d", "talker_01");
		GameObject talkerObject = Instantiate(talkingPrefabLoaded) as GameObject;
		talkerObject.transform.parent = imageRoot_.transform;
		talkerObject.transform.localPosition = new Vector3(0f, -y, -1f);
		talker = talkerObject.AddComponent<TalkingMecanimCharacter>();
		talker.setup();

		TalkingCharacterController.MecanimCommandValue mecCommand = new TalkingCharacterController.MecanimCommandValue();
		mecCommand.setAnimeIds(1, 1, 1, 1, 1);
		talker.playAnime(1, mecCommand);


		GameObject mask = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent = this.transform;
		mask.transform.localPosition = Vector3.forward * 0.1f;
		mask.transform.localScale = Vector3.one;

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		UIButton button = mask.GetComponent<UIButton>();
		button.SetSize(hudRoot.ScreenWidthHalf*2f, hudRoot.ScreenHeightHalf*2f);
		button.CalcSize();
		button.AddInputDelegate((ref POINTER_INFO ptr) =>
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toBack();
			}
		});

		// "noReward" must be present as a boxed bool; unboxing a missing entry throws.
		rewardMsg_.gameObject.SetActive(!(bool)initHash[noReward_g]);

		yield break;
	}


	protected override IEnumerator onClose()
	{
		return base.onClose();
	}

	void toBack()
	{
		onDelete(null);
	}
	void toBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}
	void toInbox()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		Hashtable hash = new Hashtable();

		// An empty table rather than null lets the opener tell an inbox request apart from a plain
		// close.
		onDelete(hash);
	}

	void onOpenScene(string prefabName, Hashtable initHash, SceneManager.PrefabEndCallback endCallback)
	{
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.clearLayout();
		
		// トップ画面はメニュー表示を出さない
		HudMain.Instance.pushLayout("none", (HudLayoutSwitcher.LayoutEndEvent obj) =>
		{
			// The layout callback can arrive before the switch ends; only the end event goes on.
			if (!obj.IsEnd) return;
			
			SceneManager manager = ServiceLocator<SceneManager>.Instance;
			// All scenes are removed first so the pushed prefab becomes the only scene.
			manager.removeAllScene();
			
			// 新しいシーンを読み込む
			StartCoroutine(pushScenePrefab(prefabName, initHash, endCallback));
		});
	}
	
	IEnumerator pushScenePrefab(string prefabName, Hashtable initHash, SceneManager.PrefabEndCallback endCallback)
	{
		SceneManager manager = ServiceLocator<SceneManager>.Instance;
		
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", prefabName);
		
		// Waits one frame between loading the prefab and pushing it.
		yield return null;
		
		manager.pushScenePrefab_invisiblePrev(prefab, initHash
			, delegate(GameObject go){
				// Fires the shared scene-start handling once the new scene's GameObject is
				// created.
				HudMain.Instance.CallbackHolder.SceneStartCallback();
			}
			, endCallback
			);
	}
	
	void defaultCallback(Hashtable hashTable)
	{
		// メニュー表示サイズに戻しておく
		HudMain.Instance.Politic.setPoliticHudLayout();
		
		// Runs after the layout is restored, then hands over to the shared default scene-end
		// handling.
		HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
	}
}
