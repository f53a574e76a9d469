/*
 * Runs the event and friend code screen as a HUD scene with an input tab and a history tab.
 * onStart labels the tabs, waits a frame, pushes the header with back, home and help actions, and
 * registers the Android back key. It then waits, in order, for tab setup, the input panel and the
 * history panel before adding a select sound to each tab. toBack pops the layout and deletes the
 * scene, while toHome deletes it with a toMap flag.
 */
using UnityEngine;
using System.Collections;

public class EventAndFriendCodeInput : HudScenePrefab
{
	[SerializeField] private SpriteText inputTab_;
	[SerializeField] private SpriteText historyTab_;
	[SerializeField] private SpriteText okBtn_;
	[SerializeField] private GameObject[] tabs_;

	[SerializeField] private EventCodeInputScreen inputPanel_;
	[SerializeField] private EventCodeHistoryScreen historyPanel_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		
		historyTab_.Text = msgTable_.getMessage("SystemMsg_EventCode_HistoryTab");
		inputTab_.Text = msgTable_.getMessage("SystemMsg_EventCode_InputTab");
		okBtn_.Text = msgTable_.getMessage("SystemMsg_OK");
		yield return null;

		// setup layout
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(
				msgTable_.getMessage("HeaderMsg_059"),

				// 1. 戻る
				toBack,

				// 2. ホーム
				toHome,

				// 3. ヘルプ
				() => {
					HudMain.Instance.Generic.openHelpWindow("Html_Guide36");
				}
		);

		// androidの戻るボタン押し時の処理
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( toBack);

		yield return StartCoroutine( TabUtil.InitTabs(tabs_));

		yield return StartCoroutine(inputPanel_.onStart(initHash));
		// The history panel starts only after the input panel has finished, and it waits for its
		// own server request.
		yield return StartCoroutine(historyPanel_.onStart());

		foreach (GameObject obj in tabs_)
		{
			UIRadioBtn btn_ = obj.GetComponent<UIRadioBtn>();

			btn_.SetValueChangedDelegate(
				(iui) =>
				{
					if (iui.gameObject.GetComponent<UIRadioBtn>().Value)
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
					}
				});
		}
	}

	void adjustTabs()
	{
		StartCoroutine(TabUtil.InitTabs(tabs_));
	}

	protected override System.Collections.IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}

	void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		// レイアウトを戻す
		HudMain.Instance.popLayout();

		// 片付け
		onDelete(null);
	}

	void toHome()
	{
		Hashtable hash = new Hashtable();
		hash.Add("toMap", true);
		onDelete(hash);
	}

}
