/*
 * Builds and drives the pop-up menu for one guild member, choosing buttons from the viewer's and
 * the target's authority values and then running the chosen action. Profile, visit and mail go
 * straight to SubMenu; confirmation, promotion, demotion, kick and designation each open a window,
 * send one request through the RpcQueue, show a result window and report to the member list
 * through callback_. The isLock_ flag is shared by all of these flows: an action sets it and the
 * paths that end its flow clear it, so a second tap cannot start another request.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

// メンバー一覧の人物ボタンをクリックした際に出るメニュー
public class GuildSubMenu : MonoBehaviour 
{
	/// <summary>
	/// Made once in Awake; every button callback below works through it to open, close, look up
	/// buttons or reach profile, visit and mail screens.
	/// </summary>
	private SubMenu subMenu_;
	
	// プレイヤー情報
	private GuildMemberInfo memberInfo_;
	
	// 画面イベントに通知する返信先
	private GuildMemberList.GuildMemberEventCB callback_;
	
	// メニュー展開に必要な情報
	private GuildDataHolder dataHolder_;

	/// <summary>
	/// Set by the actions that open a window or send a request, and cleared on each success, error
	/// or cancel branch that ends them; while it is true, every button callback returns at once.
	/// </summary>
	private bool isLock_;

	void Awake ()
	{
		// The button handlers are bound once here; which buttons actually appear is decided per
		// opening by the array passed to open.
		subMenu_ = SubMenu.createInstance(transform, 6);
		
		subMenu_.setDelegate(SubMenu.ButtonId.Profile,					profileCallback);
		subMenu_.setDelegate(SubMenu.ButtonId.Visit,					visitCallback);
		subMenu_.setDelegate(SubMenu.ButtonId.Mail,						mailCallback);
		subMenu_.setDelegate(SubMenu.ButtonId.GuildConfirmation,		consentCallback);		// 申請
		subMenu_.setDelegate(SubMenu.ButtonId.GuildPromote,				promoteCallback);		// 昇進
		subMenu_.setDelegate(SubMenu.ButtonId.GuildDemote,				demoteCallback);		// 降格
		subMenu_.setDelegate(SubMenu.ButtonId.GuildKick,				kickButtonCallback);	// ギルド追放
		subMenu_.setDelegate(SubMenu.ButtonId.GuildDesignation,			designationButtonCallback);	// 指定
		isLock_ = false;
	}
	
	// 表示
	public void showMenu(GuildMemberInfo memberInfo, GuildDataHolder dataHolder, float pos, GuildMemberList.GuildMemberEventCB callback)
	{
		// Stored because the asynchronous window and server callbacks read these fields long after
		// showMenu returns.
		memberInfo_ = memberInfo;
		dataHolder_ = dataHolder;
		callback_ = callback;
		
		// -1 means no button is recoloured; only the confirmation branch sets a real index.
		int colorChangeIndex = -1;
		Color colorValue = ColorTmp.White;

		List<SubMenu.ButtonId> buttonList = new List<SubMenu.ButtonId>();
		// プロフィール/訪問
		buttonList.Add(SubMenu.ButtonId.Profile);       // プロフィール
        buttonList.Add(SubMenu.ButtonId.Visit);         // 訪問 
		
		// 自分が所属している場合、伝言を追加
		if (dataHolder_.IsOwn)
		{
			// Mail and all management actions appear only when dataHolder_.IsOwn is true;
			// otherwise the menu holds just Profile and Visit.
			buttonList.Add(SubMenu.ButtonId.Mail);      // メール（伝言）
            // ギルド権限が会長か副会長のみ表示
			bool status  = false;
			// Management buttons need the viewer to be LEADER or SUB_LEADER; any other viewer gets
			// only Profile, Visit and Mail.
			if (dataHolder_.SelfMemberInfo.Authority == (int)GuildDataHolder.AuthorityId.LEADER || dataHolder_.SelfMemberInfo.Authority == (int)GuildDataHolder.AuthorityId.SUB_LEADER)
			{
				status  = true;
			}
			
			if (status)
			{
				// 審議中のメンバーなら許可メニューを表示
				if (memberInfo.Authority == 9)
				{
					// The index is taken before the Add, so it is the confirmation button's slot;
					// after Profile, Visit and Mail that is 3.
					colorChangeIndex = buttonList.Count;
					colorValue = ColorTmp.Orange_;
					buttonList.Add(SubMenu.ButtonId.GuildConfirmation);

				}
				else if (dataHolder_.SelfMemberInfo.Authority == (int)GuildDataHolder.AuthorityId.LEADER)
				{
					// 昇進と降格と会長指定 (対象が副会長の場合)
					if(memberInfo.Authority == (int)GuildDataHolder.AuthorityId.SUB_LEADER)
					{
                        // Designation is further gated by the define table flag, so with it off a
                        // leader sees only Promote and Demote for a sub-leader.
                        DefinesTableAccessor defineTable = DefinesTableAccessor.Instance;
                        bool designationEnable = defineTable.getValueBool("guildDesignationEnable");

						buttonList.Add(SubMenu.ButtonId.GuildPromote);      // 昇進（会長に上げる）
						buttonList.Add(SubMenu.ButtonId.GuildDemote);       // 降格（幹部に下げる）

						if (designationEnable)
						{
                            buttonList.Add(SubMenu.ButtonId.GuildDesignation);      // 指定
						}
					}
					else
					{
						// 昇進と追放(対象がメンバーの場合)
						buttonList.Add(SubMenu.ButtonId.GuildPromote);		// 昇進（副会長に上げる）
						// This branch covers every target of a LEADER viewer that is neither
						// authority 9 nor SUB_LEADER.
						buttonList.Add(SubMenu.ButtonId.GuildKick);			// 追放
					}
				}
				else if (memberInfo.Authority == 8)
				{
					// 昇進(対象が幹部の場合)
					buttonList.Add(SubMenu.ButtonId.GuildPromote);			// 昇進（副会長に上げる）
				}
			}
		}
		
		// The menu is opened before recolouring because getButton can only return buttons that
		// open has created.
		subMenu_.open(pos, memberInfo_.Name, buttonList.ToArray(), false);
		
		// 色を変更する場合
		if (0 < colorChangeIndex)
		{
			// With colorChangeIndex at -1 this is skipped; when confirmation was added it is 3, so
			// the orange colour lands on that button.
			UIButton btn = subMenu_.getButton(colorChangeIndex);
			btn.SetColor(colorValue);
		}
	}

	// 他ギルド用
	public void openOtherGuildMenu(GuildMemberInfo data, float pos)
	{
		// Only memberInfo_ is set here, which is all the Profile and Visit handlers read.
		memberInfo_ = data;
		SubMenu.ButtonId[] buttons = new SubMenu.ButtonId[] {
			SubMenu.ButtonId.Profile,  // プロフィール
			SubMenu.ButtonId.Visit,	   // 訪問
		};
		subMenu_.open(pos, data.Name, buttons, false);
	}
	
	// プロフィールコールバック
	private void profileCallback()
	{
		// Profile, visit and mail check the lock but never set it, because they send no guild
		// request from this class.
		if (isLock_)
		{
			return;
		}

		subMenu_.playerProfile(memberInfo_.UserId);
		// Only profile closes the menu after acting; visit and mail leave it open.
		subMenu_.close();
	}
	
	// 訪問コールバック
	private void visitCallback()
	{
		if (isLock_)
		{
			return;
		}

		subMenu_.visitPlayer(memberInfo_.UserId.ToString());
	}
	
	// メールコールバック
	private void mailCallback()
	{
		if (isLock_)
		{
			return;
		}

		subMenu_.mailPlayer(memberInfo_.getPlayerInfo(dataHolder_.Info, false));
	}
	
	// ギルド追放
	private void kickButtonCallback()
	{
		if (isLock_)
		{
			return;
		}

		// The lock is taken before the window opens and is released by the kick flow's cancel,
		// success or non-retry error paths.
		isLock_ = true;

		MessageTableAccessor MsgTA = MessageTableAccessor.Instance;
		// The kick window starts from a default message from the table; a retry passes back the
		// text the player typed instead.
		openKickWindow(MsgTA.getMessage("SystemMsg_GuildKickDefault"));
	}

	//指定
	private void designationButtonCallback()
	{
		if (isLock_)
		{
			return;
		}

		isLock_ = true;
		MessageTableAccessor msgTa = MessageTableAccessor.Instance;
		// Designation starts the input window with a template text; its flow continues in
		// confirmDesignationMessage and designationApplyRoutine.
		editDesignationMessage(msgTa.getMessage("SystemMsg_GuildHandoffApplyMsgTmp"));
	}

	// 申請コールバック
	private void consentCallback()
	{
		if (isLock_)
		{
			return;
		}

		isLock_ = true;
		openConsentWindow();
	}
	
	// 昇進コールバック
	private void promoteCallback()
	{
		if (isLock_)
		{
			return;
		}

		isLock_ = true;
		openPromoteWindow();
	}
	// 降格コールバック
	private void demoteCallback()
	{
		if (isLock_)
		{
			return;
		}

		isLock_ = true;
		openDemoteWindow();
	}

    // 申請確認
	private void openConsentWindow()
	{
		// メッセージ 
		MessageTableAccessor msgTA = MessageTableAccessor.Instance;
		
		// 申請確認     
		commonWindow.pushYesNoWindow(msgTA.getMessage("WindowMsg_101_Title"), msgTA.getMessage("WindowMsg_101_Body"), null, delegate (Hashtable confirmHash) {
			// Windowが表示出来ない時点で発報
			if (null == confirmHash)
			{
				// A null hash means the window was never shown, so the lock is released here or
				// the menu would stay blocked.
				isLock_ = false;
				return;
			}

			HashAccessor confirmHashAccessor = new HashAccessor(confirmHash);

			// Windowがはいの場合
			if ("yes" == confirmHashAccessor.getString("ans"))
			{
				// The loading panel and input lock stay on until the server response handler below
				// turns them off.
				ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
				connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
				UIManager.instance.LockInput();

				// The request runs through the RpcQueue; the handler receives the client as
				// sender.
				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
					WebApiClient webApiClient = (WebApiClient)sender;
					webApiClient.guildAccept(memberInfo_.UserId, (result) => {
						// Loading and input locks are removed before any result window, so the
						// player can close that window.
						connectingPanel.onDisable();
						UIManager.instance.UnlockInput();
						
						HashAccessor responseHashAccessor = new HashAccessor((Hashtable)result);
						// A non-negative result is success; negative values select an error
						// message below.
						int plResult = responseHashAccessor.getInt("result");
						
						if (0 <= plResult)
						{
							// 申請番のプレイヤーを幹部にする
							commonWindow.pushPlayerOneBtn(msgTA.getMessage("WindowMsg_087_Title"), msgTA.getMessage("WindowMsg_087_Body"), "OK", memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable compHash) {
								// 正常終了
								memberInfo_.Authority = getPromoteAuthority(memberInfo_.Authority);
								// The local authority changes only after the completion window is
								// closed, via getPromoteAuthority (9 gives 8), and the Promote
								// event carries 8, matching that step.
								Hashtable promoteHash = new Hashtable();
								promoteHash.Add("memberInfo", memberInfo_);
								promoteHash.Add("authority", 8);
								callback_(GuildMemberList.EventId.Promote, promoteHash);
								subMenu_.close();
								isLock_ = false;
							});
						}
						else
						{
							// エラー
							int type = 0;
							// Maps the result to a message number; for example -44 gives type 551
							// and so the keys WindowMsg_551_Title and WindowMsg_551_Body, and any
							// unlisted negative result gives 109.
							switch (plResult)
							{
								// ギルドメンバー数がオーバー
								case -90:
									type = 524;
									break;
									
								// ギルド加入者が最大数(60人を超えた)
								case -44:
									type = 551;
									break;
									
								default:
									type = 109;
									break;
							}
							
							string title = msgTA.getMessage(StringUtil.format("WindowMsg_{0}_Title", type));
							string msg = msgTA.getMessage(StringUtil.format("WindowMsg_{0}_Body", type));
							string closeMsg = msgTA.getMessage("SystemMsg_Confirmation");
							
							commonWindow.pushOneButtonWindow(title, msg, closeMsg, null, delegate (Hashtable hash) {
								// 再度リストを表示
								callback_(GuildMemberList.EventId.ViewReset,  null);
								// Whatever the error, the list is asked to reload with a null
								// payload so it shows the server's current state.
								subMenu_.close();
								isLock_ = false;
							});
						}
					});
				});
			}
			// Windowがいいえの場合
			else if ("no" == confirmHashAccessor.getString("ans"))
			{
				// The second answer of this window sends guildRefuse for the applicant instead of
				// simply cancelling.
				ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
				connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
				UIManager.instance.LockInput();

				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
					WebApiClient webApiClient = (WebApiClient)sender;
					webApiClient.guildRefuse(memberInfo_.UserId, (result) => {
						connectingPanel.onDisable();
						UIManager.instance.UnlockInput();

						// 審議中のメンバーを削除
						Hashtable promoteHash = new Hashtable();
						
						HashAccessor responseHashAccessor = new HashAccessor((Hashtable)result);
						int idResult = responseHashAccessor.getInt("result");
						
						if (0 <= idResult)
						{
							// 正常終了
							promoteHash.Add("memberInfo", memberInfo_);
							// On success the refused member is passed with ViewReset so the list
							// can drop that entry; the error path below resets with null.
							callback_(GuildMemberList.EventId.ViewReset,  promoteHash);
							subMenu_.close();
							isLock_ = false;
						}
						else
						{
							// エラー
							commonWindow.pushOneButtonWindow(msgTA.getMessage("WindowMsg_110_Title"), msgTA.getMessage("WindowMsg_110_Body"), msgTA.getMessage("SystemMsg_Confirmation"), null, delegate (Hashtable hash) {
								// 再度リストを表示
								callback_(GuildMemberList.EventId.ViewReset,  null);
								subMenu_.close();
								isLock_ = false;
							});
						}
					});
				});
			}
		}, 0, null, msgTA.getMessage("WindowMsg_Approval"), msgTA.getMessage("WindowMsg_Refuse"));
	}

    // 昇進確認
	private void openPromoteWindow()
	{
		// メッセージ 
		MessageTableAccessor msgTA = MessageTableAccessor.Instance;
		
		// Both names are read before the request so the window can show the current and next rank.
		string nowAuthorityName = GuildDataHolder.getAuthorityName(memberInfo_.Authority);
		int promoteAuthority = getPromoteAuthority(memberInfo_.Authority);
		string promoteAuthorityName = GuildDataHolder.getAuthorityName(promoteAuthority);
		string msg;
        // 昇進(会長に上げる)
        if (promoteAuthority == (int)GuildDataHolder.AuthorityId.LEADER)
        {
             // Moving up to LEADER uses its own body text; every other step uses the 094 body.
             msg = StringUtil.format(msgTA.getMessage("WindowMsg_231_Body"), nowAuthorityName, promoteAuthorityName);
            
        }
        else
        {
             msg = StringUtil.format(msgTA.getMessage("WindowMsg_094_Body"), nowAuthorityName, promoteAuthorityName);
            
        }
		// 昇進確認     
		commonWindow.pushPlayerTwoBtn(msgTA.getMessage("WindowMsg_094_Title"), msg, memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable confirmHash) {
			// Windowが表示出来ない時点で発報
			if (null == confirmHash)
			{
				isLock_ = false;
				return;
			}

			HashAccessor confirmHashAccessor = new HashAccessor(confirmHash);

			// Windowがはいの場合
			if ("yes" == confirmHashAccessor.getString("ans"))
			{
				ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
				connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
				UIManager.instance.LockInput();

				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
					WebApiClient webApiClient = (WebApiClient)sender;
					// Recomputed inside the queued call from memberInfo_.Authority, which is
					// unchanged until the completion window closes, so it equals promoteAuthority
					// above.
					int authority = getPromoteAuthority(memberInfo_.Authority);
					
					webApiClient.guildAssign(memberInfo_.UserId, authority, (result) => {
						connectingPanel.onDisable();
						UIManager.instance.UnlockInput();

						// 昇進
						HashAccessor responseHashAccessor = new HashAccessor((Hashtable)result);
						int idResult = responseHashAccessor.getInt("result");
						
						if (0 <= idResult)
						{
							// 正常終了
							string authorityName = GuildDataHolder.getAuthorityName(authority);
							string body = StringUtil.format(msgTA.getMessage("WindowMsg_097_Body"), authorityName);
							
							commonWindow.pushPlayerOneBtn(msgTA.getMessage("WindowMsg_097_Title"), body, msgTA.getMessage("WindowMsg_OK"), memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable compHash) {
								// Applying the same step to the unchanged authority gives the
								// value that was just sent, so the local entry matches the server.
								memberInfo_.Authority = getPromoteAuthority(memberInfo_.Authority);
								
								Hashtable promoteHash = new Hashtable();
								promoteHash.Add("memberInfo", memberInfo_);
								promoteHash.Add("authority", authority);
								callback_(GuildMemberList.EventId.Promote, promoteHash);
								subMenu_.close();
								isLock_ = false;
							});
						}
						else
						{
							// エラー
							commonWindow.pushOneButtonWindow(msgTA.getMessage("WindowMsg_111_Title"), msgTA.getMessage("WindowMsg_111_Body"), msgTA.getMessage("SystemMsg_Confirmation"), null, delegate (Hashtable hash) {
								// 再度リストを表示
								callback_(GuildMemberList.EventId.ViewReset,  null);
								subMenu_.close();
								isLock_ = false;
							});
						}
					});
				});
			}
			else
			{
				// Any answer other than yes releases the lock and sends nothing.
				isLock_ = false;
			}
		}, msgTA.getMessage("WindowMsg_Promote"), msgTA.getMessage("WindowMsg_Cancel"));
	}

    private void openDemoteWindow()
	{
		// メッセージ 
		MessageTableAccessor msgTA = MessageTableAccessor.Instance;
		
		string nowAuthorityName = GuildDataHolder.getAuthorityName(memberInfo_.Authority);
		// getDemoteAuthority maps both SUB_LEADER and LEADER to 8.
		string demoteAuthorityName = GuildDataHolder.getAuthorityName(getDemoteAuthority(memberInfo_.Authority));
		string msg = StringUtil.format(msgTA.getMessage("WindowMsg_095_Body"), nowAuthorityName, demoteAuthorityName);
		
		// 降格確認     
		commonWindow.pushPlayerTwoBtn(msgTA.getMessage("WindowMsg_095_Title"), msg, memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable confirmHash) {
			// Windowが表示出来ない時点で発報
			if (null == confirmHash)
			{
				isLock_ = false;
				return;
			}

			HashAccessor confirmHashAccessor = new HashAccessor(confirmHash);

			// Windowがはいの場合
			if ("yes" == confirmHashAccessor.getString("ans"))
			{
				ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
				connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
				UIManager.instance.LockInput();

				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
					WebApiClient webApiClient = (WebApiClient)sender;
					// As in promotion, the target value is derived again inside the queued call
					// from the still-unchanged memberInfo_.Authority.
					int authority = getDemoteAuthority(memberInfo_.Authority);
					
					webApiClient.guildAssign(memberInfo_.UserId, authority, (result) => {
						connectingPanel.onDisable();
						UIManager.instance.UnlockInput();

						HashAccessor responseHashAccessor = new HashAccessor((Hashtable)result);
						int idResult = responseHashAccessor.getInt("result");
						
						if (0 <= idResult)
						{
							// 正常終了
							string authorityName = GuildDataHolder.getAuthorityName(authority);
							string body = StringUtil.format(msgTA.getMessage("WindowMsg_098_Body"), authorityName);
							
							commonWindow.pushPlayerOneBtn(msgTA.getMessage("WindowMsg_098_Title"), body, "OK", memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable compHash) {
								memberInfo_.Authority = getDemoteAuthority(memberInfo_.Authority);
								
								Hashtable promoteHash = new Hashtable();
								promoteHash.Add("memberInfo", memberInfo_);
								promoteHash.Add("authority", authority);
								// The list is told through the same Promote event used for
								// promotions, with the lowered authority in the payload.
								callback_(GuildMemberList.EventId.Promote, promoteHash);
								subMenu_.close();
								isLock_ = false;
							});
						}
						else
						{
							// エラー
							commonWindow.pushOneButtonWindow(msgTA.getMessage("WindowMsg_112_Title"), msgTA.getMessage("WindowMsg_112_Body"), msgTA.getMessage("SystemMsg_Confirmation"), null, delegate (Hashtable hash) {
								// 再度リストを表示
								callback_(GuildMemberList.EventId.ViewReset,  null);
								subMenu_.close();
								isLock_ = false;
							});
						}
					});
				});
			}
			else
			{
				isLock_ = false;
			}
		}, msgTA.getMessage("WindowMsg_Demote"), msgTA.getMessage("WindowMsg_Cancel"));
	}

	// ギルド追放確認
	private void openKickWindow(string defaultText)
	{
		// メッセージ 
		MessageTableAccessor msgTA = MessageTableAccessor.Instance;
		
		// 追放確認     
		commonWindow.pushKickWindow(memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable confirmHash) {
			// Windowが表示出来ない時点で発報
			if (null == confirmHash)
			{
				isLock_ = false;
				return;
			}

			HashAccessor confirmHashAccessor = new HashAccessor(confirmHash);

			// Windowがはいの場合
			if ("yes" == confirmHashAccessor.getString("ans"))
			{
				ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
				connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
				UIManager.instance.LockInput();

				// The typed kick message is read before queuing, so the retry path can refill the
				// window with it.
				string message = confirmHashAccessor.getString(commonWindow.messageKey_g);
				ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
					WebApiClient webApiClient = (WebApiClient)sender;
					webApiClient.guildKickOut(memberInfo_.UserId, message, (result) => {
						connectingPanel.onDisable();
						UIManager.instance.UnlockInput();

						HashAccessor responseHashAccessor = new HashAccessor((Hashtable)result);
						int idResult = responseHashAccessor.getInt("result");
						
						if (0 <= idResult)
						{
							// 正常終了
							commonWindow.pushPlayerOneBtn(msgTA.getMessage("WindowMsg_099_Title"), msgTA.getMessage("WindowMsg_099_Body"), "OK", memberInfo_.getPlayerInfo(dataHolder_.Info), null, delegate (Hashtable hash) {
								memberInfo_.Authority = getPromoteAuthority(memberInfo_.Authority);
								
								Hashtable promoteHash = new Hashtable();
								promoteHash.Add("memberInfo", memberInfo_);
								
								// The kicked member is sent with ViewReset so the list can remove
								// it.
								callback_(GuildMemberList.EventId.ViewReset, promoteHash);
								subMenu_.close();
								isLock_ = false;
							});
						}
						else
						{
							// エラー
							bool reEdit = false;
							// These keys are the fallback for any result the switch does not list.
							string title = "WindowMsg_113_Title";
							string msg = "WindowMsg_113_Body";
							
							// For example -3 switches to the 256 texts and -4 to the 257 texts,
							// and both set reEdit; -20, -21, -44 and -90 pick their own texts
							// without retry.
							switch (idResult)
							{
								// 自分よりも上の階級は追放不可
								case -3:
									title = "WindowMsg_256_Title";
									msg = "WindowMsg_256_Body";
									reEdit = true;
									break;
									
									// メッセージにNGワードを使った場合
								case -4:
									title = "WindowMsg_257_Title";
									msg = "WindowMsg_257_Body";
									reEdit = true;
									break;
									
									// 審議中を追放できない
								case -20:
									title = "WindowMsg_258_Title";
									msg = "WindowMsg_258_Body";
									break;
									
								// 自分自身を追放しようとした場合
								case -21:
									title = "WindowMsg_407_Title";
									msg = "WindowMsg_407_Body";
									break;
									
									// ギルド加入者が最大数(60人を超えた)
								case -44:
									title = "WindowMsg_551_Title";
									msg = "WindowMsg_551_Body";
									break;
									
									// ギルドメンバー数がオーバー
								case -90:
									title = "WindowMsg_529_Title";
									msg = "WindowMsg_529_Body";
									break;
							}
							
							commonWindow.pushOneButtonWindow(msgTA.getMessage(title), msgTA.getMessage(msg), msgTA.getMessage("SystemMsg_Confirmation"), null, delegate (Hashtable hash) {
								// On a retry the kick window reopens with the player's message and
								// the lock stays held; otherwise the list reloads and the lock is
								// released.
								if (reEdit)
								{
									// 再入力
									openKickWindow(message);
								}
								else
								{
									// 再度リストを表示
									callback_(GuildMemberList.EventId.ViewReset,  null);
									subMenu_.close();
									isLock_ = false;
								}
							});
						}
					});
				});
			}
			else
			{
				isLock_ = false;
			}
		}, defaultText, msgTA.getMessage("WindowMsg_Purge"), msgTA.getMessage("WindowMsg_Cancel"));
	}

	// 会長指定メッセージ編集窓の作成
	private void editDesignationMessage ( string defaultMsg = "" ) 
	{
		MessageTableAccessor msgTa = MessageTableAccessor.Instance;
		// The input window is given a length range of 3 to 20 characters.
		int minLength = 3;
		int maxLength = 20;
		string title = msgTa.getMessage("WindowMsg_480_Title");
		string body = msgTa.getMessage("WindowMsg_480_Body");
		string decideMessage = msgTa.getMessage("WindowMsg_Decide");
		
		commonWindow.pushInputWindow(title, body, defaultMsg, minLength, maxLength, null,
			delegate ( Hashtable hash ) {
				// Only a yes answer carries the typed text on to confirmation; any other answer
				// ends the flow and releases the lock.
				if (commonWindow_ContentYesNo.isResultYes(hash))
				{
					HashAccessor ha = new HashAccessor(hash);
					string message = ha.getString(commonWindow.messageKey_g);
					confirmDesignationMessage(message);
				}
				else
				{
					isLock_ = false;
				}
			}, decideMessage, "No" );
	}
	
	// 会長指定メッセージ確認窓の作成
	private void confirmDesignationMessage ( string message )
	{
		MessageTableAccessor msgTa = MessageTableAccessor.Instance;

		// 登録していない場合はエラー
		if ( StringUtil.isEmptyOrWhiteSpace(message) )
		{
			// An empty or whitespace-only message shows an error, then reopens the editor with the
			// template text rather than what was typed; the lock stays held.
			string title = msgTa.getMessage("WindowMsg_521_Title");
			string body = msgTa.getMessage("WindowMsg_521_Body");
			string ok = msgTa.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, ok, null,
				delegate ( Hashtable hash ) {
				editDesignationMessage(msgTa.getMessage("SystemMsg_GuildHandoffApplyMsgTmp"));
				});
		}
		else
		{
			int minLength = 3;
			int maxLength = 20;
			string title = msgTa.getMessage("WindowMsg_481_Title");
			string body = msgTa.getMessage("WindowMsg_481_Body");
			string yes = msgTa.getMessage("WindowMsg_Send");
			string no = msgTa.getMessage("WindowMsg_Cancel");
		
			// Yes sends the request, No reopens the editor with the same text, and any other
			// result ends the flow and releases the lock.
			commonWindow.pushInputConfirmWindow(title, body, message, minLength, maxLength, null, delegate ( Hashtable hash ) {
				if (commonWindow_ContentYesNo.isResultYes(hash)) 
				{
					StartCoroutine(designationApplyRoutine(message));
				}
				// 再度編集させる
				else if (commonWindow_ContentYesNo.isResultNo(hash)) 
				{
					editDesignationMessage(message);
				}
				else 
				{
					isLock_ = false;
				}
			}, yes, no);
		}
	}
	
	private IEnumerator designationApplyRoutine (string message)
	{
		// Cleared inside the response handler; the loop below keeps the coroutine alive until that
		// happens.
		bool isLoad = true;
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		
		ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
			
			MessageTableAccessor msgTA_ = MessageTableAccessor.Instance;
			WebApiClient webApiClient = (WebApiClient)sender;
			
			webApiClient.guildApplyDesignation(memberInfo_.UserId, message, (result) => {
				connectingPanel.onDisable();
				UIManager.instance.UnlockInput();
				
				HashAccessor he = new HashAccessor((Hashtable)result);
				// As in the other flows, a non-negative result is success.
				int errorCode = he.getInt("result");
				
				// 通信が正常終了
				if (0 <= errorCode)
				{
					// 成功ウィンドウを表示
					string title = msgTA_.getMessage("WindowMsg_482_Title");
					string body = msgTA_.getMessage("WindowMsg_482_Body");
					string ok = msgTA_.getMessage("SystemMsg_Confirmation");
					
					commonWindow.pushOneButtonWindow(title, body, ok, null, delegate (Hashtable hash) {
						isLock_ = false;
					});
				}
				else
				{
					// type stays 0 only in the default branch, which builds the 506 texts itself
					// with the code inserted; for example -99 puts -99 into the 506 body, while
					// -40 picks type 510.
					int type = 0;
					string title = string.Empty;
					string body = string.Empty;
					
					switch (errorCode)
					{
						case -20:
							type = 509;
							break;
							
						case -3:
							type = 507;
							break;
							
						case -4:
							type = 508;
							break;
							
						case -40:
							type = 510;
							break;

						default:
							title = msgTA_.getMessage("WindowMsg_506_Title");
							string _body = msgTA_.getMessage("WindowMsg_506_Body");
							body = StringUtil.format(_body, errorCode);
							break;
					}
					
					// エラーとウィンドウを表示
					if (type > 0)
					{
						// The message keys are built from the number, so type 509 reads
						// WindowMsg_509_Title and WindowMsg_509_Body.
						title = msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Title", type));
						body = msgTA_.getMessage(StringUtil.format("WindowMsg_{0}_Body", type));
					}
					
					string ok = msgTA_.getMessage("SystemMsg_Confirmation");
					commonWindow.pushOneButtonWindow(title, body, ok, null, delegate (Hashtable hash) {
						isLock_ = false;
					});
				}
				
				// This runs once the result window has been pushed, not when it closes; the lock
				// is released by that window's own callback.
				isLoad = false;
			});
		});
		
		// Yields one frame at a time until the response handler has run.
		while (isLoad)
		{
			yield return null;
		}
	}

	// 昇進後の権限
	private int getPromoteAuthority(int authority)
	{
		// 昇進後の権限
		int promoteAuthority = -1;
		
		// Maps 9 to 8, 8 to SUB_LEADER and SUB_LEADER to LEADER; any other value, LEADER included,
		// gives -1.
		switch (authority)
		{
				// 審議中 -> 幹部
			case 9:
				promoteAuthority = 8;
				break;
				
				// 副会長 -> 会長
			case (int)GuildDataHolder.AuthorityId.SUB_LEADER:
				promoteAuthority = (int)GuildDataHolder.AuthorityId.LEADER;
				break;

				// メンバー -> 副会長
            case 8:
                promoteAuthority = (int)GuildDataHolder.AuthorityId.SUB_LEADER;
                break;
                
				// ギルド長 -> エラー
			default:
				break;
		}
		
		return promoteAuthority;
	}
	
	// 降格後の権限
	private int getDemoteAuthority(int authority)
	{
		// 降格後の権限
		int demoteAuthority = -1;
		
		// Both SUB_LEADER and LEADER map to 8; every other value gives -1.
		switch (authority)
		{
				// 副会長 -> 幹部
			case (int)GuildDataHolder.AuthorityId.SUB_LEADER:
				demoteAuthority = 8;
				break;
				// 会長 -> 幹部
			case (int)GuildDataHolder.AuthorityId.LEADER:
				demoteAuthority = 8;
				break;

			default:
				break;
		}
		
		return demoteAuthority;
	}
}
