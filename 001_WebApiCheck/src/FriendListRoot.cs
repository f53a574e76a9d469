using System.Collections;
using UnityEngine;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;

// フォだち一覧シーン
public class FriendListRoot : HudScenePrefab
{
	// 状態
	public enum ListType
	{
		None,		// なし
		Friend,		// フォロー中
		Sending,	// 申請中
		Receiving,	// 承認待ち
	}

	public static void sendFriendRequest(int targetId, System.Action<int, PlayerInfo> callback)
	{
		var targetList = new ArrayList();
		targetList.Add(targetId);
		UIManager.instance.LockInput();

		var msgTable = Singleton<MessageTableAccessor>.Instance;
				
		ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
			WebApiClient webApi = sender as WebApiClient;
			webApi.getTargetInfo(targetList,(result) => 
			{
				UIManager.instance.UnlockInput();

				if(result == null)
				{
					return;
				}

				var hash = new HashAccessor((Hashtable)result);

				if(hash.getInt("result") < 0)
				{
					commonWindow.pushCommonTextOnlyWindow(
						msgTable.getMessage("WindowMsg_040_Title"),
						StringUtil.format(msgTable.getMessage("WindowMsg_040_Body"), targetId),
						null, null);
					return;
				}

				var target = new PlayerInfo(targetId.ToString(), hash["target_info"][targetId.ToString()]);
				commonWindow.pushRequestWindow(target, null, (hashTable) => {

					if(commonWindow_ContentYesNo.isResultYes(hashTable))
					{
						UIManager.instance.LockInput();
						var msg = hashTable[commonWindow.messageKey_g].ToString();
						target.text_ = msg;
						callFriendRequestApi(targetId, target, msg, callback);
					}
					else
					{
						callback(-100, null);
					}
				},
				msgTable.getMessage("WindowMsg_Send"),
				msgTable.getMessage("WindowMsg_Cancel"));				
			});
		});
	}
	
	static void callFriendRequestApi(int targetId, PlayerInfo target, string msg, System.Action<int, PlayerInfo> callback)
	{
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			var webApi = sender as WebApiClient;
			webApi.sendFriendRequest(targetId, msg, (result) =>
			{
				UIManager.instance.UnlockInput();
				var resultAccessor = new HashAccessor((Hashtable)result);
				if( !resultAccessor.hasKey("result"))
					return;

					int res = resultAccessor.getInt("result");
					int friendMaxCount = resultAccessor.getInt("max_friend_count",0); 

					switch(res)
					{
						case 0:
							commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_032_Title"),
							msgTable.getMessage("WindowMsg_032_Body"),
							msgTable.getMessage("SystemMsg_Confirmation"), null, (ha2) =>
							{
								callback(res, target);
							});
							break;

						case -1:
							commonWindow.pushYesNoWindow(
								msgTable.getMessage("WindowMsg_054_Title"),
								msgTable.getMessage("WindowMsg_054_Body2"), null, (ha2) =>
							{
								friendMax(targetId, msg, ha2, res, target, callback, friendMaxCount);
							}, 0f, null, msgTable.getMessage("SystemMsg_Yes"), msgTable.getMessage("SystemMsg_No"));
							break;

						case -2:
							commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_053_Title"),
							msgTable.getMessage("WindowMsg_053_Body"),
							msgTable.getMessage("SystemMsg_Confirmation"), null, (ha2) =>
							{
								callback(res, target);
							});
							break;

						case -3:
							commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_165_Title"),
							msgTable.getMessage("WindowMsg_165_Body"),
							msgTable.getMessage("SystemMsg_Confirmation"), null, (ha2) =>
							{
								callback(res, target);
							});
							break;

						case -4:
							commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_266_Title"),
							msgTable.getMessage("WindowMsg_266_Title"),
							msgTable.getMessage("SystemMsg_Confirmation"), null, (ha2) =>
							{
								callback(res, target);
							});
							break;

						case -5:
							commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_265_Title"),
							msgTable.getMessage("WindowMsg_265_Body"),
							msgTable.getMessage("SystemMsg_Confirmation"), null, (ha2) =>
							{
								callback(res, target);
							});
							break;

						default:
							break;
					}
                });
            });
    }

	private static void friendMax(int targetId, string msg, Hashtable hash, int res, PlayerInfo target, System.Action<int, PlayerInfo> callback, int friendMaxCount)
	{
		if(commonWindow_ContentYesNo.isResultYes(hash))
		{
			HudMain.Instance.HudCoroutines.startCoroutine
			( ShopTopMenu.waitFriendBoxAddFlow
				( (status) =>
				{
					if( status != null && status.FriendCapacity > friendMaxCount)
					{
						callFriendRequestApi(targetId, target, msg, callback);
					}
					else
					{
						callback(res, target);
						return;
					}
				}
				, friendMaxCount)
			);
		}
		else
		{
			callback(res, target);
		}
	}

	public static void SendMail( PlayerInfo player, System.Action<int, PlayerInfo, string> callback)
	{
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushInputWindow(
			msgTable.getMessage("WindowMsg_041_Title"),
			StringUtil.format(msgTable.getMessage("WindowMsg_041_Body"), player.Name),"",3, 20,null,
			(hash) =>
			{
				if(commonWindow_ContentYesNo.isResultYes(hash))
				{
					var re = hash[commonWindow.messageKey_g].ToString();
					if(re.Length == 0 || !Regex.IsMatch(re, @"\S"))
					{
						commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_072_Title"),
							msgTable.getMessage("WindowMsg_072_Body"),
							msgTable.getMessage("SystemMsg_Confirmation"), null,
							(ha2)=>
							{
								if(callback != null){callback(-6, player, re);}
                            });
                        return;
                    }

            		ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
                        var webApi = sender as WebApiClient;
                        webApi.sendMail(int.Parse(player.UserId), UserDataHolder.Own.Status.Name, re, (result) =>
                        {
                            if(result == null)
                            {
                                return;
                            }

                            var resultAccessor = new HashAccessor((Hashtable)result);
                            if(!resultAccessor.hasKey("result"))
                                return;

                            int res = resultAccessor.getInt("result");

                            switch(res)
							{
								case 0:
                    				commonWindow.pushOneButtonWindow(
                        			    msgTable.getMessage("WindowMsg_043_Title"),
                        			    StringUtil.format(msgTable.getMessage("WindowMsg_043_Body"), player.Name),
                        			    msgTable.getMessage("SystemMsg_Confirmation"), null,
                            			(ha2)=>
                            			{
                                			if(callback != null){callback(res, player, re);}
                                		});
                        			break;

                    			case -3:
                    				commonWindow.pushOneButtonWindow(
                        			    msgTable.getMessage("WindowMsg_044_Title"),
                        			    msgTable.getMessage("WindowMsg_044_Body"),
                        			    msgTable.getMessage("SystemMsg_Confirmation"), null,
                            			(ha2)=>
                            			{
                                			if(callback != null){callback(res, player, re);}
                                		});
                        			break;

                    			case -4:
                    				commonWindow.pushOneButtonWindow(
                        			    msgTable.getMessage("WindowMsg_044_Title"),
                        			    msgTable.getMessage("WindowMsg_044_Body"),
                        			    msgTable.getMessage("SystemMsg_Confirmation"), null,
                            			(ha2)=>
                            			{
                                			if(callback != null){callback(res, player, re);}
                                		});
                        			break;
                    			}
                   			});
						});
					}
				},
					"Yes",
					"No");
	}

	void SetupTabs()
	{
		StartCoroutine( TabUtil.InitTabs( tabs_ ) );
	}



	// 状態
	ListType type_ = ListType.Friend;

	// リスト
	List<UIListItemContainer> listItems_;

	// ボタン
	[SerializeField] UIRadioBtn		friendButton_	= null;
	[SerializeField] UIRadioBtn		sendingButton_	= null;
	[SerializeField] UIRadioBtn		receivingButton_= null;
	[SerializeField] UIButton		findPlayerButton_ = null;

	// リスト
	[SerializeField] FriendScrollList		friendList_		= null;
	[SerializeField] FriendScrollList		sendList_		= null;
	[SerializeField] FriendScrollList		receivingList_	= null;

	// メニュー
	[SerializeField] FriendMenu		menu_			= null;

	[SerializeField] SpriteText		friendCountText_	= null;

	[SerializeField] SpriteText		searchIdText_		= null;

	[SerializeField] PackedSprite	exClamMark_			= null;
	[SerializeField] SpriteText		exClamMarkValue_	= null;

	[SerializeField] Color			noneIdInputCol_		= new Color( 0.62f, 0.35f, 0.24f );
	[SerializeField] Color			idAlreadyInputCol_	= new Color( 0.13f, 0.07f, 0.04f );

	[SerializeField] SpriteText 	emptyText_ 		= null;

	[SerializeField] GameObject[]	tabs_			= null;

	[SerializeField] UIButton 		extendFriendsButton_ = null;

	[SerializeField] SpriteText 	extendFriendsText_ = null;

	MessageTableAccessor	msgTable_ = null;
	SoundPlayer				soundPlayer_ = null;

	KeyBoardInput			keyBoard_ = null;

	int						friendMaxCount_ = 0;
	int						friendSendMaxCount_ = 0;
	int						friendReceiveMaxCount_ = 0;


	Hashtable conditionsHash_ = null;

	// 画面終了
	protected override IEnumerator onClose()
	{
		UserDataHolder.Own.Status.FriendCount = friendList_.Count;

		friendList_.freeList();
		sendList_.freeList();
		receivingList_.freeList();

		HudMain.Instance.popLayout();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		GameObject.Destroy(keyBoard_.gameObject);

		yield break;
	}

	const string sceneConditions_listType = "sceneConditions_listType";
	const string sceneConditions_scrollPosFriend = "sceneConditions_scrollPosFriend";
	const string sceneConditions_scrollPosSend = "sceneConditions_scrollPosSend";
	const string sceneConditions_scrollPosReceive = "sceneConditions_scrollPosReceive";

	// 画面起動
	protected override IEnumerator onStart(Hashtable initHash)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);

		exClamMark_.gameObject.SetActive(false);
		exClamMarkValue_.Text = string.Empty;

		emptyText_.gameObject.SetActive(false);

		HudMain.Instance.pushLayout("header");
		System.Action onBack = () =>
		{
			if(!IsFowardScene || isDeleting) { return; }
			onDelete();
		};
		HudMain.Instance.Generic.setupHeader(
			Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_007"), onBack, null, 
			() => { HudMain.Instance.Generic.openHelpWindow("Html_Guide17");});

		ListType initListType = ListType.Friend;
		float initScrollPosFriend = 0;
		float initScrollPosSend = 0;
		float initScrollPosReceive = 0;

		if( initHash != null && initHash.ContainsKey("sceneConditions") )
		{
			UIManager.instance.UnlockInput();

			conditionsHash_ = (Hashtable)initHash["sceneConditions"];

			if( conditionsHash_.ContainsKey(sceneConditions_scrollPosFriend) )
				initScrollPosFriend = (float)conditionsHash_[sceneConditions_scrollPosFriend];
			if( conditionsHash_.ContainsKey(sceneConditions_scrollPosSend) ) 
				initScrollPosSend = (float)conditionsHash_[sceneConditions_scrollPosSend];
			if( conditionsHash_.ContainsKey(sceneConditions_scrollPosReceive) ) 
				initScrollPosReceive = (float)conditionsHash_[sceneConditions_scrollPosReceive];
			if( conditionsHash_.ContainsKey(sceneConditions_listType) ) 
				initListType = (ListType)((int)conditionsHash_[sceneConditions_listType]);
			
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(()=>QuestSelectSceneChanger.toHome());
		}
		else
		{
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
		}
		yield return StartCoroutine(getList(()=>
		{

			PoliticBuildingManager mgr = ServiceLocator<PoliticMap>.Instance.BuildingManager;

			friendMaxCount_ = UserDataHolder.Own.Status.ExtendFriendNum + mgr.getFriendMax();

			DefinesTableAccessor definesTableAccessor = Singleton<DefinesTableAccessor>.Instance;
			friendSendMaxCount_ = (int)definesTableAccessor.getValue("maxSendFriendRequest");
			friendReceiveMaxCount_ = (int)definesTableAccessor.getValue("maxInboxFriendRequest");

			setup();

			if(HudMain.Instance == null)
				HudMain.create();

			UserDataHolder.Own.Status.FriendCount = friendList_.Count;
			panel.onDisable();
		}));

		if(initListType != ListType.Friend)
		{

			switch(initListType)
			{
			case ListType.Sending:
				sendingButton_.Value = true;
				break;
			case ListType.Receiving:
				receivingButton_.Value = true;
				break;
			}
		}
		
		if(initScrollPosFriend != 0)
			friendList_.setScrollPos(initScrollPosFriend);
		if(initScrollPosSend != 0)
			sendList_.setScrollPos(initScrollPosSend);
		if(initScrollPosReceive != 0)
			receivingList_.setScrollPos(initScrollPosReceive);
	}

	public void setup()
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		// メニューコールバック
		menu_.setCallback((FriendMenu.FriendMenuButtonType type, PlayerInfo info) =>
		{
			switch(type)
			{
			case FriendMenu.FriendMenuButtonType.Cancel: cancelRequest(info); break;
			case FriendMenu.FriendMenuButtonType.Confimation: confirmationFriend(info); break;
			case FriendMenu.FriendMenuButtonType.Release: releaseFriend(info); break;
			case FriendMenu.FriendMenuButtonType.Guild: GuildView.pushOtherGuildView(info.GuildId); break;
			}
		});
		
		// ボタンの設定
		friendButton_.Text = msgTable_.getMessage("SystemMsg_FriendList");
		sendingButton_.Text = msgTable_.getMessage("SystemMsg_FriendSending");
		receivingButton_.Text = msgTable_.getMessage("SystemMsg_FriendReceiving");

		type_ = ListType.Friend;
		setCountText(type_);
		
		findPlayerButton_.SetValueChangedDelegate(delegate (IUIObject obj) {
			soundPlayer_.sePlay("nt_sys_000");
			findPlayer();
		});

		exClamMark_.gameObject.SetActive( receivingList_.Count > 0 ? true : false );
		exClamMarkValue_.Text = receivingList_.Count.ToString();

		// テキストボックス
		searchIdText_.Text = msgTable_.getMessage("SystemMsg_IdInput");
		searchIdText_.Color = noneIdInputCol_;
		findPlayerButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

		keyBoard_ = new GameObject("keyBoardInput").AddComponent<KeyBoardInput>();
		keyBoard_.transform.parent = transform;

		extendFriendsText_.Text = msgTable_.getMessage("SystemMsg_extend_friends");
		HudUtil.setButtonDelegate( extendFriendsButton_, "nt_sys_000", () =>
		{
			StartCoroutine( ShopTopMenu.waitFriendBoxAddFlow
				(
					extendFriendCallback
					, 0
					)
				);
		}
		,false
		);
		SetupTabs();

	}

	void extendFriendCallback(UserStatus status)
	{
		if(status != null)
		{
			friendMaxCount_ = status.FriendCapacity;
			if(type_ == ListType.Friend)
			{
				setCountText( type_);
			}
		}
	}

	// だち一覧の取得
	public IEnumerator getList(System.Action callback)
	{
		bool loadingFriendList_ = true;
		bool loadingReauestList_ = true;

		ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
			WebApiClient webApi = sender as WebApiClient;
			webApi.getFriendList((result) => {

				if(result == null)
				{
					loadingFriendList_ = false;
					return;
				}
				
				Hashtable list = (Hashtable)((Hashtable)result)["friend_list"];
				
				friendList_.setup(list, openMenu);
				loadingFriendList_ = false;
			});
		});
		
		ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
			WebApiClient webApi = sender as WebApiClient;
			webApi.getFriendRequestList((result) => {

				if(result == null)
				{
					loadingReauestList_ = false;
					return;
				}
				
				Hashtable list = (Hashtable)((Hashtable)result)["request_list"];
				
				sendList_.setup((Hashtable)list["sent"], openMenu);
				receivingList_.setup((Hashtable)list["inbox"], openMenu);
				loadingReauestList_ = false;
			});
		});
		
		while(loadingFriendList_ || loadingReauestList_)
		{
			yield return null;
		}
		
		friendButton_.SetValueChangedDelegate((IUIObject obj) => changeList(ListType.Friend));
		sendingButton_.SetValueChangedDelegate((IUIObject obj) => changeList(ListType.Sending));
		receivingButton_.SetValueChangedDelegate((IUIObject obj) => changeList(ListType.Receiving));
		
		if(callback != null) { callback(); }
	}

	void changeList(ListType type)
	{
		if(type_ == type) { return; }

		type_ = type;

		setCountText(type);
		soundPlayer_.sePlay("nt_sys_000");
	}

	void setCountText(ListType type)
	{
		emptyText_.gameObject.SetActive(false);
		
		var msgTable = Singleton<MessageTableAccessor>.Instance;

		switch(type)
		{
		case ListType.Friend: 
			friendCountText_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_FriendCount"), friendList_.Count, friendMaxCount_);
			if(friendList_.Count == 0)
			{
				emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Empty_FriendList");
				emptyText_.gameObject.SetActive(true);
			}
			break;

		case ListType.Sending:
			friendCountText_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_FriendSendCount"), sendList_.Count, friendSendMaxCount_);
			if(sendList_.Count == 0)
			{
				emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Empty_FriendSend");
				emptyText_.gameObject.SetActive(true);
			}
			break;

		case ListType.Receiving:
			friendCountText_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_FriendReceiveCount"), receivingList_.Count, friendReceiveMaxCount_);
			if(receivingList_.Count == 0)
			{
				emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Empty_FriendReceive");
				emptyText_.gameObject.SetActive(true);
			}
			break;
		}
	}

	// メニューを開く
	void openMenu(PlayerListObject player)
	{
		menu_.setup(player.transform.position.y, player.Info, type_);
	}
	
	// 移住地訪問
	void toVisit(PlayerInfo info)
	{
		soundPlayer_.sePlay("nt_sys_000");
		Hashtable r;
		Hashtable p = new Hashtable();
		p.Add("action", "visit");
		p.Add("friendId", int.Parse(info.UserId));
		r = p;
		onDelete(r);
	}

	// フレンド情報
	void friendInfo(PlayerListObject player)
	{
	}

	// フレンド解除
	void releaseFriend(PlayerInfo player)
	{
		commonWindow.pushPlayerTwoBtn(
			msgTable_.getMessage("WindowMsg_036_Title"),
			msgTable_.getMessage("WindowMsg_036_Body"), player, null, (hash) =>
		{
			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				UIManager.instance.LockInput();

				ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
					WebApiClient webApi = sender as WebApiClient;
					webApi.releaseFriend(int.Parse(player.UserId), (result) =>
					{
						UIManager.instance.UnlockInput();

						if(result == null)
						{
							return;
						}
						
						commonWindow.pushOneButtonWindow(
							msgTable_.getMessage("WindowMsg_037_Title"),
							msgTable_.getMessage("WindowMsg_037_Body"),
							msgTable_.getMessage("SystemMsg_Confirmation"), null,  (hashTable)=>
						{
							friendList_.removePlayer(player.UserId);
							setCountText(type_);
						});
					});
				});
			}
		},
		msgTable_.getMessage("WindowMsg_Release"),
		msgTable_.getMessage("WindowMsg_Cancel"));
	}
	
	// フォだち申請確認
	void confirmationFriend(PlayerInfo player)
	{
		commonWindow.pushRequestViewWindow(
			msgTable_.getMessage("WindowMsg_052_Title"),
			StringUtil.format(msgTable_.getMessage("WindowMsg_052_Body"),player.Name),

			player.text_, player, null, (hash) =>
			{
				if(commonWindow_ContentYesNo.isResultYes(hash))
				{
					acceptFriend(player);
				}
				else if(commonWindow_ContentYesNo.isResultNo(hash))
				{
					refuseRequest(player);
				}
			},
			msgTable_.getMessage("WindowMsg_Accept"),
			msgTable_.getMessage("WindowMsg_Refuse"));
	}
	
	// フォだち申請の承認
	void acceptFriend(PlayerInfo player)
	{
		UIManager.instance.LockInput();
		
		ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
			WebApiClient webApi = sender as WebApiClient;
			webApi.accepFriendtRequest(int.Parse(player.UserId), (result) =>
			{
				UIManager.instance.UnlockInput();
				
				if(result == null)
				{
					return;
				}
				
				HashAccessor hash = new HashAccessor((Hashtable)result);
				int callResult = hash.getInt("result");
				
				if(callResult == 0)
				{
					commonWindow.pushOneButtonWindow(
						msgTable_.getMessage("WindowMsg_034_Title"),
						msgTable_.getMessage("WindowMsg_034_Body"),
						msgTable_.getMessage("SystemMsg_Confirmation"), null, (hashTable) =>
						{
							PlayerListObject obj = receivingList_.removePlayer(player.UserId);
							friendList_.addPlayer(obj);
							exClamMark_.gameObject.SetActive( receivingList_.Count > 0 ? true : false );
							exClamMarkValue_.Text = receivingList_.Count.ToString();
							setCountText(type_);
						});
				}
				else
				{
					switch(callResult)
					{
					case -1:
						commonWindow.pushOneButtonWindow(
							msgTable_.getMessage("WindowMsg_227_Title"),
							msgTable_.getMessage("WindowMsg_227_Body"),
							msgTable_.getMessage("SystemMsg_Confirmation"), null, (hashTable) =>
							{
								onDelete();
							});
						break;
						
					case -2:
						commonWindow.pushOneButtonWindow(
							msgTable_.getMessage("WindowMsg_054_Title"),
							msgTable_.getMessage("WindowMsg_054_Body"),
							msgTable_.getMessage("SystemMsg_Confirmation"), null, (hashTable) =>
							{
							});
						break;
						
					case -3:
						commonWindow.pushOneButtonWindow(
							msgTable_.getMessage("WindowMsg_053_Title"),
							msgTable_.getMessage("WindowMsg_053_Body"),
							msgTable_.getMessage("SystemMsg_Confirmation"), null, (hashTable) =>
							{
								onDelete();
							});
						break;
					}
				}
			});
		});
	}
	
	// フォだち申請を拒否する
	void refuseRequest(PlayerInfo player)
	{
		UIManager.instance.LockInput();
		
		ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
			WebApiClient webApi = sender as WebApiClient;
			webApi.refuseFriendRequest(int.Parse(player.UserId), (result) =>
			{
				UIManager.instance.UnlockInput();
				
				if(result == null)
				{
					return;
				}
				
				// 承認待ちリストから消す
				commonWindow.pushOneButtonWindow(
					msgTable_.getMessage("WindowMsg_033_Title"),
					msgTable_.getMessage("WindowMsg_033_Body"),
					msgTable_.getMessage("SystemMsg_Confirmation"), null, (hashTable) =>
				{
					PlayerListObject obj = receivingList_.removePlayer(player.UserId);
					
					// モンスターアイコンを開放しておく
					obj.freeMonsterIcon();
					exClamMark_.gameObject.SetActive( receivingList_.Count > 0 ? true : false );
					exClamMarkValue_.Text = receivingList_.Count.ToString();
					GameObject.Destroy(obj.gameObject);
					setCountText(type_);
				});
			});
		});
	}
	
	// フォだち申請のキャンセル
	void cancelRequest(PlayerInfo player)
	{
		commonWindow.pushYesNoWindow(msgTable_.getMessage("WindowMsg_051_Title"),
		                             msgTable_.getMessage("WindowMsg_051_Body"), null, (hash) =>
		{
			if(commonWindow_ContentYesNo.isResultYes(hash))
			{
				UIManager.instance.LockInput();
				
				ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender) {
					WebApiClient webApi = sender as WebApiClient;
					webApi.cancelFriendRequest(int.Parse(player.UserId), (result) =>
					{
						UIManager.instance.UnlockInput();
						
						if(result == null)
						{
							return;
						}
						
						// 送信待ちリストから消す
						PlayerListObject obj = sendList_.removePlayer(player.UserId);
						obj.freeMonsterIcon();
						GameObject.Destroy(obj.gameObject);
						
						setCountText(type_);
						
						commonWindow.pushOneButtonWindow(
							msgTable_.getMessage("WindowMsg_035_Title"),
							msgTable_.getMessage("WindowMsg_035_Body"),
							msgTable_.getMessage("SystemMsg_Confirmation"));
					});
				});
			}
		});
	}
	
	// IDを入力
	void idInput()
	{
		soundPlayer_.sePlay("nt_sys_000");

		UIManager.instance.LockInput();

		StartCoroutine(keyBoard_.OpenKeyBoard(string.Empty, TouchScreenKeyboardType.NumberPad, ((string str) =>
		{
			UIManager.instance.UnlockInput();

			// 改行を削除
			str = StringUtil.removeLineBreak(str);

			if(str.Length == 0)
			{
				
				return;
			}
			// idは９文字まで
			if(str.Length > 9)
			{
				str = str.Substring(0, 9);
			}
			
			searchIdText_.Text = str;
			
			findPlayerButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);

			searchIdText_.Color = idAlreadyInputCol_;
		})));
	}
	
	// プレイヤー検索
	void findPlayer()
	{
		findPlayer(searchIdText_.Text);

		findPlayerButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		findPlayerButton_.gameObject.transform.localScale = Vector3.one;

	}
	// プレイヤー検索
	void findPlayer(string userId)
	{
		string noneIdCharString = msgTable_.getMessage("SystemMsg_IdInput");
		
		// 入力がない場合
		if(userId.Length == 0)
		{
			return;
		}
		
		searchIdText_.Text = noneIdCharString;
		searchIdText_.Color = noneIdInputCol_;
		
		
		// 自分を検索
		if(userId == UserDataHolder.Own.UserId)
		{
			commonWindow.pushOneButtonWindow(
			msgTable_.getMessage("WindowMsg_055_Title"),
			msgTable_.getMessage("WindowMsg_055_Body"),
			msgTable_.getMessage("SystemMsg_Confirmation"), null);
			return;
		}
		
		// だち済み
		if(friendList_.Contains(userId))
		{
			commonWindow.pushOneButtonWindow(
			msgTable_.getMessage("WindowMsg_155_Title"),
			msgTable_.getMessage("WindowMsg_155_Body"),
			msgTable_.getMessage("SystemMsg_Confirmation"), null);
			return;
		}
		
		// 自分が要求し中
		if(sendList_.Contains(userId))
		{
			commonWindow.pushOneButtonWindow(
			msgTable_.getMessage("WindowMsg_056_Title"),
			StringUtil.format(msgTable_.getMessage("WindowMsg_056_Body"), userId),
			msgTable_.getMessage("SystemMsg_Confirmation"), null);
			return;
		}

		int id = -1;
		if(!int.TryParse(userId, out id))
		{
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_040_Title"),
				StringUtil.format(msgTable_.getMessage("WindowMsg_040_Body"), userId),
				msgTable_.getMessage("SystemMsg_Confirmation"), null);
			return;
		}

		if(id <= 0)
		{
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_040_Title"),
				StringUtil.format(msgTable_.getMessage("WindowMsg_040_Body"), userId),
				msgTable_.getMessage("SystemMsg_Confirmation"), null);
			return;
		}

		sendFriendRequest(id,  (res, info) =>
		{
			if(res != 0) { return;}

			sendList_.addPlayer(info);
			if(type_ == ListType.Sending)
			{
				setCountText( ListType.Sending );
			}

			friendMaxCount_ = UserDataHolder.Own.Status.FriendCapacity;

			if(type_ == ListType.Friend)
			{
				setCountText(type_);
			}
		}
		);
	}

	public override Hashtable getSceneConditions()
	{
		Hashtable ret = new Hashtable();
		ret[sceneConditions_listType] = (int)type_;
		ret[sceneConditions_scrollPosFriend] = friendList_.getScrollPos() ;
		ret[sceneConditions_scrollPosReceive] = receivingList_.getScrollPos() ;
		ret[sceneConditions_scrollPosSend] = sendList_.getScrollPos();
		return ret;
	}
}
