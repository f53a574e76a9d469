/*
 * Shows a HUD window where the player picks which support details to attach to an inquiry: user
 * id, app version, location, OS version and device model. When the player confirms, it opens the
 * inquiry URL with the checked details appended as an escaped query string. One static table of
 * InquirySendItem entries drives both the toggle labels set in onStart and the query built by
 * checkEntry. onStart also adds a full-screen mask and an Android back-key action that close the
 * window, and onClose removes that back-key action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EtcInquiryWindow : HudScenePrefab {
	private const string checkAnimName_ = "check";

	[SerializeField]
	SpriteText title_;

	[SerializeField]
	SpriteText text0_;

	[SerializeField]
	SpriteText text1_;

	[SerializeField]
	UIStateToggleBtn[] toggles_;

	[SerializeField]
	UIButton yesBtn_;

	[SerializeField]
	UIButton noBtn_;

	[SerializeField]
	UIButton backBtn_;

	/// <summary>
	/// One table row holds a message id for the label, a query key, a getter for the value that is
	/// sent, and a getter for the value that is shown.
	/// </summary>
	private class InquirySendItem
	{
		public string MessageId_;

		public Func<string> htmlKeyFunction;
		
		public Func<string> dispFunction_;

		public string sendHtmlKey_;
		
		public bool isHideItem_ = false;
		
		public int toggleIndex_;	
		
		public InquirySendItem(){}
		
		public InquirySendItem(int toggleIndex,bool isHideItem,string id,string htmlKey,Func<string> func,Func<string> dispFunc = null){
			MessageId_ = id;
			htmlKeyFunction = func;
			sendHtmlKey_ = htmlKey;
			
			toggleIndex_ = toggleIndex;
			
			isHideItem_ = isHideItem;
			
			// Without a separate display getter, the shown value is the same as the sent value.
			if(dispFunc == null)
				dispFunction_ = func;
			else
				dispFunction_ = dispFunc;
		}
		
	};
	
	/// <summary>
	/// Toggle index 2 is shared by country, city and state. City and state are hidden, so they get
	/// no label but are still sent whenever toggle 2 is checked. All three display getters return
	/// empty, so no location is shown on screen.
	/// </summary>
	private static List<InquirySendItem> inquirySendItemList = new List<InquirySendItem>(){
			
		//プレイヤーID
		new InquirySendItem(
			0,
			false,
			"SystemMsg_InquiryEntry1",
			"userid",
			()=>{
				return UserDataHolder.Own.Status.UserId;
			}),
			
		//バージョン情報	
		new InquirySendItem(
			1,
			false,
			"SystemMsg_InquiryEntry2",
			"appver",
			()=>{
				return "ver " + ServiceLocator<Configs>.Instance.AppVer;
			}), 
			
		new InquirySendItem(
			2,
			false,
			"SystemMsg_InquiryEntry5",
			"country",
			()=>{
				return ServiceLocator<Configs>.Instance.SupportLocationData.CountryCode;
			},
			()=>{return string.Empty;}),
		
		new InquirySendItem(
			2,
			true,
			string.Empty,
			"city",
			()=>{
				return ServiceLocator<Configs>.Instance.SupportLocationData.City;
			},
			()=>{return string.Empty;}),
		
		new InquirySendItem(
			2,
			true,
			string.Empty,
			"state",
			()=>{
				return ServiceLocator<Configs>.Instance.SupportLocationData.State;
			},
			()=>{return string.Empty;}),
			
		//OS情報
		new InquirySendItem(
			3,
			false,
			"SystemMsg_InquiryEntry3",
			"osver",
			()=>{	
				string osVer =  UserDataHolder.getOSName();
				// Keeps only the text after the last space, so "Android OS 12" becomes "12". If
				// there is no space, LastIndexOf returns -1 and the whole string is kept.
				return osVer.Substring(osVer.LastIndexOf(' ') + 1);
			}),
		
		//端末情報
		new InquirySendItem(
			4,
			false,
			"SystemMsg_InquiryEntry4",
			"device",
			()=>{
				return UserDataHolder.getDeviceModel();
			}),
	};
	
	//生成
	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		
		//項目
		for(int i = 0;i < inquirySendItemList.Count;i++){
			if(inquirySendItemList[i].isHideItem_)
				continue;
			
			int ti = inquirySendItemList[i].toggleIndex_;
			
			// Skips rows whose index has no toggle, so a short toggles_ array doesn't throw.
			if(ti < 0 || ti >= toggles_.Length)
				continue;
			
			string instr = msgTable.getMessage(inquirySendItemList[i].MessageId_);
			char[] spritStrings = {'\n','\r'};
			// The first line of the message becomes the toggle label. A second line is a format
			// template filled with the display value and written to the toggle's first child text.
			// With a single line, the label is anchored middle-left and the child text is cleared.
			string[] parts = instr.Split(spritStrings);
			
			if(parts.Length > 1){
				toggles_[ti].Text = parts[0];
				
				toggles_[ti].spriteText.transform.GetChild(0).GetComponent<SpriteText>().Text
				= StringUtil.format(parts[1],inquirySendItemList[i].dispFunction_());
			}
			else{
				toggles_[ti].Text = parts[0];
				toggles_[ti].spriteText.SetAnchor(SpriteText.Anchor_Pos.Middle_Left);
				toggles_[ti].spriteText.transform.GetChild(0).GetComponent<SpriteText>().Text
				= string.Empty;
				
			}
		}
		
		
		GameObject maskTex = (GameObject) GameObject.Instantiate(
			SceneResources.load<GameObject>("globalAssets.unity3d","mask"));
		maskTex.transform.parent = this.transform;
		// Parents the mask to the window and offsets it one unit along local z. It is sized to the
		// full screen from the half-width and half-height.
		maskTex.transform.localPosition = Vector3.forward;
		
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		
		Vector2 bgSize = new Vector2(hudRoot.ScreenWidthHalf*2f,hudRoot.ScreenHeightHalf*2f);
		
		UIButton maskButton = maskTex.GetComponent<UIButton>();
		maskButton.SetSize(bgSize.x,bgSize.y);
		
		// Tapping anywhere on the mask closes the window.
		maskButton.SetValueChangedDelegate((IUIObject obj)=>{
			onBack();
		});
		
		// The returned id is kept so onClose can pop this exact action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(()=>{onBack();});
		
		title_.Text = msgTable.getMessage("WindowMsg_230_Title");
		text0_.Text = msgTable.getMessage("WindowMsg_230_Body1");
		text1_.Text = msgTable.getMessage("WindowMsg_230_Body2");
		yesBtn_.Text = msgTable.getMessage("WindowMsg_Yes");
		noBtn_.Text = msgTable.getMessage("WindowMsg_No");
		
		yield return null;
	}
	
	private string checkEntry(){
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		
		int entryCount = 0;
		
		for(int i = 0;i < inquirySendItemList.Count;i++){
			int ti = inquirySendItemList[i].toggleIndex_;
			
			if(ti < 0 || ti >= toggles_.Length)
				continue;
			
			// A toggle counts as checked when its state name is "check".
			if(toggles_[ti].StateName == checkAnimName_){
				InquirySendItem si = inquirySendItemList[i];
				
				if(entryCount == 0){}
				else sb.Append("&");
				
				sb.Append(si.sendHtmlKey_);
				sb.Append("=");
				string instr = si.htmlKeyFunction();
				instr = WWW.EscapeURL(instr).Replace("+","%20");
				sb.Append(instr);
				
				entryCount++;
			}
		}
		
		return sb.ToString();
	}

	//「はい」
	void yes()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		
		Configs cfg = ServiceLocator<Configs>.Instance;
		string url = cfg.InquiryURL();
		string entry = checkEntry();
		
		// The pair list is joined straight onto the configured URL, with no separator added here.
		Application.OpenURL(url + entry);
		
		//閉じる
		onBack();
	}
	
	//SE
	void onToggle()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	}

	//SE:解除
	void onBackButton(){
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");

		onBack();
	}

	/// <summary>
	/// Every close path, whether mask, back key, back button or yes, ends in onDelete(null).
	/// </summary>
	void onBack(){
		
		//削除
		onDelete(null);
	}

	/// <summary>
	/// Removes the back-key action pushed in onStart before the base close runs.
	/// </summary>
	protected override IEnumerator onClose()
	{
		//Androidの戻るボタン情報削除
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		
		return base.onClose();
	}
}
