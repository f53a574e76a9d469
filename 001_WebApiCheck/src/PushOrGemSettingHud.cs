/*
 * Builds a two-tab settings screen: one scroll list of push-notification switches, and one of
 * payment and gameplay switches. Each row is created from the shared list-item prefab. onStart
 * fills both lists while input is locked, and keeps a name-to-0/1 dictionary per tab that row
 * toggles overwrite. onClose is called from the level above. It copies those dictionaries back
 * into the user's notification and payment options and the Configs service, sends them through the
 * RPC queue, and waits for the reply before clearing the dictionaries.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class PushOrGemSettingHud : MonoBehaviour {

	public static readonly string typeHashKey_g = "PushOrGemSettingHudTypeHashKey";
	

	[SerializeField] private SpriteText titleSpText_;
	[SerializeField] private UIScrollList pushScrollList_;
	[SerializeField] private UIScrollList gemScrollList_;
	/// <summary>
	/// Working copies keyed by row id, with 1 meaning on. Each stays null until its SetUp method
	/// finishes, which is what onStart polls for.
	/// </summary>
	private Dictionary<string, int> settingPushFlgDic_ = null;
	private Dictionary<string, int> settingGemFlgDic_ = null;
	[SerializeField] private UnityEngine.GameObject[] tabs_ = null;
	[SerializeField] private UIRadioBtn gemTab_;
	[SerializeField] private UIRadioBtn pushTab_;
	
	public static UnityEngine.GameObject createPrefab(){
		return SceneResources.load<GameObject>("globalAssets.unity3d", "pushOrGemSettingHud" );
	}
	
	public IEnumerator onStart( Hashtable initHash ){

		SetUpPush();
		UIManager.instance.LockInput ();
		// SetUpPush runs synchronously and assigns the dictionary as its last step, so this loop
		// exits on its first check.
		while (settingPushFlgDic_==null) {
			yield return null;
		} 

		SetUpGem();
		while (settingGemFlgDic_==null) {
			yield return null;
		} 
		UIManager.instance.UnlockInput ();
		// Tab handlers are attached only after both lists exist. The value-changed delegate also
		// fires for the tab being deselected, so the Value check lets only the newly selected tab
		// play the sound and swap the title.
		gemTab_.SetValueChangedDelegate ((IUIObject obj) => {
			if(gemTab_.Value){
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				this.GemHeader();
			}
		});
		pushTab_.SetValueChangedDelegate ((IUIObject obj) => {
			if(pushTab_.Value){ 
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				this.PushHeader();
			}
		});
		yield return null;
	} 
	
	//プッシュ通知スイッチのリスト
	private void SetUpPush(){
		GameObject itemPrefab = PushOrGemSettingListItem.CreatePrefab();
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		settingPushFlgDic_ = null;
		var userSetting = UserDataHolder.Own.Setting;
		// The "language" entry is never shown as a row. It is carried in the dictionary so onClose
		// can write it back unchanged.
		Dictionary<string, int> settingInfo = new Dictionary<string, int>() {
			{ "language", userSetting.notificationOptions_.language_ }
		};
		foreach (DataModel.PushNotifyCategory pnc in DataModel.PushNotifyCategory.Values) {
			// Only categories with ContainServerHash get a row and a key, and onClose applies the
			// same filter when reading keys back. Example: isValidPushNotifies_ true for a
			// category stores 1, which is shown as switch on.
			if (pnc.ContainServerHash) {
				settingInfo[pnc.Name] = !userSetting.notificationOptions_.isValidPushNotifies_[pnc.Id] ? 0 : 1;
			}
		}
		
		foreach (var pair in settingInfo) {
			if(pair.Key.CompareTo("language")==0){ continue; }
			var pushOrGemListItem = PushOrGemSettingListItem.CreateInst(itemPrefab);
			pushOrGemListItem.id = pair.Key;
			pushOrGemListItem.TitleText = msgTable.getMessage(DataModel.PushNotifyCategory.getByName(pair.Key).SettingTitleId);
			pushOrGemListItem.Text = msgTable.getMessage(DataModel.PushNotifyCategory.getByName(pair.Key).SettingDetailId);
			pushOrGemListItem.bSwOn = (pair.Value == 1);
			// The handler reads the field when a switch moves, so it writes into the dictionary
			// assigned below, not into settingInfo.
			pushOrGemListItem.onPushSw += delegate(PushOrGemSettingListItem in_item, bool in_bSwOn) {
				settingPushFlgDic_[in_item.id] = (!in_bSwOn ? 0 : 1);
			};
			pushScrollList_.AddItem (pushOrGemListItem.gameObject);
		}
		
		pushScrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
		settingPushFlgDic_ = new Dictionary<string, int>(settingInfo);
	}
	
	private void SetUpGem(){
		GameObject itemPrefab = PushOrGemSettingListItem.CreatePrefab();
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		UserSetting.PaymentOptions paymentOpt = UserDataHolder.Own.Setting.paymentOptions_;
		// Each value is 1 when the option is on. The payment flags come from their bools; the
		// three Configs settings are 1 when they equal UseDummyUser, Visible and Enable.
		var settingInfo = new Dictionary<string,int>(){	
			{"SystemMsg_PayOpSettingGem",paymentOpt.UseGemOption ? 1 : 0},
			{"SystemMsg_PayOpSettingContinue",paymentOpt.ContinueOption ? 1 : 0},
			{"SystemMsg_PvpMutchType",ServiceLocator<Configs>.Instance.PvpMatchTypeSetting == Configs.PvpMatchType.UseDummyUser ? 1 : 0},
			{"SystemMsg_VisibleDamage",ServiceLocator<Configs>.Instance.VisibleDamageSetting == Configs.VisibleDamage.Visible ? 1 : 0},
			{"SystemMsg_MultiTouchSetting",ServiceLocator<Configs>.Instance.MultiTapSetting == Configs.MultiTapEnable.Enable ? 1 : 0},
		};
		// Maps each title key to the message key of its detail text. Every key in settingInfo must
		// appear here, or the indexer in the loop below throws.
		Dictionary<string, string> msgLabel = new Dictionary<string, string>() {
			{ "SystemMsg_PayOpSettingGem", "SystemMsg_PayOpSettingGem_Detail" },
			{ "SystemMsg_PayOpSettingContinue", "SystemMsg_PayOpSettingContinue_Detail" },
			{ "SystemMsg_PvpMutchType", "SystemMsg_PvpMutchTypeInfo" },
			{ "SystemMsg_VisibleDamage", "SystemMsg_VisibleDamageInfo" },
			{ "SystemMsg_MultiTouchSetting", "SystemMsg_MultiTouchSetting_info" },
		};

		foreach (var pair in settingInfo) {
			var pushOrGemListItem = PushOrGemSettingListItem.CreateInst(itemPrefab);
			pushOrGemListItem.id = pair.Key;
			pushOrGemListItem.TitleText = msgTable.getMessage(pair.Key);
			pushOrGemListItem.Text = msgTable.getMessage(msgLabel[pair.Key]);
			pushOrGemListItem.bSwOn = (pair.Value == 1);
			pushOrGemListItem.onPushSw += delegate(PushOrGemSettingListItem in_item, bool in_bSwOn) {
				settingGemFlgDic_[in_item.id] = (!in_bSwOn ? 0 : 1);
			};
			gemScrollList_.AddItem (pushOrGemListItem.gameObject);
		}
		
		gemScrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
		settingGemFlgDic_ = new Dictionary<string, int>(settingInfo);
	}
	
	//終了ロジック（一段上の階層から呼び出されます）
	public IEnumerator onClose() {
		bool bSettingEnd = false;
		UIManager.instance.LockInput ();
		var userSetting = UserDataHolder.Own.Setting;

		userSetting.notificationOptions_.language_ = settingPushFlgDic_["language"];
		foreach (DataModel.PushNotifyCategory pnc in DataModel.PushNotifyCategory.Values) {
			if (pnc.ContainServerHash) {
				userSetting.notificationOptions_.isValidPushNotifies_[pnc.Id] = (settingPushFlgDic_[pnc.Name] != 0) 
					? true : false;
			}
		}

		// Any stored value other than 1 turns the payment option off.
		userSetting.paymentOptions_.ContinueOption = (settingGemFlgDic_["SystemMsg_PayOpSettingContinue"] == 1 ? 1 : 0) == 1 ? true : false;
		userSetting.paymentOptions_.UseGemOption = (settingGemFlgDic_["SystemMsg_PayOpSettingGem"] == 1 ? 1 : 0) == 1 ? true : false;

		// For PvP matching, a stored 1 is cast to enum value 1. For the two settings below, 1 is
		// cast to 0 and anything else to 1.
		ServiceLocator<Configs>.Instance.PvpMatchTypeSetting = (Configs.PvpMatchType) (settingGemFlgDic_["SystemMsg_PvpMutchType"]==1 ? 1 : 0);
		ServiceLocator<Configs>.Instance.VisibleDamageSetting = (Configs.VisibleDamage)(settingGemFlgDic_["SystemMsg_VisibleDamage"]==1 ? 0 : 1);

		ServiceLocator<Configs>.Instance.MultiTapSetting = (Configs.MultiTapEnable)(settingGemFlgDic_["SystemMsg_MultiTouchSetting"]==1 ? 0 : 1);

		// Input stays locked until the server call's result callback unlocks it and raises
		// bSettingEnd, which the loop below polls each frame.
		ServiceLocator<RpcQueue>.Instance.sequential((System.Object sender) => {
			var client = (WebApiClient)sender;
			client.setAllOptioins(
				userSetting.notificationOptions_.createSendHash(),
				userSetting.paymentOptions_.createSendHash(),
				userSetting.createLocalOptionsSendHash(),
			(object result) => { UIManager.instance.UnlockInput(); bSettingEnd = true; });
		});

		while(!bSettingEnd){ yield return null ;}

		settingPushFlgDic_ .Clear();
		settingGemFlgDic_ .Clear();
		yield break;
	}

	/// <summary>
	/// Both headers reset the tab objects through TabUtil, then set the title message for the
	/// selected tab.
	/// </summary>
	private void GemHeader(){
		StartCoroutine (TabUtil.InitTabs (tabs_));
		titleSpText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_PayOp_Detail");
	}

	private void PushHeader(){
		StartCoroutine (TabUtil.InitTabs (tabs_));
		titleSpText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_SendOp_Detail");
	}
}
