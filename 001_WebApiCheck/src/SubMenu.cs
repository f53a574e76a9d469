/*
 * Pops up a panel of icon buttons and runs the player actions behind them: visits, profile, mail,
 * guild invite and the friend-request flows. createInstance builds the panel with a fixed pool of
 * button objects and hides it. Callers attach callbacks with setDelegate and then call open with a
 * position, a caption and the ButtonIds to show; open lays out the buttons, sizes the background
 * and places the panel above or below that position. close hides the panel by moving it off
 * screen, runs the close callback and pops the Android back-key action that open pushed. The
 * friend methods chain confirmation dialogs, queued web calls and result dialogs, then report the
 * outcome to their callback through a Hashtable keyed by response_g.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SubMenu : MonoBehaviour {

	/// <summary>
	/// Each value is a key into btnDataDict_ and every value has an entry there; a value added
	/// without an entry makes setupButtons and setDelegate throw KeyNotFoundException.
	/// </summary>
	public enum ButtonId
	{
		Profile,
		Visit,
		Mail,
		GuildInfo,
		GuildConfirmation,
		GuildPromote,
		GuildDemote,
		GuildKick,
		FriendRequest,
		FriendConfirmation,
		FriendRelease,
		FriendCancel,
		GuildInvite,
		ChatKick,
		GuildDesignation,
		LeagueHomeView,
		LeaugeScout,
	}
	
	/// <summary>
	/// Holds the icon animation name, the message-table id and the click callback for one kind of
	/// button. Because it is a struct, reading it from btnDataDict_ yields a copy.
	/// </summary>
	public struct ButtonData
	{
		public string iconAnimName_;
		public string nameMsgId_;
		public Action callback_;

		/// <summary>
		/// The callback starts null and is filled in later through setDelegate; a button set up
		/// before that gets null as its delegate.
		/// </summary>
		public ButtonData(string inIconAnimName, string inNameMsgId)
		{
			iconAnimName_ = inIconAnimName;
			nameMsgId_ = inNameMsgId;
			callback_ = null;
		}
	}

	/// <summary>
	/// Key of the Hashtable that the friend methods hand to their callback.
	/// </summary>
	public const string response_g = "friendResponse";

	/// <summary>
	/// Values stored under response_g: toCancel_g after a request is sent, toRelease_g after an
	/// accept succeeds, toRequest_g after a release, refusal or cancel, and None_g when the user
	/// declines or a request or accept call does not succeed.
	/// </summary>
	public const string None_g = "None";
	public const string toRequest_g = "toRequest";
	public const string toConfirmation_g = "toConfirmation";
	public const string toRelease_g = "toRelease";
	public const string toCancel_g = "toCancel";

	/// <summary>
	/// Parent of every pooled button, so the offsets applied in open move all buttons together.
	/// </summary>
	[SerializeField]
	private Transform panelRoot_ = null;
	[SerializeField]
	private BTButton bg_ = null;
	[SerializeField]
	private BTButton mask_ = null;
	[SerializeField]
	private PackedSprite arrowUpIcon_ = null;
	[SerializeField]
	private PackedSprite arrowDownIcon_ = null;
	[SerializeField]
	private TextMesh text_ = null;
	[SerializeField]
	private UIButton closeBtn_ = null;

	/// <summary>
	/// Pool filled by createButtons; setupButtons shows at most this many buttons and drops any
	/// extra ids.
	/// </summary>
	List<SubMenuButton> buttonObjs_ = null;

	/// <summary>
	/// Invoked by close on every call, including the close made inside createInstance.
	/// </summary>
	Action closeCallBack_ = null;

	/// <summary>
	/// An instance field, so callbacks set by setDelegate belong to one SubMenu only. Visit and
	/// LeagueHomeView share the "visit" icon. setupButtons chooses button colors by the icon names
	/// "scout" and "friendConfirm", so renaming those icons changes the coloring.
	/// </summary>
	Dictionary<ButtonId, ButtonData> btnDataDict_ = new Dictionary<ButtonId, ButtonData>()
	{
		{ButtonId.Profile,					new ButtonData("profile",		"SystemMsg_Profile")},
		{ButtonId.Visit, 					new ButtonData("visit", 		"SystemMsg_Visit")},
		{ButtonId.Mail,						new ButtonData("mail",			"SystemMsg_SendMail")},
		{ButtonId.GuildInfo,				new ButtonData("guildInfo",		"SystemMsg_GuildDetail")},
		{ButtonId.GuildConfirmation,		new ButtonData("guildConfirm",	"SystemMsg_GuildSubMenuConfirmation")},
		{ButtonId.GuildPromote,				new ButtonData("guildPromote",	"SystemMsg_Promote")},
		{ButtonId.GuildDemote,				new ButtonData("guildDemote",	"SystemMsg_Demote")},
		{ButtonId.GuildKick,				new ButtonData("guildKick",		"SystemMsg_Kick")},
		{ButtonId.FriendRequest,			new ButtonData("friendRequest",	"SystemMsg_FriendMenuApply")},
		{ButtonId.FriendConfirmation,		new ButtonData("friendConfirm",	"SystemMsg_FriendMenuConfirmation")},
		{ButtonId.FriendRelease,			new ButtonData("friendRelease",	"SystemMsg_FriendMenuRelease")},
		{ButtonId.FriendCancel,				new ButtonData("friendCancel",	"SystemMsg_FriendMenuCancel")},
		{ButtonId.GuildInvite,				new ButtonData("guildInvite",	"SystemMsg_GuildInvite")},
		{ButtonId.ChatKick,					new ButtonData("notice", 		"ChatMsg_notifier")},
		{ButtonId.GuildDesignation,			new ButtonData("designation",	"SystemMsg_GuildHandoff")},
		{ButtonId.LeagueHomeView,			new ButtonData("visit",			"MiniRankingMsg_Btn_HomeView")},
		{ButtonId.LeaugeScout,				new ButtonData("scout",			"MiniRankingMsg_Btn_Scout")},
	};

	/// <summary>
	/// The panel is hidden by moving it to hidePos_ rather than by deactivating it; hideButtons
	/// reuses the same vector as a local position for unused buttons.
	/// </summary>
	readonly Vector3 showPos_ = new Vector3(0.0f, 0.0f, -100.0f);
	readonly Vector3 hidePos_ = new Vector3(0.0f, 10000.0f, -100.0f);
	/// <summary>
	/// Button centers sit spanBtntoBtn_ apart, and the outermost centers sit spaceBtnToPanelEdge_
	/// in from the panel edges once setupPanelSize has run.
	/// </summary>
	readonly float spanBtntoBtn_ = 100.0f;
	readonly float spaceBtnToPanelEdge_ = 100.0f;
	/// <summary>
	/// The caption-based width reserves spanTextToCloseBtn_ plus spanCloseBtnToPanelEdge on each
	/// side of the text; the close button is placed spanCloseBtnToPanelEdge in from the right edge.
	/// </summary>
	readonly float spanTextToCloseBtn_ = 40.0f;
	readonly float spanCloseBtnToPanelEdge = 35.0f;
	readonly float buttonPosY_ = -8.0f;

	/// <summary>
	/// Id returned by pushAndroidBackKeyAction in open and handed back to popAndroidBackKeyAction
	/// in close.
	/// </summary>
	int androidBackKeyActionId_ = 0;

	/// <summary>
	/// Write-only; close invokes this after hiding the panel.
	/// </summary>
	public Action CloseCallBack { set { closeCallBack_ = value; } }

	/// <summary>
	/// Loads and instantiates the panel prefab under parent, creates buttonNum pooled buttons and
	/// closes the panel so it starts hidden. The number of buttons any later open can show is fixed
	/// here unless createButtons is called again.
	/// </summary>
	public static SubMenu createInstance(Transform parent, int buttonNum)
	{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "subMenuPanel");
		GameObject obj = GameObject.Instantiate(prefab) as GameObject;
		
		obj.transform.parent = parent;

		SubMenu ret = obj.GetComponent<SubMenu>();
		ret.createButtons(buttonNum);
		ret.close();

		return ret;
	}

	/// <summary>
	/// A tap on the close button plays a sound and then closes; a tap on mask_ closes without a
	/// sound.
	/// </summary>
	public void Awake()
	{
		HudUtil.setButtonDelegate(closeBtn_, null, delegate
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");		// SE再生
			close();
		});

		HudUtil.setButtonDelegate(mask_, null, delegate
		{
			close();
		});
	}

	/// <summary>
	/// Appends num new buttons to the pool, so repeated calls grow it. Each button starts at the
	/// panelRoot_ origin until setupButtons places it.
	/// </summary>
	public void createButtons(int num)
	{
		if(buttonObjs_ == null)
		{
			buttonObjs_ = new List<SubMenuButton>();
		}

		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "subMenuButton");

		for(int i = 0; i < num; ++i)
		{
			GameObject obj = GameObject.Instantiate(prefab) as GameObject;

			obj.transform.parent = panelRoot_;
			obj.transform.localPosition = Vector3.zero;

			SubMenuButton btn = obj.GetComponent<SubMenuButton>();
			buttonObjs_.Add(btn);
		}
	}

	/// <summary>
	/// pos is a world-space y. The panel is moved to showPos_, panelRoot_ is offset to line up with
	/// pos, and then it is shifted a further 130 units: down when pos is above the menu's origin,
	/// up otherwise. Example: with the menu's world y at 0 and pos at 200, the offset is 200,
	/// panelRoot_ ends at local y 70 and the up arrow is shown.
	/// </summary>
	public void open(float pos, string text, ButtonId[] buttonIds, bool hasBattle = false)
	{
		// Pushed on every open; close pops it by id.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);

		text_.text = text;
		setupButtons(buttonIds, hasBattle);
		setupPanelSize(buttonIds.Length);

		// The world y read on the next line depends on this move, so the two steps must stay in
		// this order.
		transform.localPosition = showPos_;

		float yPosOffset = pos - transform.position.y;

		panelRoot_.localPosition = new Vector3(panelRoot_.localPosition.x, yPosOffset, panelRoot_.localPosition.z);

		bool isDown = yPosOffset > 0;
		float visitButtonYOffset = isDown ? -1f : 1f;
		panelRoot_.transform.localPosition += Vector3.up * visitButtonYOffset * 130f;
		arrowUpIcon_.gameObject.SetActive(isDown);
		arrowDownIcon_.gameObject.SetActive(!isDown);
	}

	public void close()
	{
		transform.localPosition = hidePos_;
		if(closeCallBack_ != null)
		{
			closeCallBack_();
		}
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}

	/// <summary>
	/// Hides the whole pool first, so buttons left over from an earlier open with more ids stay out
	/// of view. The shown buttons are then centered on x 0; for example, 3 ids give x values of
	/// -100, 0 and 100 at y -8.
	/// </summary>
	public void setupButtons(ButtonId[] ids, bool hasBattle = false)
	{
		hideButtons();

		// メッセージ
		MessageTableAccessor table = MessageTableAccessor.Instance;

		float startPosX = -(spanBtntoBtn_ * (ids.Length -1)  / 2f);

		// 表示設定
		for(int i=0; i<ids.Length; ++i)
		{
			// Ids beyond the pool size are dropped without any error.
			if(i >= buttonObjs_.Count)
			{
				break;
			}
			
			ButtonData data = btnDataDict_[ids[i]];
			buttonObjs_[i].setup(data.iconAnimName_, table.getMessage(data.nameMsgId_), data.callback_);
			buttonObjs_[i].transform.localPosition = new Vector3(startPosX + spanBtntoBtn_ * i, buttonPosY_, -1);

			// Colors are reset on every call because buttons are reused. When hasBattle is true
			// the scout button is grayed, and setBtnColor also strips its delegate; this works
			// only because setBtnColor runs after setup, which reinstalls the callback.
			// friendConfirm always gets the enabled color.
			buttonObjs_[i].resetBtnColor();
			if(data.iconAnimName_.CompareTo("scout") == 0){
				buttonObjs_[i].setBtnColor(hasBattle == false);
			}
			else if(data.iconAnimName_.CompareTo("friendConfirm") == 0){
				buttonObjs_[i].setBtnColor(true);
			}
		}
	}

	/// <summary>
	/// Must be called before open, because setupButtons reads the callback at setup time. The
	/// struct copy taken from the dictionary is changed and then written back.
	/// </summary>
	public void setDelegate(ButtonId id, Action callback)
	{
		ButtonData data = btnDataDict_[id];
		data.callback_ = callback;
		btnDataDict_[id] = data;
	}

	/// <summary>
	/// Only moves the pooled buttons off screen; their delegates stay attached.
	/// </summary>
	void hideButtons()
	{
		for(int i = 0; i < buttonObjs_.Count; ++i)
		{
			buttonObjs_[i].transform.localPosition = hidePos_;
		}
	}

	/// <summary>
	/// The width is the larger of the button-based width and the caption width plus room for the
	/// close button. Example: 3 buttons give 100*2+200 = 400 and a 300-wide caption gives 300+150 =
	/// 450, so the width is 450 and the close button goes to x 190.
	/// </summary>
	void setupPanelSize(int buttonNum)
	{
		// パネルの横幅を決める
		float panelWidthByButtonNum = spanBtntoBtn_ * (buttonNum - 1) + spaceBtnToPanelEdge_ * 2;

		// Reads the renderer bounds, so text_.text must already be set; open sets it before
		// calling this method.
		float panelWidthByText = text_.GetComponent<Renderer>().bounds.size.x + (spanTextToCloseBtn_ + spanCloseBtnToPanelEdge) * 2;
		float width = Mathf.Max(panelWidthByButtonNum, panelWidthByText);

		bg_.SetSize(width, bg_.height);
		bg_.CalcSize();

		// 閉じるボタンのポジションを再計算
		Vector3 closeBtnPos = closeBtn_.transform.localPosition;
		closeBtn_.transform.localPosition = new Vector3(width / 2 - spanCloseBtnToPanelEdge, closeBtnPos.y, closeBtnPos.z);
	}

	/// <summary>
	/// Passes visitAction to loadFromPlayer in View mode. The action records where the visit came
	/// from, clears the scene stack, runs the default scene-end callback, and clears the building
	/// menu buttons and the back-key actions.
	/// </summary>
	public void visitPlayer(string playerId)
	{
		Action visitAction = delegate()
		{
			HudMain.Instance.View.CurFromType = getVisitFromType();
			// Scene conditions are saved only when getVisitFromType names a source screen.
			if(HudView.FromType.None != HudMain.Instance.View.CurFromType)
			{
				HudMain.Instance.View.CurFromHash = ServiceLocator<SceneManager>.Instance.getSceneConditions();
			}

			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();

			HudMain.Instance.BldgEventMenu.clearButtons();
			HudMain.Instance.clearAndroidBackKeyAction();
		};
		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		loader.loadFromPlayer(playerId, visitAction, null, PoliticMap.MapMode.View);
	}	

	/// <summary>
	/// Runs the same teardown as visitPlayer but records no source screen, and loads in
	/// MiniRankingView mode.
	/// </summary>
	public void visitLeaguePlayer(string playerId)
	{
		Action visitAction = delegate()
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();

			HudMain.Instance.BldgEventMenu.clearButtons();
			HudMain.Instance.clearAndroidBackKeyAction();
		};
		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		loader.loadFromPlayer(playerId, visitAction, null, PoliticMap.MapMode.MiniRankingView);
	}

	/// <summary>
	/// Works like visitLeaguePlayer but uses the local user's own id from UserDataHolder.Own.
	/// </summary>
	public void visitLeagueHome()
	{
		Action visitAction = delegate()
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			
			HudMain.Instance.BldgEventMenu.clearButtons();
			HudMain.Instance.clearAndroidBackKeyAction();
		};
		string id = UserDataHolder.Own.UserId;
		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		loader.loadFromPlayer(id, visitAction, null, PoliticMap.MapMode.MiniRankingView);
	}

	public void mailPlayer(PlayerInfo info)
	{
		FriendListRoot.SendMail(info, null);
	}	

	/// <summary>
	/// When no scene is on the stack, the building menu buttons are cleared and the map edit focus
	/// is dropped before the profile window is pushed.
	/// </summary>
	public void playerProfile(int userId)
	{
		int cnt = ServiceLocator<SceneManager>.Instance.SceneStackCount;
		if (0 >= cnt)
		{
			HudMain.Instance.BldgEventMenu.clearButtons();
			ServiceLocator<PoliticMap>.Instance.Edit.unfocus();
		}
		ProfileWindow.pushProfileWindow(userId);
	}

	public void guildInvite(int userId)
	{
		GuildView.openInviteWindow(userId);
	}

	/// <summary>
	/// index must be below the pool size, or the list indexer throws ArgumentOutOfRangeException.
	/// </summary>
	public UIButton getButton(int index)
	{
		return buttonObjs_[index].Button;
	}

	/// <summary>
	/// Queues a step that shows the request-message window. On yes, input is locked, the typed
	/// message is stored on player.text_, and a second queued step sends the request; input is
	/// unlocked when the response arrives. callback gets toCancel_g only on success and None_g
	/// otherwise, and it also runs when the user cancels.
	/// </summary>
	public void requestFriend(PlayerInfo player, Action<Hashtable> callback = null)
	{
		MessageTableAccessor msgTable_ = MessageTableAccessor.Instance;
		
		Hashtable hash = new Hashtable();
		hash[response_g] = None_g;

		// リクエストメッセージ入力 ポップアップ
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient client = (WebApiClient)sender;
			commonWindow.pushRequestWindow(player, null, delegate(Hashtable hashTable) {
				if(commonWindow_ContentYesNo.isResultYes(hashTable))
				{
					// 操作中
					UIManager.instance.LockInput();
					string msg = hashTable[commonWindow.messageKey_g].ToString();
					player.text_ = msg;

					ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender1)
					{
						
						// UserId goes through int.Parse, which throws FormatException for a
						// non-numeric id. The call uses client captured from the outer queued
						// step.
						client.sendFriendRequest(int.Parse(player.UserId), msg
						                 ,
						                 delegate(object result1) {

							// 操作中止
							UIManager.instance.UnlockInput();

							HashAccessor retAccessor = new HashAccessor((Hashtable)result1);
							
							// A response without a result key reports None_g at once and shows no
							// dialog.
							if(retAccessor.hasKey("result") == false)
							{
								if(callback != null)
								{
									callback(hash);
								}
								return;
							}
							
							int result = retAccessor.getInt("result");
							switch(result)
							{
							// In each case that shows a dialog, the callback runs once, when the
							// dialog is dismissed.
							case (int)WebApiClient.CommonResult.Success:
							{  // フレンド申請に成功
								hash[response_g] = toCancel_g;
								commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_032_Title")	// フレンド申請
								                                 , msgTable_.getMessage("WindowMsg_032_Body")	// フレンド申請を行った。
								                                 , msgTable_.getMessage("SystemMsg_Confirmation"),
							             null,
								         delegate(Hashtable ha2) {
											if(callback != null)
											{
												callback(hash);
											}
									 	}, 0, null, true, false);
								}
							return;
								
							// For this and every other non-success code, hash keeps None_g when
							// its dialog closes.
							case (int)WebApiClient.CommonResult.Failed:
							{   // クライアントとサーバーの申請が重なったときの処理
								commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_054_Title")   // 過去の履歴
								                         ,msgTable_.getMessage("WindowMsg_054_Body") // すでに過去にフレンド登録しているため、追加申請は当分禁止
								                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
							             	null,
								    		 delegate(Hashtable ha2) {
												if(callback != null)
												{
													callback(hash);
												}
								        	}, 0, null, true, false);
							}
							return;

							case (int)WebApiClient.CommonResult.FriendRequestError:
							{   // 間隔が短い場合の処理
								commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_053_Title") // 申請の間隔が短い場合
								                         ,msgTable_.getMessage("WindowMsg_053_Body")
								                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
							             	null,
								         	delegate(Hashtable ha2) {
												if(callback != null)
												{
													callback(hash);
												}
								        	}, 0, null, true, false);
							}
							return;

							case (int)WebApiClient.CommonResult.ParameterError:
							{
								commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_165_Title") // フレンド上限に達した時
								                         ,msgTable_.getMessage("WindowMsg_165_Body")
								                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
							             	null,
								         	delegate(Hashtable ha2) {
												if(callback != null)
												{
													callback(hash);
												}
								        	}, 0, null, true, false);
							}
							return;
							
							case (int)WebApiClient.CommonResult.Failed_AnteChallengeInterval:
							{ // 先行挑戦不可能
								commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_266_Title")	// 先行戦不可能
								                         ,msgTable_.getMessage("WindowMsg_266_Title")	// 先行戦不可能
								                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
							             	null,
								         	delegate(Hashtable ha2) {
												if(callback != null)
												{
													callback(hash);
												}
								        	}, 0, null, true, false);
							}
							return;
							
							case (int)WebApiClient.CommonResult.NotYetStart:
							{ // 報酬期間外
								commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_265_Title")	// 報酬期間外
								                         ,msgTable_.getMessage("WindowMsg_265_Body")	// 報酬期間外
								                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
							             	null,
								         	delegate(Hashtable ha2) {
												if(callback != null)
												{
													callback(hash);
												}
								        	}, 0, null, true, false);
							}
							return;

							// Result codes not listed above call back at once with None_g and show
							// no dialog.
							default:
							{
								if(callback != null)
								{
									callback(hash);
								}
								return;
							}
							}

							if(callback != null)
							{
								callback(hash);
							}

						});
					});
				}
				else
				{
					if(callback != null)
					{
						callback(hash);
					}
				}

			}, msgTable_.getMessage("WindowMsg_Send"), msgTable_.getMessage("WindowMsg_Cancel"));
		});
	}

	/// <summary>
	/// Asks for confirmation with the player shown. On yes, input is locked and the release call is
	/// queued, and toRequest_g is reported after the done dialog is dismissed. On no, None_g is
	/// reported at once.
	/// </summary>
	public void releaseFriend(PlayerInfo player, Action<Hashtable> callback = null)
	{
		MessageTableAccessor msgTable_ = MessageTableAccessor.Instance;
		
		Hashtable hash = new Hashtable();

		commonWindow.pushPlayerTwoBtn(msgTable_.getMessage("WindowMsg_036_Title"),	// フレンド解除
		                              msgTable_.getMessage("WindowMsg_036_Body"),	// このフレンドを解除します
		                              player,
		                              null,
		                              delegate(Hashtable ha) {
			if(commonWindow_ContentYesNo.isResultYes(ha))
			{
				UIManager.instance.LockInput();

				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
				{
					WebApiClient client = (WebApiClient)sender;
					
					client.releaseFriend(int.Parse(player.UserId), delegate(object result)
					{
						// 操作中に中止
						UIManager.instance.UnlockInput();

						// A null result unlocks input and returns without calling callback.
						if(result == null)
						{
							return;
						}
						
						commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_037_Title"),	// フレンド解除
						                         msgTable_.getMessage("WindowMsg_037_Body"),	// このフレンドを解除しました
						                         msgTable_.getMessage("SystemMsg_Confirmation"),
						             null,
						             delegate(Hashtable hashTable){
											if(callback != null)
											{
												hash[response_g] = toRequest_g;
												callback(hash);
											}
									}, 0, null, true, false);
					});
				});
			}
			else
			{
				if(callback != null)
				{
					hash[response_g] = None_g;
					callback(hash);
				}
			}

		}, msgTable_.getMessage("WindowMsg_Release"), msgTable_.getMessage("WindowMsg_Cancel"));
	}
	
	/// <summary>
	/// Shows the incoming request with the sender's name and the message held in player.text_.
	/// Accept goes to acceptFriend and refuse goes to refuseRequest, and each forwards its
	/// Hashtable to callback; a result that is neither yes nor no calls nothing.
	/// </summary>
	public void confirmationFriend(PlayerInfo player, Action<Hashtable> callback = null)
	{
		MessageTableAccessor table = MessageTableAccessor.Instance;

		commonWindow.pushRequestViewWindow(table.getMessage("WindowMsg_052_Title")			// フレンド警告画面
		                                , StringUtil.format(table.getMessage("WindowMsg_052_Body"), player.Name)	// 「{0}」さんがフレンド申請をしてきました。
		                                , player.text_		// 申請時メッセージ
		                                , player
		                                , null
		                                , delegate(Hashtable hash) {
											if(commonWindow_ContentYesNo.isResultYes(hash))
											{
												// はい
												acceptFriend(player, delegate(Hashtable ret) {
													if(callback != null)
													{
														callback(ret);
													}
												});
											}
											else if(commonWindow_ContentYesNo.isResultNo(hash))
											{
												// いいえ
												refuseRequest(player, delegate(Hashtable ret) {
													if(callback != null)
													{
														callback(ret);
													}
												});
											}
		                                }, table.getMessage("WindowMsg_Accept"), table.getMessage("WindowMsg_Refuse"));
	}

	/// <summary>
	/// callback is invoked without a null check; the only caller here always passes a lambda.
	/// </summary>
	void acceptFriend(PlayerInfo player, Action<Hashtable> callback)
	{
		MessageTableAccessor msgTable_ = MessageTableAccessor.Instance;
		
		Hashtable hash = new Hashtable();
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient client = (WebApiClient)sender;

			client.accepFriendtRequest(int.Parse(player.UserId), delegate(object result) {
				// 操作中止
				UIManager.instance.UnlockInput();
				
				// A null result returns without calling callback.
				if(result == null)
				{
					return;
				}

				HashAccessor retAccessor = new HashAccessor((Hashtable)result);
				
				hash[response_g] = None_g;
				int gameResult = retAccessor.getInt("result");

				switch(gameResult)
				{
				case (int)WebApiClient.CommonResult.Success:
				{   // 操作成功
					hash[response_g] = toRelease_g;
					commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_034_Title")	// 警告画面
					                         ,msgTable_.getMessage("WindowMsg_034_Body")			// フレンドに追加しました
					                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
					             	null,
								delegate (Hashtable hashTable) {
									hash[response_g] = toRelease_g;
									}, 0, null, true, false);
				}
				break;

				case (int)WebApiClient.CommonResult.Failed:
				{   // フレンドが自分の許容量かっぱいっぱいの場合の処理
					commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_227_Title")  // 警告画面
					                         ,msgTable_.getMessage("WindowMsg_227_Body")  // 上限に達しているため登録できない
					                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
					             	null,
									delegate (Hashtable hashTable) {
						 				hash[response_g] = None_g;
								});
				}
				break;
					
				case (int)WebApiClient.CommonResult.FriendRequestError:
				{    // お互いの重複申請の時に発生
					commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_054_Title")	// 過去の履歴を厳しく確認する
					                         ,msgTable_.getMessage("WindowMsg_054_Body") //　その応援対象には申請を出せない
					                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
					             	null,
									delegate (Hashtable hashTable) {
										hash[response_g] = None_g;
								});
				}
				break;

				case (int)WebApiClient.CommonResult.ParameterError:
				{    // 間隔が短い場合の処理
					commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_053_Title") // 申請の間隔が短い場合
					                         ,msgTable_.getMessage("WindowMsg_053_Body")
					                         ,msgTable_.getMessage("SystemMsg_Confirmation"),
					             	null,
									delegate (Hashtable hashTable) {
										hash[response_g] = None_g;
								});
				}
				break;
				}

				// Runs as soon as the dialog is pushed. The response key is written before the
				// dialog is shown. Unlisted result codes reach here with no dialog shown and the
				// key left as None_g.
				callback(hash);
			});
		});
	}

	/// <summary>
	/// When the result is non-null, shows a refusal dialog, and callback receives toRequest_g when
	/// that dialog is dismissed. callback is invoked without a null check.
	/// </summary>
	void refuseRequest(PlayerInfo player, Action<Hashtable> callback)
	{
		MessageTableAccessor msgTable_ = MessageTableAccessor.Instance;

		Hashtable hash = new Hashtable();
		UIManager.instance.LockInput();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient client = (WebApiClient)sender;
			
			client.refuseFriendRequest(int.Parse(player.UserId),delegate(object result) {
				UIManager.instance.UnlockInput();
				if(result == null)
				{
					return;
				}

				commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_033_Title"), msgTable_.getMessage("WindowMsg_033_Body")
				                                 , msgTable_.getMessage("SystemMsg_Confirmation"),
				             null,
				             delegate(Hashtable hashTable) {
									hash[response_g] = toRequest_g;
									callback(hash);
									});
			});
		});
	}

	/// <summary>
	/// Shows a yes/no prompt. On yes the cancel call is queued, and callback receives toRequest_g
	/// before the result dialog is pushed rather than when it is dismissed. On no, None_g is
	/// reported at once; a null result skips both the callback and the dialog.
	/// </summary>
	public void cancelRequest(PlayerInfo player, Action<Hashtable> callback)
	{
		MessageTableAccessor msgTable_ = MessageTableAccessor.Instance;

		Hashtable hash = new Hashtable();
		
		commonWindow.pushYesNoWindow(msgTable_.getMessage("WindowMsg_051_Title")		// ウィンドウ情報
		                             , msgTable_.getMessage("WindowMsg_051_Body")		// フレンド申請取り消しか
		                             , null,delegate(Hashtable ha)
		                             {
											if(commonWindow_ContentYesNo.isResultYes(ha))
											{
												UIManager.instance.LockInput();

												ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
												{
													WebApiClient client = (WebApiClient)sender;
													
													client.cancelFriendRequest(int.Parse(player.UserId),delegate(object result) {
														// 操作中止
														UIManager.instance.UnlockInput();

														if(result == null)
														{
															return;
														}
														if(callback != null)
														{
															hash[response_g] = toRequest_g;
															callback(hash);
														}

														commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_035_Title") // フレンド申請
														                                 , msgTable_.getMessage("WindowMsg_035_Body")
														                                 , msgTable_.getMessage("SystemMsg_Confirmation"),
														             null);
													});
												});
											}
											else
											{
												if(callback != null)
												{
													hash[response_g] = None_g;
													callback(hash);
												}
											}
		}, 0, null, string.Empty, string.Empty);
	}

	/// <summary>
	/// The checks run in order, so the mini ranking top takes priority over every other screen and
	/// yields None, the same as no match; None makes visitPlayer skip saving scene conditions.
	/// </summary>
	HudView.FromType getVisitFromType()
	{
		if(ServiceLocator<SceneManager>.Instance.isMiniRankingTop())
		{
			return HudView.FromType.None;
		}
		else if(ServiceLocator<SceneManager>.Instance.isGuildTop())
		{
			return HudView.FromType.GuildTop;
		}
		else if(ServiceLocator<SceneManager>.Instance.isRankingTop())
		{
			return HudView.FromType.RankingTop;
		}
		else if(ServiceLocator<SceneManager>.Instance.isFriendList())
		{
			return HudView.FromType.FriendList;
		}

		return HudView.FromType.None;
	}
}
