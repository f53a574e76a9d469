/*
 * Builds a settings screen with gem, push, sound and chat tabs, localizing the tab labels and
 * pushing the header layout. With a "fromChat" key it locks every tab but the last and wires the
 * header back toward chat. Otherwise it starts the push/gem and message panels with back, home and
 * help actions. toBack and toHome save volume and close the push/gem panel before deleting, and
 * onClose removes the Android back-key action registered during start.
 */
using System;
using System.Collections;
using UnityEngine;


public class SoundGemScreen : HudScenePrefab
{
	[SerializeField]
	private SoundSetting soundSetting_;
	[SerializeField]
	private PushOrGemSettingHud pushGemSetting_;
	[SerializeField]
	private MessageEditPanel messageEdit_;
	[SerializeField]
	private SpriteText gemTabLabel_;
	[SerializeField]
	private SpriteText pushTabLabel_;
	[SerializeField]
	private SpriteText soundTabLabel_;
	[SerializeField]
	private SpriteText chatTabLabel_;
	[SerializeField]
	private UIPanelManager tabPanel_;
	[SerializeField]
	private GameObject[] tabs_;

	private MessageTableAccessor msgTable_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		// Not yielded, so the sound panel starts alongside the rest of this setup.
		StartCoroutine(soundSetting_.onStart(initHash));

		this.msgTable_ = Singleton<MessageTableAccessor>.Instance;
		this.gemTabLabel_.Text = this.msgTable_.getMessage("HeaderMsg_050");
		this.pushTabLabel_.Text = this.msgTable_.getMessage("HeaderMsg_049");
		this.soundTabLabel_.Text = this.msgTable_.getMessage("HeaderMsg_044");
		this.chatTabLabel_.Text = this.msgTable_.getMessage("SystemMsg_ChatSetting");

		var langList = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale("de".ToString(), 0.8f)
		};
		// Only German gets a reduced scale, 0.8, for the push tab label.
		this.pushTabLabel_.transform.localScale = localizeTextScale.Instance.getScale(langList, this.pushTabLabel_.transform);

		if (initHash.ContainsKey("fromMain"))
		{
			HudMain.Instance.pushLayout("header", null);
		}
		else
		{
			HudMain.Instance.pushLayout("header", null);
		}

		// Tabs must be initialized before their UIPanelTab states are changed below.
		yield return StartCoroutine(TabUtil.InitTabs(tabs_));

		if (initHash.ContainsKey("fromChat"))
		{
			for (int i = 0; i < tabs_.Length; i++)
			{
				UIPanelTab tab = tabs_[i].GetComponent<UIPanelTab>();
				// With four tabs, index 3 is selected and indices 0 to 2 are disabled and grayed.
				if (i == tabs_.Length - 1)
				{
					tab.Value = true;
				}
				else
				{
					tab.controlIsEnabled = false;
					tab.Color = Color.gray;
				}
			}

			messageEdit_.messageHeader();

			yield return StartCoroutine(messageEdit_.onStart());

			Action homeFunc = null;
			if (initHash != null && initHash.ContainsKey("exitCallback"))
			{
				// The stored value must be an Action<Action>, or this cast throws.
				var onExitCallback = (Action<Action>)initHash["exitCallback"];
				if (onExitCallback != null)
				{
					// Disconnects the Photon manager if one is registered, then calls the exit
					// callback with an empty completion.
					homeFunc = delegate()
					{
						NestPhotonManager photonMana = ServiceLocator<NestPhotonManager>.InstanceOrNull;
						if (null != photonMana)
						{
							photonMana.clearDelegate();
							photonMana.disconnect(false);
						}
						onExitCallback.Invoke(delegate()
						{
						});
					};
				}
			}
			HudMain.Instance.Generic.setupHeader(this.msgTable_.getMessage("SystemMsg_ChatSetting"), this.toBackChatSetting, homeFunc, null);
			// Kept so onClose can pop this exact back-key action.
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(this.toBackChatSetting);
		}
		else
		{
			string headerMsgIdName = "HeaderMsg_061";
			HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage(headerMsgIdName), this.toBack, this.toHome, () => HudMain.Instance.Generic.openHelpWindow("Html_Guide33"));
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(this.toBack);

			yield return StartCoroutine(pushGemSetting_.onStart(initHash));

			yield return StartCoroutine(messageEdit_.onStart());
		}

		messageEdit_.ChangeDisplayedStrings();

		yield return null;
	}

	private void toBackChatSetting()
	{
		// Ignores presses while the screen is not in front or already being deleted, such as a
		// second back press.
		if (!IsFowardScene || isDeleting)
		{
			return;
		}

		// Deletion waits until the layout pop finishes; this path does not call CloseScreen.
		HudMain.Instance.popLayout(delegate(HudLayoutSwitcher.LayoutEndEvent obj)
		{
			onDelete(null);
		});
	}

	private void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}

		CloseScreen();

		HudMain.Instance.popLayout(null);

		onDelete(null);
	}

	private void toHome()
	{
		// Unlike toBack, this has no front-scene or deleting guard.
		CloseScreen();

		var closeHash = new Hashtable();
		closeHash.Add("toMap", true);
		onDelete(closeHash);
	}

	/// <summary>
	/// 音量調整最終セーブ
	/// 設定の通信
	/// </summary>
	private void CloseScreen()
	{
		//save
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.saveVolume();

		// Not awaited; the panel closes while deletion proceeds.
		StartCoroutine(pushGemSetting_.onClose());
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		return base.onClose();
	}
}
