/*
 * Runs the data-transfer screen as a HUD scene. onStart waits one frame, pushes the header layout
 * with back, home and help actions, and registers the Android back key. It then localizes the two
 * tab labels, sets up the set and code-entry panels, and wires the tab sounds. toBack and toHome
 * both end in onDelete: toBack first pops the layout and saves the sound volume, while toHome
 * passes a toMap flag instead.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 引き継ぎ設定
/// </summary>
public class DataTransfer : HudScenePrefab
{
	[SerializeField] private SpriteText hikiTsugiSetTab_;
	[SerializeField] private SpriteText hikiTsugiEnterTab_;
	[SerializeField] private UIPanelManager panelManager_;
	[SerializeField] private GameObject[] tabs_;
	[SerializeField] private DataSetPanel dataSet_;
	[SerializeField] private dataCodeEntry dataCodeEntry_;

	private SoundPlayer soundPlayer_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor> .Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer> .Instance;

		yield return null;

		// setup layout
		HudMain.Instance.pushLayout ("header", null);
		HudMain.Instance.Generic.setupHeader (
				msgTable.getMessage ("HeaderMsg_067"),

				// 1. 戻る
				toBack,

				// 2. ホーム
				toHome,

				// 3. ヘルプ
				() => {
					HudMain.Instance.Generic.openHelpWindow ("Html_Guide38");
				}
		);

		// androidの戻るボタン押し時の処理
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( toBack);

		hikiTsugiSetTab_.Text = msgTable.getMessage("SystemMsg_DataAssumption_SettingTab");
		hikiTsugiEnterTab_.Text = msgTable.getMessage("SystemMsg_DataAssumption_InputTab");

		dataSet_.Setup();
		dataCodeEntry_.Setup();
		SetupTabs();
		
		// Started without being awaited, so onStart carries on while the tabs are still
		// initialising.
		StartCoroutine( TabUtil.InitTabs(tabs_));
		localizeTextScale.LangScale[] enterLangList = new localizeTextScale.LangScale[] {
																				new localizeTextScale.LangScale("de", 0.8f)
																				};
		// The list pairs the language code de with a 0.8 factor, and getScale uses it together
		// with the tab's current transform to set the enter tab's scale.
		hikiTsugiEnterTab_.transform.localScale = localizeTextScale.Instance.getScale(enterLangList, hikiTsugiEnterTab_.transform);

	}

	void toBack()
	{
		// Ignores the press when this scene is not in front or is already being deleted, so a
		// second press during deletion does nothing.
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		// レイアウトを戻す
		HudMain.Instance.popLayout();
		soundPlayer_.saveVolume();
		// 片付け
		onDelete(null);
	}

	void toHome()
	{
		Hashtable hash = new Hashtable();
		hash.Add("toMap", true);
		onDelete(hash);
	}

	// タブ初期化
	void SetupTabs()
	{
		foreach (GameObject tab in tabs_)
		{
			UIRadioBtn controlBase = tab.GetComponent<UIRadioBtn>();

			controlBase.SetValueChangedDelegate(
				(IUIObject obj) =>
				{
					// Plays the sound only for the button that became selected, not for the one
					// being cleared.
					if (obj.gameObject.GetComponent<UIRadioBtn>().Value)
					{
						soundPlayer_.sePlay("nt_sys_000");
					}
				});
		}
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}
}
