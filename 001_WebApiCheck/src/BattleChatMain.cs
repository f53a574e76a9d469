/*
 * Drives the battle chat panel: a scroll list of chat entries with the newest at the top, four
 * buttons that open the phrase or stamp picker, and a settings button that pushes another scene.
 * Entries arrive three ways: the local player picks one (sendMessage), the network delegate
 * receives one, or setup replays the static chatLogs_. chatLogs_ is static, so it outlives the
 * panel instance, and a new panel with handoffPrevChatLogs_ set rebuilds its list from it. setup
 * runs once per instance, from Start or from an outside caller. Replays pass addLogs false, so
 * they are not logged twice and do not raise AddMessageEvent_.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

public class BattleChatMain : MonoBehaviour {
	[SerializeField] private BTButton logListBg_;
	[SerializeField] private BTButton logListTopMask_;
	[SerializeField] private BTButton logListBottomMask_;
	[SerializeField] private UIScrollList scrollList_;
	[SerializeField] private BTButton buttonsBg_;
	[SerializeField] private UIButton chatGreetButton_;
	[SerializeField] private UIButton chatBattleButton_;
	[SerializeField] private UIButton chatCheerButton_;
	[SerializeField] private UIButton chatStampButton_;
	[SerializeField] private UIButton chatSettingButton_;
	[SerializeField] private BTButton sideFrame_;
	[SerializeField] private UIButton tabButton_;
	[SerializeField] private BattleChatItemSelector itemSelector_;
	[SerializeField] private bool handoffPrevChatLogs_ = false;

	/// <summary>
	/// Z depth given to both scroll masks in setupViewSize.
	/// </summary>
	private static readonly float maskPosZ = -10.0f;
	public const string itemTypeIdGreet_ = "greet";
	public const string itemTypeIdBattle_ = "battle";
	public const string itemTypeIdCheer_ = "cheer";   
	public const string itemTypeIdStamp_ = "stamp";
	public const string itemTypeIdSystem_ = "system";
	/// <summary>
	/// Cap on visible rows: each add inserts at index 0 and, once the count goes over 20, removes
	/// the last (oldest) row. The cap applies to scrollList_ only; chatLogs_ keeps every logged
	/// entry.
	/// </summary>
	public const int itemMaxNum_ = 20;

	/// <summary>
	/// BattleChatSelectorItem puts one of these prefixes before the id it passes back, so ids
	/// reaching sendMessage carry "msg:" or "stp:".
	/// </summary>
	public static readonly string messagePrefix_g = "msg:";
	public static readonly string stampPrefix_g = "stp:";

	//* 過去ログ(ステージ切り替え時に前のログを復元するため）
	static private readonly List<BattleChatData> chatLogs_ = new List<BattleChatData>();

	/// <summary>
	/// One replay record. In setup, an empty systemText_ sends the record back through addMessage,
	/// and a non-empty one sends it through addSystemMessage.
	/// </summary>
	private class BattleChatData
	{
		public string chatItemId_;   // メッセージ or スタンプ
		public string playerName_;   // ぷれーやー名
		public string systemText_;
		public long sendTime_;       // 送信時刻
		public bool isSelf_;         // かた送信者？

		public BattleChatData() { }
		public BattleChatData(string itemId, string name, string text, long time, bool isSelf)
		{
			chatItemId_ = itemId;
			playerName_ = name;
			systemText_ = text;
			sendTime_ = time;
			isSelf_ = isSelf;
		}
	}

	private GameObject itemPrefab_;
	private const string chatItemPrefabName_ = "battleChatItem";
	private SwipeDetection swipeDetection_;
	private bool isSetup_ = false;
	private GesturePanel gesturePanel_;

	/// <summary>
	/// Looks up the GesturePanel on this object on first use and caches it. If there is none, every
	/// read repeats the lookup and returns null.
	/// </summary>
	private GesturePanel GesturePanel_ {
		get {
			if (null == gesturePanel_) {
				gesturePanel_ = gameObject.GetComponent<GesturePanel>();
			}
			return gesturePanel_;
		}
	}
	/// <summary>
	/// -1 means no Android back-key action is registered. The open-complete callback sets it, and
	/// either close callback pops it and resets it, so the other close callback does not pop it a
	/// second time.
	/// </summary>
	private int androidBackKeyActionId_ = -1;

	public UIButton ChatGreetButton { get { return chatGreetButton_; } }
	public UIButton ChatBattleButton { get { return chatBattleButton_; } }
	public UIButton ChatCheerButton { get { return chatCheerButton_; } }
	public UIButton ChatStampButton { get { return chatStampButton_; } }
	public UIButton ChatSettingButton { get { return chatSettingButton_; } }

	private System.Collections.Hashtable hashInit_;
	public System.Collections.Hashtable HashInit {
		get {
			return this.hashInit_;
		}
		set {
			this.hashInit_ = value;
		}
	}

	/// <summary>
	/// The getter is private, so only this class raises the event. It fires from addMessage with
	/// live entries only, never for system messages or replays.
	/// </summary>
	public System.Action<string, string, long> AddMessageEvent_ { private get; set; }
	
	//ステージが切り替わるとき過去ログを捨てる
	static public void battleChatLogsClear() {
		if (chatLogs_ != null) {
			chatLogs_.Clear();
		}
	}

	// Politicのレイアウト変換を走らせる
	public void setPoliticHudLayout() {
		StartCoroutine("setHudCoro");
	}

	/// <summary>
	/// Waits a quarter second, then swaps the HUD header for the current map mode. Modes other than
	/// View and Edit leave the layout as it is.
	/// </summary>
	private System.Collections.IEnumerator setHudCoro() {
		yield return new WaitForSeconds(0.25f);
		var hud = HudMain.Instance;

		// ヘッダを置き換え
		var mode = ServiceLocator<PoliticMap>.Instance.Mode;
		if (mode == PoliticMap.MapMode.View) {
			hud.replaceLayout("view", null);
		} else if (mode == PoliticMap.MapMode.Edit) {
			hud.replaceLayout("politic", null);
		}
	}

	private void Start() {
		setup();
	}

	public void setup() {
		// Without this guard, a second call would rebind the delegates and replay chatLogs_ again,
		// which would duplicate rows.
		if (isSetup_) {
			return;
		}
		itemSelector_.close();
		// The pickers list the player's phrases: the dictionary is read for this chat.
		Singleton<BattleChatWordsCache>.Instance.loadWords(null);
		HudUtil.setButtonDelegate(chatGreetButton_, "nt_sys_000", () => {
			openSelector(itemTypeIdGreet_);
		});
		HudUtil.setButtonDelegate(chatBattleButton_, "nt_sys_000", () => {
			openSelector(itemTypeIdBattle_);
		});
		HudUtil.setButtonDelegate(chatCheerButton_, "nt_sys_000", () => {
			openSelector(itemTypeIdCheer_);
		});
		HudUtil.setButtonDelegate(chatStampButton_, "nt_sys_000", () => {
			openSelector(itemTypeIdStamp_);
		});
		HudUtil.setButtonDelegate(chatSettingButton_, "nt_sys_000", () => {
			HudMain.Instance.BldgEventMenu.clearButtons(); // 建物クリックからの遷移では、永続メニューが残るため消しておく

			// 設定画面へ移動
			if (HashInit == null) {
				HashInit = new System.Collections.Hashtable();
			}
			// Hashtable.Add throws on a key that already exists, so the key is added only on the
			// first press.
			if (HashInit.ContainsKey ("fromChat") == false) {
				HashInit.Add ("fromChat",true);
			}

			itemSelector_.close();

			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
					SceneResources.load<GameObject>("globalAssets.unity3d", "SoundPushGemPrefab"), HashInit,
					null, delegate(System.Collections.Hashtable arg1) {
						// 反映前にヘッダを切り替えておく
						MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
						HudMain.Instance.Generic.HeaderTitle.Text = message.getMessage("HeaderMsg_064");
						HudMain.Instance.Generic.setHeaderLayout(true);
					}
			);

		});

		// The view is resized only when a tab button is assigned.
		if (null != tabButton_) {
			setupViewSize();
		}

		if (null != GesturePanel_) {
			GesturePanel_.setup ();
			GesturePanel_.OnOpenComplete_ = () => {
				androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( () => {
						GesturePanel_.autoClose();
						GesturePanel_.forceRelease();
				});
			};
			GesturePanel_.OnCloseComplete_ = () => {
				if (0 <= androidBackKeyActionId_) {
						HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
						androidBackKeyActionId_ = -1;
				}
			};
			GesturePanel_.OnClose_ = () => {
				if (0 <= androidBackKeyActionId_) {
						HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
						androidBackKeyActionId_ = -1;
				}
			};
		}

		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if(photonManager != null) {
			setSyncBroadcastMessageDel(photonManager);
		}

		// ログを出力
		if (handoffPrevChatLogs_) {
			// Stored send times are reused, so replayed rows show their original age instead of
			// the current time.
			foreach (var chatData in chatLogs_) {
				if (chatData.systemText_.Length > 0) {
					addSystemMessage(chatData.chatItemId_, chatData.playerName_, chatData.systemText_, chatData.sendTime_, chatData.isSelf_, false);
				} else {
					addMessage(chatData.chatItemId_, chatData.playerName_, chatData.sendTime_, chatData.isSelf_, false);
				}
			}
		} else {
			chatLogs_.Clear();
		}

		isSetup_ = true;
	}

	public void setSyncBroadcastMessageDel(NestPhotonManager photonManager) {
		// Assignment replaces any earlier handler, so only one panel receives broadcasts. A
		// received message always shows as not self and is logged.
		photonManager.SyncBroadcastMessageDel_ = (long utc, string name, string message) => {
			addMessage(message, name, utc, false, true);
		};
	}

    public void addSystemMessage(string itemId, string name, string text, long sendTime, bool isSelf, bool addLogs = true) {
		if (scrollList_ == null) {
			return;
		}
		if (null == itemPrefab_) {
			itemPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", chatItemPrefabName_);
		}
		GameObject item = Instantiate(itemPrefab_) as GameObject;
		var itemContent = item.GetComponent<BattleChatItem>();
		// A live system message is stamped with the server clock, and the sendTime argument is
		// ignored. Only a replay uses the given time.
		if (addLogs) {
			var now = ServiceLocator<ClockTimer>.Instance.ServerSec;
			itemContent.setup(itemId, name, text, now, isSelf);
			chatLogs_.Add(new BattleChatData(itemId, name, text, now, isSelf));
		} else {
			itemContent.setup(itemId, name, text, sendTime, isSelf);
		}
		var listContainer = item.GetComponent<UIListItemContainer>();
		// Index 0 puts the new row at the top. For example, a 21st row pushes the count to 21, and
		// the row at index 20 is removed.
		scrollList_.InsertItem(listContainer, 0, false);
		if (itemMaxNum_ < scrollList_.Count) {
			scrollList_.RemoveItem(scrollList_.Count - 1, true);
		}
		updateSendTime();
	}

	public void addMessage(string itemId, string name, long sendTime, bool isSelf, bool addLogs = true) {
		if (scrollList_ == null) {
			return;
		}
		if (null == itemPrefab_) {
			itemPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", chatItemPrefabName_);
		}
		GameObject item = Instantiate(itemPrefab_) as GameObject;
		var itemContent = item.GetComponent<BattleChatItem>();
		itemContent.setup(itemId, name, sendTime, isSelf);
		if (addLogs) {
			// The text is saved as empty, which makes setup route this record back through
			// addMessage.
			chatLogs_.Add(new BattleChatData(itemId, name, string.Empty, sendTime, isSelf));
		}
		var listContainer = item.GetComponent<UIListItemContainer>();
		scrollList_.InsertItem(listContainer, 0, false);
		if (itemMaxNum_ < scrollList_.Count) {
			scrollList_.RemoveItem(scrollList_.Count - 1, true);
		}
		updateSendTime();
		// ログを追加したら通知を呼ぶ
		if (AddMessageEvent_ != null) {
			if (addLogs) {
				AddMessageEvent_(itemId, name, sendTime);
			}
		}
	}

	/// <summary>
	/// The selector calls this when a picker item is tapped. The message shows at once, stamped
	/// with the player's own name and the server time. It goes to the network only while connected
	/// and joined; otherwise it stays local.
	/// </summary>
	private void sendMessage(string itemId) {
		addMessage(itemId, UserDataHolder.Own.Status.Name, ServiceLocator<ClockTimer>.Instance.ServerSec, true, true);
		itemSelector_.close();

		// ログを送信
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null && photonManager.ConnectState == NestPhotonPeerListener.State.Connected && photonManager.JoinState == NestPhotonPeerListener.JState.Joined) {
			photonManager.syncMessage(itemId);
		}
	}

	/// <summary>
	/// Refreshes the elapsed time shown on every row, because each insert ages the existing rows.
	/// </summary>
	private void updateSendTime() {
		for (var i = 0; i < scrollList_.Count; ++i) {
			var item = scrollList_.GetItem(i);
			var content = item.gameObject.GetComponent<BattleChatItem>();
			content.updatePastTime();
		}
	}

	/// <summary>
	/// Fits the log to the screen height minus the button bar. For example, ScreenHeightHalf 480
	/// and a button bar 160 high give a log height of 800, centred at y 480 − 400 = 80 so its top
	/// meets the screen top. The masks sit at ±400, the visible area drops two top-mask heights,
	/// and the bar is centred at −400 so its bottom meets the screen bottom.
	/// </summary>
	private void setupViewSize() {
		var hud = ServiceLocator<HudRoot>.Instance;
		var screenHeight = hud.ScreenHeightHalf * 2.0f;
		var height = screenHeight - buttonsBg_.height;
		logListBg_.SetSize(logListBg_.width, height);
		logListBg_.CalcSize();
		var pos = logListBg_.transform.localPosition;
		logListBg_.transform.localPosition = new Vector3(pos.x, hud.ScreenHeightHalf - height / 2, pos.z);
		logListTopMask_.transform.localPosition = new Vector3(0, height / 2, maskPosZ);
		logListBottomMask_.transform.localPosition = new Vector3(0, -height / 2, maskPosZ);
		scrollList_.viewableArea = new Vector2(logListBg_.width, logListBg_.height - logListTopMask_.height * 2);
		scrollList_.UpdateCamera();
		var pos2 = buttonsBg_.transform.localPosition;
		buttonsBg_.transform.localPosition = new Vector3(pos2.x, -hud.ScreenHeightHalf + buttonsBg_.height / 2, pos2.z);
		sideFrame_.SetSize(sideFrame_.width, hud.ScreenHeightHalf * 2);
		sideFrame_.CalcSize();
	}
	private void openSelector(string type, bool noSetting = false) {
		// With no settings button, noSetting is forced to true before the selector opens.
		if (chatSettingButton_ == null){ 
			noSetting = true; //設定ボタンがないならあっちでのメニュー開閉をなくす
		}
		itemSelector_.open(type, sendMessage, noSetting);
	}
	public void Open() {
		GesturePanel_.autoOpen();
	}
	public void Close() {
		GesturePanel_.justClose();
	}
 
}
