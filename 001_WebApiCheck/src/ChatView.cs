/*
 * Runs the slide-in chat panel, which holds a chat list and a battle list. Start sizes the layout
 * to the screen height, hides the panel to the left and wires the GesturePanel callbacks: opening
 * registers createUi with ChatMain and calls Open, and a full close clears that callback and
 * resets the lists. createUi rebuilds both lists from ChatMain's statements when NewStatement is
 * set; otherwise it only refreshes elapsed times, and in both cases it then pushes the tap state
 * to every item. Items call back into replay, yell, toRaidBoss, toCoopBattle and the sub-menu
 * methods, while chatStatement_ holds the typed text that OnGUI draws over the input button.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

public class ChatView : MonoBehaviour
{
	private const string statement_g = "statement";
	
	#region field
	//============== field ==============
	[SerializeField] private UIButton 			backButton_;
	
	[SerializeField] private GameObject 		viewRoot_;
	[SerializeField] private UIScrollList 		chatList_;
	[SerializeField] private UIScrollList 		battleList_;
	[SerializeField] private GameObject 		upperRoot_;
	[SerializeField] private GameObject			upperCoverRoot_;
	[SerializeField] private BTButton			sideCover_;
	
	// 発言欄
	[SerializeField] private UIButton			inputAreaRoot_;
	
	[SerializeField] private TextMesh 			guildName_;
	[SerializeField] private utilityObject		guildFlag_;
	[SerializeField] private SpriteText 		attentionMsg_;
	[SerializeField] private UIButton 			sendMsgButton_;
	
	// 依頼欄
	[SerializeField] private GameObject 		requestRoot_;
	[SerializeField] private SpriteText 		requestCount_;
	[SerializeField] private UIButton 			sendRequestButton_;
	
	[SerializeField] private ChatSubMenu		subMenu_;
	[SerializeField] private UIButton 			reloadButton_;
	
	// タブ関係
	[SerializeField] private ChatViewChangeTab  chatTab_;
	[SerializeField] private ChatViewChangeTab  battleTab_;
	
	[SerializeField] private GUIStyle 			style_;
	
	/// <summary>
	/// Full screen height, twice HudRoot's half height; it is set in Start and used for every
	/// vertical layout value there.
	/// </summary>
	private float h_;
	
	private ChatMain chatMain_;
	private HudNewMarker chatNewMark_ = null;
	private HudNewMarker battleNewMark_ = null;
	
	/// <summary>
	/// -- openフラグ --
	/// </summary>
	private bool open_ = false;
	
	// 発言欄の表示領域
	private Rect inputRect_ = new Rect();
	
	/// <summary>
	/// -- 発言欄 --
	/// </summary>
	private string chatStatement_ = string.Empty;
	
	/// <summary>
	/// -- 入力欄の横幅 --
	/// </summary>
	private static readonly float viewAreaWidth_g = 460f;
	
	/// <summary>
	/// -- 上エリアの高さ --
	/// </summary>
	private static readonly float upperAreaHeight_g = 214f;
	
	/// <summary>
	/// -- リロードボタンのロワーボタンとの位置 --
	/// </summary>
	private static readonly float reloarButton_fromButtonEdge = 45f;
	
	/// <summary>
	/// World-space size of the input area; Start converts it into a pixel width and height for
	/// inputRect_.
	/// </summary>
	private static readonly Vector3 inputSize = new Vector3(258, 32, 0);
	
	/// <summary>
	/// -- サブメニューの表示位置 --
	/// </summary>
	private static readonly Vector3 addSubMenuPos_g = new Vector3(-224f, 0f, 90f);//16:9
	
	/// <summary>
	/// -- NewMarkのざひょう --
	/// </summary>
	private static readonly Vector3 newMarkLocalPos = new Vector3(0f, 0f, -1f);
	
	/// <summary>
	/// -- タッチイベントが受け付けるか --
	/// </summary>
	private bool isTapEventEnable_ = true;
	
	
	// 端末左のバックのキー
	private int androidBackKeyActionId_ = -1;
	
	private string controledName=string.Empty;
	
	/// <summary>
	/// Added to this object in Start and used by OpenKeyBoard.
	/// </summary>
	private KeyBoardInput input_;
	
	#endregion
	
	private GesturePanel GesturePanel_
	{
		get
		{
			// The component is looked up on first use and cached; the lookup repeats for as long
			// as it stays null.
			if(null == gesturePanel_)
			{
				gesturePanel_ = gameObject.GetComponent<GesturePanel>();
			}
			return gesturePanel_;
		}
	}
	private GesturePanel gesturePanel_;
	
	/// <summary>
	/// -- 戻るボタンの表示 --
	/// </summary>
	public bool BackButtonActive
	{
		set { if(null != backButton_) backButton_.gameObject.SetActive(value); }
	}
	
	/// <summary>
	/// -- リクエストフォーム --
	/// </summary>
	public bool RequestFormActive
	{
		// Reports false when no request root is assigned.
		get { return null != requestRoot_ ? requestRoot_.gameObject.activeSelf : false; }
		set
		{
			if(null != requestRoot_) requestRoot_.gameObject.SetActive(value);
		}
	}
	
	/// <summary>
	/// -- タッチイベント(TransitionDataを得たらOFF) --
	/// </summary>
	public bool IsTapEventEnable
	{
		get{ return isTapEventEnable_; }
		private set{ isTapEventEnable_ = value; }
	}
	
	private void Start()
	{
		chatMain_ = ServiceLocator<ChatMain>.Instance;
		h_ = ServiceLocator<HudRoot>.Instance.ScreenHeightHalf * 2f;
		
		// 上のウィンドウの画面設定
		if(null != upperRoot_)	upperRoot_.transform.localPosition = new Vector3(upperRoot_.transform.localPosition.x, h_ / 2f, upperRoot_.transform.localPosition.z);
		if(null != upperCoverRoot_)	upperCoverRoot_.transform.localPosition = new Vector3(upperCoverRoot_.transform.localPosition.x, h_ / 2f, upperCoverRoot_.transform.localPosition.z);
		if(null != sideCover_)	sideCover_.SetSize(sideCover_.width, h_);
		
		// リストのビューポートは、上のウィンドウの高さに合わせるので、画面の高さに合わせる
		if(null != viewRoot_)
		{
			// Example with h_ of 960: viewHeight is 746 and the root's y is 480 - 214 - 373 =
			// -107, so its top edge lies 214 below the screen top, leaving room for the upper
			// area.
			var viewHeight = h_ - upperAreaHeight_g;
			viewRoot_.transform.localPosition = Vector3.up * ((h_ / 2f) - upperAreaHeight_g - (viewHeight / 2f));
			var bg = viewRoot_.GetComponentInChildren<BTButton>();
			bg.SetSize(bg.width, viewHeight);
			
			var viewSize = new Vector2(chatList_.viewableArea.x, viewHeight);
			chatList_.viewableArea = viewSize;
			// Both lists share the same viewport. Right after this, the battle list is pushed
			// 10000 along z so that only the chat list shows, and the tab methods later move the
			// lists by that same step.
			battleList_.viewableArea = viewSize;
			
			// 右に避けておく
			battleList_.transform.localPosition += Vector3.forward * 10000f;
			
			// Places the reload button 45 units above the bottom edge of the list viewport.
			reloadButton_.transform.localPosition = new Vector3(reloadButton_.transform.localPosition.x, -viewHeight / 2f + reloarButton_fromButtonEdge, reloadButton_.transform.localPosition.z);
			
			// CoverRootを下に作ったので親を変更する
			sideCover_.transform.parent 		= viewRoot_.transform;
			upperRoot_.transform.parent 		= viewRoot_.transform;
			// Once reparented, the cover and the upper roots move with viewRoot_, which is then
			// shifted left by viewAreaWidth_g (460) so the panel starts off screen.
			upperCoverRoot_.transform.parent	= viewRoot_.transform;
			
			// 見えなくする
			viewRoot_.transform.localPosition += Vector3.left * viewAreaWidth_g;
		}
		
		if(null != GesturePanel_)
		{
			#region setup
			GesturePanel_.setup();
			#endregion // setup
			
			#region オープンしたら
			GesturePanel_.OnOpen_  = () =>
			{
				#region リクエスト送信ボタン
				sendRequestButton_.SetValueChangedDelegate( (obj) => 
				{
					sendRequest();
				});
				// The request button starts disabled on each open; createUi enables it only when
				// the remaining request count is positive.
				sendRequestButton_.controlIsEnabled = false;
				#endregion // リクエスト送信ボタン
				
				// チャットのデータをリロード
				chatMain_.setGetCallback(createUi);
				// createUi is registered just above, before Open, so ChatMain has a target for its
				// result while the panel is open; OnCloseComplete_ sets the callback back to null.
				chatMain_.Open();
				
				// 上のウィンドウ
				// ギルドに所属していない場合は消す
				if(chatMain_.InGuild)
				{
					upperRoot_.gameObject.SetActive(true);
					reloadButton_.gameObject.SetActive(true);
				}else
				{
					upperRoot_.gameObject.SetActive(false);
					reloadButton_.gameObject.SetActive(false);
				}
				
				// カメラ更新
				chatList_.UpdateCamera();
				battleList_.UpdateCamera();
			};
			#endregion // オープンしたら
			
			#region オープンしきったら
			GesturePanel_.OnOpenComplete_ = () =>
			{
				open_ = true;
				
				// The back-key action is pushed only once the panel is fully open. Its id is kept
				// so that whichever of OnClose_ and OnCloseComplete_ runs first pops it once and
				// resets the id to -1; the other then sees -1 and skips.
				androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(()=> 
				{
					GesturePanel_.autoClose();
					GesturePanel_.forceRelease();
				});
			};
			#endregion // オープンしきったら
			
			#region 閉じたしきったら
			GesturePanel_.OnCloseComplete_ = () =>
			{
				open_ = false;
				
				// 上のウィンドウは非表示
				if(null != upperRoot_)	upperRoot_.gameObject.SetActive(false);
				
				// コールバックを解除しておく
				chatMain_.setGetCallback(null);
				// The callback is cleared before Close, so ChatMain no longer holds createUi as
				// its callback once the panel is shut.
				chatMain_.Close();
				
				// リストは戻しておく
				chatList_.ScrollListTo(0);
				battleList_.ScrollListTo(0);
				
				// 新着情報もいちおう初期化
				chatTab_.disableCount();
				// The tab NEW counts are cleared so that a reopened panel starts without old
				// badges.
				battleTab_.disableCount();
				
				if(0 <= androidBackKeyActionId_)
				{
					HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
					androidBackKeyActionId_ = -1;
				}
				
			};
			#endregion // 閉じたしきったら
			
			#region 閉じたら
			GesturePanel_.OnClose_ = () =>
			{
				open_ = false;
				
				// メニューを閉じる
				if(null != openMenu_)closeSubMenu();
				
				if(0 <= androidBackKeyActionId_)
				{
					HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
					androidBackKeyActionId_ = -1;
				}
			};
			#endregion // 閉じたら
		}
		
		#region 発言欄のボタン
		inputRect_				= new Rect();
		
		// inputRect_のサイズを求める
		Vector3 cameraPosition	= UnityEngine.Camera.main.transform.position;
		// Projecting the camera position minus and plus half of inputSize gives the screen-space
		// corners. Only the width and height are kept, because OnGUI sets x and y every frame.
		Vector3 minPos			= UnityEngine.Camera.main.WorldToScreenPoint(cameraPosition - (inputSize / 2f)); // 左下
		Vector3 maxPos			= UnityEngine.Camera.main.WorldToScreenPoint(cameraPosition + (inputSize / 2f)); // 右上
		inputRect_.Set(0f, 0f, maxPos.x - minPos.x, maxPos.y - minPos.y);
		#endregion // 発言欄のボタン
		
		
		#region Text
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		sendMsgButton_.Text = msgTable.getMessage("ChatMsg_send_message");
		
		chatTab_.setup(true, msgTable.getMessage("ChatMsg_tab_chat"), changeChatTab);
		battleTab_.setup(false, msgTable.getMessage("ChatMsg_tab_battle"), changeBattleTab);
		#endregion
		
		
		upperRoot_.gameObject.SetActive(true);
		
		input_ = gameObject.AddComponent<KeyBoardInput>();
		
		// 入力ウィンドウ開く処理
		inputAreaRoot_.SetValueChangedDelegate( (obj) =>
		{
			OpenKeyBoard();
		});
	}
	
	/// <summary>
	/// -- オープン --
	/// </summary>
	public void Open()
	{
		GesturePanel_.autoOpen();
	}
	
	public void Close()
	{
		GesturePanel_.justClose();
		GesturePanel_.forceRelease();
	}
	
	/// <summary>
	/// -- ListにObjを登録していく --
	/// </summary>
	private void createUi()
	{
		#region 組織に属していない場合
		// Without a guild, both lists are emptied, the upper area, reload button and cover are
		// hidden, and the background is stretched before a notice is shown; the rest of createUi
		// does not run.
		if(!chatMain_.InGuild)
		{
			closeSubMenu();
			
			// 通知を初期化する
			chatMain_.NewStatement = false;
			
			chatList_.ClearList(true);
			battleList_.ClearList(true);
			
			// 上のウィンドウは非表示
			upperRoot_.gameObject.SetActive(false);
			reloadButton_.gameObject.SetActive(false);
			upperCoverRoot_.gameObject.SetActive(false);
			
			
			// -- -- 画面縦幅をいっぱいにする -- --
			var bg 			= viewRoot_.GetComponentInChildren<BTButton>();
			var ucPos		= upperCoverRoot_.transform.position;
			// heightHalf is the vertical world distance from the background to the upper cover's
			// position, and the background is resized to twice that height.
			var heightHalf	= ucPos.y - bg.transform.position.y;
			bg.SetSize(bg.width, heightHalf * 2f);
			
			// 警告メッセージ
			attentionMsg_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("ChatMsg_not_join_guild");
			
			return;
		}
		#endregion 組織に属していない場合
		
		upperCoverRoot_.gameObject.SetActive(true);
		reloadButton_.gameObject.SetActive(true);
		
		////////〜組織に属している場合
		
		#region データの更新をみつけたら
		if(chatMain_.NewStatement)
		{
			// タブの初期化
			var duCount		= chatMain_.getNewsCount();
			var duCountBT	= chatMain_.getNewsCountBattle();
			// Example: 3 new chat entries and 0 battle entries switch to the chat tab, and 0 and 2
			// switch to the battle tab. When both or neither have news, the current tab stays.
			if(duCount != 0 && duCountBT == 0)	changeChatTab();
			else
			if(duCount == 0 && duCountBT != 0)	changeBattleTab();
			
			
			// Both lists are cleared before being refilled from ChatMain, so each statement's item
			// is created again on every rebuild.
			chatList_.ClearList(true);
			battleList_.ClearList(true);
			
			{
				var user = UserDataHolder.Own.Status;
				attentionMsg_.Text = string.Empty;
				
				// 上のウィンドウ
				upperRoot_.gameObject.SetActive(true);
				guildName_.text = user.GuildName;
				guildFlag_.AnimName = user.GuildFlagId;
				
				// ListにObjを登録していく
				addChatListObj(chatList_, chatMain_.ChatList);
				addChatListObj(battleList_, chatMain_.ChatListBattle);
				
				
				// The NEW badges use the counts read before the rebuild. NewStatement is reset
				// after this, so the next callback without new data only refreshes elapsed times
				// and sets both badges to 0.
				chatTab_.setNewCount(duCount);	// (NEW数表示)
				battleTab_.setNewCount(duCountBT);
			}
			
			// 通知を初期化する
			chatMain_.NewStatement = false;
			
			// サブメニューも安全の為に閉じておく
			closeSubMenu();
		
		#endregion データの更新をみつけたら
		
		
		#region データの更新を発見されない時
		}else
		{
			// 経過時間の更新だけしておく
			for(int i = 0; i < chatList_.Count; ++i)	chatList_.GetItem(i).gameObject.GetComponent<ChatItem>().updateTimeText();
			for(int i = 0; i < battleList_.Count; ++i)	battleList_.GetItem(i).gameObject.GetComponent<ChatItem>().updateTimeText();
			
			// NEW数初期化
			chatTab_.setNewCount(0);
			battleTab_.setNewCount(0);
		}
		#endregion データの更新を発見されない時
		
		// This runs after both branches, so rebuilt items and kept items alike take the current
		// touch state.
		setTapEventEnable(IsTapEventEnable);	// 現在のタッチ状態を各アイテムに反映する
		
		{
			var yellSetCount = chatMain_.OwnYellRequestCount;
			// Example: a count of 2 shows 2 and enables the button, and 0 disables it. With -1 and
			// the request form hidden, the block is skipped and the button keeps the state that
			// OnOpen_ or an earlier call left it in.
			if(RequestFormActive || yellSetCount >= 0)
			{
				var msgTable = Singleton<MessageTableAccessor>.Instance;
				
				// ベントラ依頼の送信が可能なら
				requestCount_.Text = msgTable.getMessage("ChatMsg_request_info");
				sendRequestButton_.Text	= string.Format(msgTable.getMessage("ChatMsg_send_request_count"), yellSetCount);
				
				// 残りの依頼回数が無い場合
				if(yellSetCount <= 0)	sendRequestButton_.controlIsEnabled = false;
				// 依頼を送信できる場合
				else					sendRequestButton_.controlIsEnabled = true;
			}
		}
		
		chatList_.UpdateCamera();
		battleList_.UpdateCamera();
	}
	
	/// <summary>
	/// -- ChatListの中からUIScrollListに追加する --
	/// </summary>
	private void addChatListObj(UIScrollList scrollList, List<ChatStatement> statementList)
	{
		for(int i = 0; i < statementList.Count; ++i)
		{
			var stt = statementList[i];
			
			// Here CanReplay is only ever set to true, for ids found in ChatMain's replay list.
			if(chatMain_.ReplayList.Contains(stt.Id))	stt.CanReplay = true;
			
			if(stt.Type == ChatStatement.ChatType.Request)
			{
				// A request statement whose id has no entry in the yell list is skipped and gets
				// no item at all.
				if(chatMain_.YellList.ContainsKey(stt.Id))
				{
					stt.YellData = chatMain_.YellList[stt.Id];
				}else continue;
			}
			
			// Each new item gets the current tap state and the sub-menu callbacks. The first item
			// put into an empty list has its bar_ hidden.
			var obj = ChatItem.createChatItem(IsTapEventEnable, stt, openSubMenu, closeSubMenu);
			
			// 設定1
			obj.setReplayCallback(replay);
			obj.setYellCallback(yell);
			obj.setToRaidBossCallback(toRaidBoss);
			obj.setToCoopBattleCallback(toCoopBattle);
			
			// リストが空の場合
			if(scrollList.Count == 0)
				obj.bar_.SetActive(false);
			
			// 設定2
			scrollList.AddItem( obj.gameObject );
		}
	}
	
	/// <summary>
	/// -- タッチのON/OFFの切替 --
	/// </summary>
	public void setTapEventEnable(bool isEnable)
	{
		// The stored state is what createUi passes to the items it creates later, while every
		// existing item in both lists is updated now.
		IsTapEventEnable = isEnable;
		
		for(int i = 0; i < chatList_.Count; ++i)	chatList_.GetItem(i).gameObject.GetComponent<ChatItem>().setTapEventEnable(isEnable);
		for(int i = 0; i < battleList_		.Count; ++i)	battleList_.		GetItem(i).gameObject.GetComponent<ChatItem>().setTapEventEnable(isEnable);
	}
	
	#region -- バトルリプレイ --
	private void replay(ChatStatement statement)
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		Close();
		// The panel is closed before ChatMain is asked to start the replay for this statement id.
		chatMain_.toReplay(statement.Id);
	}
	#endregion -- バトルリプレイ --
	
	#region -- ベントラ --
	private void yell(ChatStatement statement)
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		chatMain_.presentYell(statement.Id);
	}
	#endregion -- ベントラ --
	
	#region -- レイドボスイベント --
	private void toRaidBoss(ChatStatement statemant)
	{
		// Ignored unless the panel is open; otherwise the panel closes and the raid battle
		// coroutine starts.
		if(!open_) return;
		
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		Close();
		StartCoroutine(HudMain.Instance.Generic.GrandMenu.onBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid));
	}
	private void toCoopBattle(ChatStatement statemant)
	{
		if(!open_) return;
		
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		Close();
		var acc = statemant.Options;
		// The coop battle arguments are the option values under keys 5, 1 and 2, passed in that
		// order.
		StartCoroutine(HudMain.Instance.Generic.GrandMenu.onCoopBattle(acc.getString("5"), acc.getString("1"), acc.getString("2")));
	}
	#endregion -- レイドボスイベント --
	
	/// <summary>
	/// -- メッセージ送信ボタンが押されたら --
	/// </summary>
	private void sendStatement()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_001" );
		
		// Blank or whitespace-only text is not sent and stays in the field, while sent text is
		// cleared; the sound plays in both cases.
		if(!StringUtil.isEmptyOrWhiteSpace(chatStatement_))
		{
			chatMain_.sendStatement(chatStatement_);
			chatStatement_ = string.Empty;
		}
	}
	
	/// <summary>
	/// -- 依頼を送信する --
	/// </summary>
	public void sendRequest()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_001" );
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		
		// The input window is prefilled with the current text. The callback stops on no result, a
		// non-Yes answer or empty text, and shows a notice when battle points are at their
		// maximum. Otherwise it clears the field and sends the message with line breaks removed.
		commonWindow.pushInputWindow(msgTable.getMessage("ChatMsg_request_win_title"),
									 msgTable.getMessage("ChatMsg_request_win_body"),
									 chatStatement_,
									 3, 20,
									 null,
									 (hashTable) =>
										{
											if(null == hashTable)				return;
											if(!commonWindow_ContentYesNo.isResultYes(hashTable))	return;
											var msg = hashTable[commonWindow.messageKey_g].ToString();
											if(msg.Length == 0)					return;
											
											// バトルポイントが最大のときは作成不可
											if(UserDataHolder.Own.Status.BattlePoint.isMaxValue)
											{
												commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_249_Title"),
																				   msgTable.getMessage("WindowMsg_249_Body"),
																				   msgTable.getMessage("WindowMsg_OK"),
																				   null,
																				   null,
																				   0f,
																				   null,
																				   true
																				   );
											
											// ベントラ送信
											}else
											{
												chatStatement_ = string.Empty;
												msg = StringUtil.removeLineBreak(msg);
												chatMain_.sendYellRequest(msg);
											}
										},
									 "Yes", "No",
									 -1f,
									 true
									 );
	}
	
	/// <summary>
	/// -- サブメニューを塞ぐ --
	/// </summary>
	private void closeSubMenu()
	{
		// openMenu_ is cleared first, so a later tap on the same item opens the menu again instead
		// of being read as a second tap.
		openMenu_ = null;
		subMenu_.close();
	}
	
	/// <summary>
	/// -- 再読込＆リストをTOPに戻す --
	/// </summary>
	private void reloadAndListToTop()
	{
		// Ignored while the panel is closed. Setting NewStatement before Open sets the flag that
		// createUi checks when it chooses a full rebuild over a time refresh.
		if(!open_) return;
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		
		// リストを初期位置に戻す
		chatList_.ScrollListTo(0);
		battleList_.ScrollListTo(0);
		
		// 再リクエスト
		chatMain_.NewStatement = true;
		chatMain_.Open();
		
	}
	
	private void OnGUI()
	{
		if(open_)
		{
			// Draws nothing unless the panel is open and the input button is active in the
			// hierarchy.
			if(null == inputAreaRoot_ || !inputAreaRoot_.gameObject.activeInHierarchy) return;
			
			var pos = UnityEngine.Camera.main.WorldToScreenPoint(inputAreaRoot_.transform.position);
			// WorldToScreenPoint measures y from the bottom while GUI.Label measures it from the
			// top, so y is flipped against the camera's pixel height.
			pos.y = (float)UnityEngine.Camera.main.pixelHeight - pos.y;
			inputRect_.x = pos.x;
			inputRect_.y = pos.y;
			
			GUI.Label(inputRect_, chatStatement_, style_);
		}
	}
	
	private void OpenKeyBoard()
	{
		// Skipped while UIManager blocks input.
		if(UIManager.instance.blockInput) return;
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		
		StartCoroutine(input_.OpenKeyBoard(chatStatement_, TouchScreenKeyboardType.Default
						, (str)=>
					  {
						  // The typed text is processed in this order: line breaks are removed,
						  // unsupported characters are replaced by '?', and the result is cut to
						  // 60 characters. For example, a 75-character input keeps its first 60.
						  chatStatement_ = StringUtil.removeLineBreak(str);
						  
						  // 使えない文字は？に置き換え、60文字を最大にする
						  chatStatement_ = StringUtil.replaceDisableCharCategory(chatStatement_, '?');
						  if(chatStatement_.Length > 60) chatStatement_ = chatStatement_.Substring(0, 60);
					  }
						, false));
	}
	
	
	
	
	#region SubMenu系
	
	private GameObject openMenu_ = null;
	
	private float tabActiveDistanceY_;
	
	
	/// <summary>
	/// -- サブメニューを開く --
	/// </summary>	
	private void openSubMenu(GameObject obj, ChatStatement st)
	{
		// A statement carrying the player's own user id never opens the menu; the ids are compared
		// as strings.
		if(st.UserId.ToString() == UserDataHolder.Own.Status.UserId) return;
		
		// 二重で押された時は閉じる判定にする
		if(openMenu_ == obj)
		{
			// Tapping the item whose menu is already open closes the menu instead.
			closeSubMenu();
			return;
		}
		
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		
		var objPos = obj.transform.position;
		// The menu's vertical target is the item's world y plus half of its container's
		// bottom-right edge y.
		var moveYDistance = objPos.y + obj.GetComponent<UIListItemContainer>().BottomRightEdge.y / 2f;
		
		// 引数の情報を写してサブメニューを表示する
		subMenu_.showMenu(  st.UserId
						  , st.Name
						  , moveYDistance
						  , ()				  => { Close(); }
						  , ()				  => { openMenu_ = null; }
						  );
		
		// オフセットをずらしておく
		subMenu_.transform.localPosition = new Vector3(addSubMenuPos_g.x, subMenu_.transform.localPosition.y, addSubMenuPos_g.z);
		
		// The menu's close callback passed above also clears openMenu_, which keeps the field in
		// step with the menu.
		openMenu_ = obj;
	}
	#endregion SubMenu系
	
	
	#region タブ周り
	
	/// <summary>
	/// -- chatタブ表示処理 --
	/// </summary>
	private void changeChatTab()
	{
		// タブボタンの判定処理
		if(!chatTab_.Tab.controlIsEnabled) return;
		
		// Reached only when the chat tab is enabled. The chat list moves back 10000 along z and
		// the battle list moves forward by the same step, the reverse of changeBattleTab.
		chatTab_.onButton();
		battleTab_.offButton();
		
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		chatList_.transform.localPosition   -= Vector3.forward * 10000f;	// 左に移動
		battleList_.transform.localPosition += Vector3.forward * 10000f;	// 右に移動
	}
	/// <summary>
	/// -- battleタブ表示処理 --
	/// </summary>
	private void changeBattleTab()
	{
		// タブボタンの判定処理
		if(!battleTab_.Tab.controlIsEnabled) return;
		
		chatTab_.offButton();
		battleTab_.onButton();
		
		ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		chatList_.transform.localPosition   += Vector3.forward * 10000f;
		battleList_.transform.localPosition -= Vector3.forward * 10000f;
	}
	
	#endregion タブ周り
}
