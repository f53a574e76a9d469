/*
 * Shows the player's battle or rental logs in a tabbed HUD scene with up to four panels, and
 * handles the actions taken on each log entry. onStart reads the init hashtable, picks the first
 * tab, sets up the header and back key, and initialises the panels. It then fetches the logs
 * through RpcQueue while input is locked, and only after that wires the menu and hides the loading
 * panel. Taps on list items come back through listItemCallback, which starts the replay, share,
 * revenge, sub-menu or reward flow. shareReplayUnixTime_ and revengeCount_ come from the fetched
 * logs and gate sharing and revenge, and a finished share rebuilds the scene by running onStart
 * again with data_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogHudScene : HudScenePrefab
{
	/// <summary>
	/// Chooses which log set the scene loads; onStart overwrites the default BATTLE with the value
	/// stored under hashKeyType_g.
	/// </summary>
	public enum eType
	{
		RENTAL,
		BATTLE
	}

	public enum eListType
	{
		NONE,
		DEF,
		ATK
	}

	/// <summary>
	/// Action a list item reports to listItemCallback; each value has its own branch there.
	/// </summary>
	public enum eListItemPushType
	{
		REVENGE,
		REPLAY,
		REPLAY_SHARE,
		REWARD,
		SUBMENU
	}

	/// <summary>
	/// Key under which the init hashtable carries the eType read in onStart.
	/// </summary>
	public static string hashKeyType_g = "type";

	public static string hashKeyReplaseRentalSceneFlg_g = "replaseRentalSceneFlg";

	/// <summary>
	/// Only the presence of this key is checked, never its value; it opens the scene on the second
	/// tab and marks it as coming from the login window.
	/// </summary>
	public static string hashKeyFromLoginOneTimeWindowRentalSceneFlg_g = "rentalMonsterLogFlg";

	/// <summary>
	/// Presence alone marks the scene as coming from the login window and keeps the first tab as
	/// the start tab.
	/// </summary>
	public static string hashKeyFromLoginOneTimeWindowBattleLogFlg_g = "battleLogFlg";

	/// <summary>
	/// In battle mode the four panels hold defense, offense, mock defense and mock offense logs, in
	/// that order; rental mode uses only the first two and hides the tabs of the others.
	/// </summary>
	[SerializeField]
	private LogHudPanel panel1_;

	[SerializeField]
	private LogHudPanel panel2_;

	[SerializeField]
	private LogHudPanel panel3_;

	[SerializeField]
	private LogHudPanel panel4_;

	[SerializeField]
	private LogMenu menu_;

	[SerializeField]
	private GuildBgPanel bgMaskPanel_;

	/// <summary>
	/// Index 0 and 1 are switched directly in onStart, and every entry gets the tab sound delegate.
	/// </summary>
	[SerializeField]
	private GameObject[] tabs_;

	[SerializeField]
	private UIPanelManager tabManager_;

	/// <summary>
	/// Kept from onStart so that shareReplay can run onStart again with the same arguments.
	/// </summary>
	private Hashtable data_;

	private List<UIListItemContainer> listItems_;

	private LogHudScene.eType type_ = LogHudScene.eType.BATTLE;

	/// <summary>
	/// Server second before which canShareReplay returns false; set from "share_break_at" and reset
	/// to 0 in rental mode.
	/// </summary>
	private long shareReplayUnixTime_;

	/// <summary>
	/// Reward ids already shown as new in this scene; onStart replaces it with an empty list.
	/// </summary>
	private List<int> receivedRwardIdList_;

	/// <summary>
	/// Maps a share-replay result code to a message id prefix to which "_Title" and "_Body" are
	/// appended; only the four codes listed have an entry.
	/// </summary>
	private readonly Dictionary<int, string> lookupString_ = new Dictionary<int, string>
	{
		{
			0,
			"WindowMsg_131"
		},
		{
			-11,
			"WindowMsg_133"
		},
		{
			-14,
			"WindowMsg_134"
		},
		{
			-13,
			"WindowMsg_165"
		}
	};

	/// <summary>
	/// Remaining revenge count from the battle log fetch; revengeRoutine refuses revenge at zero or
	/// below, and only panel1_ receives it.
	/// </summary>
	private int revengeCount_;

	/// <summary>
	/// When set, the Android back key goes straight home and the guild and profile views opened
	/// from the menu get a delegate that turns off the header back button.
	/// </summary>
	private bool isFromLoginOneTimeWindow;

	/// <summary>
	/// Loads the scene prefab by name from the global asset bundle.
	/// </summary>
	public static GameObject createPrefab()
	{
		GameObject result = SceneResources.load<GameObject>("globalAssets.unity3d", "logHudScene");
		return result;
	}

	/// <summary>
	/// The loading panel stays up until both the log fetch and the menu and tab wiring are done;
	/// the same method is run again after a share, so it must rebuild everything it set up.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		data_ = initHash;
		HudMain.MultiTouchEnable = false;
		receivedRwardIdList_ = new List<int>();
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		HashAccessor haAccessor = new HashAccessor(initHash);
		// The rental-log key is tested first, so if both login-window keys are present the second
		// tab is chosen.
		if (haAccessor.hasKey(hashKeyFromLoginOneTimeWindowRentalSceneFlg_g))
		{
			tabManager_.initialPanel = panel2_.GetComponent<UIPanel>();
			// Marks tab 1 as selected and sets the visual state of both tabs, so the UI matches
			// the panel chosen as initialPanel.
			tabs_[1].GetComponent<UIPanelTab>().Value = true;
			tabs_[0].GetComponent<UIPanelTab>().SetState(1);
			tabs_[1].GetComponent<UIPanelTab>().SetState(0);
			isFromLoginOneTimeWindow = true;
		}
		else if (haAccessor.hasKey(hashKeyFromLoginOneTimeWindowBattleLogFlg_g))
		{
			tabManager_.initialPanel = panel1_.GetComponent<UIPanel>();
			isFromLoginOneTimeWindow = true;
		}
		else
		{
			tabManager_.initialPanel = panel1_.GetComponent<UIPanel>();
		}
		type_ = haAccessor.get<LogHudScene.eType>(LogHudScene.hashKeyType_g);
		if (HudMain.Instance != null)
		{
			// BATTLE uses header message 035 and help page Guide29, RENTAL uses 036 and Guide19.
			string mesIdText = (type_ != LogHudScene.eType.BATTLE) ? "HeaderMsg_036" : "HeaderMsg_035";
			string htmlPlaceId = (type_ != LogHudScene.eType.BATTLE) ? "Html_Guide19" : "Html_Guide29";
			// This layout is popped in onClose, and in shareReplay before onStart pushes it again.
			HudMain.Instance.pushLayout("header", null);
			HudMain.Instance.Generic.setupHeader(msgTable.getMessage(mesIdText), delegate
			{
				onBack();
			}, delegate
			{
				toHome();
			}, delegate
			{
				HudMain.Instance.Generic.openHelpWindow(htmlPlaceId);
			});
			if (isFromLoginOneTimeWindow)
			{
				// The returned id is kept so onClose and shareReplay can pop exactly this back key
				// action.
				androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(delegate
				{
					HudMain.Instance.Generic.goHome();
				});
			}
			else
			{
				androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(delegate
				{
					onBack();
				});
			}
		}
		// The panels are initialised before setupText and before the log lists fill them.
		bgMaskPanel_.setMask();
		panel1_.init();
		panel2_.init();
		panel3_.init();
		panel4_.init();
		if (type_ == LogHudScene.eType.BATTLE)
		{
			panel1_.setupText("SystemMsg_BattleLogDefTab", "SystemMsg_Empty_BattleLogDef", "SystemMsg_BattleLogDefInfo");
			panel2_.setupText("SystemMsg_BattleLogAtkTab", "SystemMsg_Empty_BattleLogAtk", "SystemMsg_BattleLogAtkInfo");
			panel3_.setupText("SystemMsg_practice_BattleLogDefTab", "SystemMsg_Empty_practice_BattleLogDef", "SystemMsg_practice_BattleLogDefInfo");
			panel4_.setupText("SystemMsg_practice_BattleLogAtkTab", "SystemMsg_Empty_practice_BattleLogAtk", "SystemMsg_practice_BattleLogAtkInfo");
			// Yielding on the fetch coroutine keeps the loading panel up until the lists are
			// built.
			yield return StartCoroutine(createBattleLogList(listItemCallback));
		}
		else if (type_ == LogHudScene.eType.RENTAL)
		{
			panel1_.setupText("SystemMsg_FriendLogDefTab", "SystemMsg_Empty_FriendLogDef", "SystemMsg_FriendLogDefInfo");
			panel2_.setupText("SystemMsg_FriendLogAtkTab", "SystemMsg_Empty_FriendLogAtk", "SystemMsg_FriendLogAtkInfo");
			panel3_.setTabActive(false);
			panel4_.setTabActive(false);
			yield return StartCoroutine(createRentalLogList(listItemCallback));
		}
		menu_.setCallback(delegate(LogMenu.MenuButtonType in_type, LogData in_info)
		{
			logMenuCallback(in_type, in_info);
		});
		GameObject[] array = tabs_;
		foreach (GameObject tabObj in array)
		{
			UIRadioBtn btn = tabObj.GetComponent<UIRadioBtn>();
			// The sound plays only when a tab becomes selected, not when it is deselected.
			btn.SetValueChangedDelegate(delegate(IUIObject uiObj)
			{
				UIPanelTab tab = (UIPanelTab)uiObj;
				if (tab.Value)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				}
			});
		}
		panel.onDisable();
	}

	/// <summary>
	/// Outside map edit mode this reloads the player's own map and then goes home and clears the
	/// shop marker and quest settings; in edit mode it deletes the scene only if it is in front and
	/// not already being deleted.
	/// </summary>
	private void onBack()
	{
		if (!PoliticMap.Instance.IsModeEdit)
		{
			ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.Status.UserId, delegate
			{
				HudMain.Instance.Generic.goHome();
				Singleton<HudNewMarkerManager>.Instance.loadShopNewItem(null);
				Singleton<PoliticQuestSettings>.Instance.clear();
			});
		}
		else if (IsFowardScene && !isDeleting)
		{
			onDelete();
		}
	}

	/// <summary>
	/// Releases what onStart set up: the panels, the header layout and the back key action, and
	/// then defers to the base close.
	/// </summary>
	protected override IEnumerator onClose()
	{
		panel1_.free();
		panel2_.free();
		panel3_.free();
		panel4_.free();
		HudMain.Instance.popLayout();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}

	/// <summary>
	/// Locks input, queues one getBattleLogs request and polls a flag each frame until the callback
	/// clears it. A null result leaves allLogsHa null, so the panels stay empty. canShareReplay is
	/// passed as a delegate, so panels check it against the current shareReplayUnixTime_ when they
	/// use it.
	/// </summary>
	private IEnumerator createBattleLogList(Action<LogHudScene.eListItemPushType, LogHudListItemBase> in_listItemCallback)
	{
		bool isLoading = true;
		HashAccessor allLogsHa = null;
		GameObject listItemPrefab = LogHudListItem.createPrefab();
		if ((bool)UIManager.instance)
		{
			UIManager.instance.LockInput();
		}
		// The queued delegate receives the WebApiClient as its sender, and the result callback
		// runs later, which is why the coroutine polls isLoading.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getBattleLogs(delegate(object result)
			{
				if (result == null)
				{
					isLoading = false;
				}
				else
				{
					allLogsHa = new HashAccessor((Hashtable)result);
					isLoading = false;
				}
			});
		});
		while (isLoading)
		{
			yield return null;
		}
		// When the fetch returns null, the panels are left as initialised.
		if (allLogsHa != null)
		{
			LogData.eLogType logType = LogData.eLogType.BATTLE;
			shareReplayUnixTime_ = allLogsHa.getLong("share_break_at");
			revengeCount_ = allLogsHa.getInt("count_of_revenge");
			// Only the defense panel gets revengeCount_; the others get -1.
			panel1_.setupList(allLogsHa.getHash("defense"), logType, LogData.eDataType.DEFENCE, listItemPrefab, in_listItemCallback, canShareReplay, revengeCount_);
			panel2_.setupList(allLogsHa.getHash("offense"), logType, LogData.eDataType.OFFENCE, listItemPrefab, in_listItemCallback, canShareReplay, -1);
			panel3_.setupList(allLogsHa.getHash("demo_defense"), logType, LogData.eDataType.MOCK_DEFENCE, listItemPrefab, in_listItemCallback, canShareReplay, -1);
			panel4_.setupList(allLogsHa.getHash("demo_offense"), logType, LogData.eDataType.MOCK_OFFENCE, listItemPrefab, in_listItemCallback, canShareReplay, -1);
		}
		if ((bool)UIManager.instance)
		{
			UIManager.instance.UnlockInput();
		}
	}

	/// <summary>
	/// Queues two requests, one for defense and one for offense logs, each with its own flag. The
	/// loop waits until both have answered. Each panel is filled on its own, so a null result
	/// leaves only that panel empty.
	/// </summary>
	private IEnumerator createRentalLogList(Action<LogHudScene.eListItemPushType, LogHudListItemBase> in_listItemCallback)
	{
		bool loadingOffList = true;
		bool loadingDefList = true;
		HashAccessor defLogsHa = null;
		HashAccessor offLogsHa = null;
		GameObject listItemPrefab = LogHudListItem.createRentalPrefab();
		if ((bool)UIManager.instance)
		{
			UIManager.instance.LockInput();
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient defenseLogClient = (WebApiClient)sender;
			defenseLogClient.getAssistantDefenseLogs(delegate(object result)
			{
				if (result == null)
				{
					loadingDefList = false;
				}
				else
				{
					defLogsHa = new HashAccessor((Hashtable)result);
					loadingDefList = false;
				}
			});
		});
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getAssistantOffenseLogs(delegate(object result)
			{
				if (result == null)
				{
					loadingOffList = false;
				}
				else
				{
					offLogsHa = new HashAccessor((Hashtable)result);
					loadingOffList = false;
				}
			});
		});
		while (loadingDefList || loadingOffList)
		{
			yield return null;
		}
		LogData.eLogType logType = LogData.eLogType.RENTAL;
		// Rental logs carry no share cooldown; with 0, canShareReplay passes for any non-negative
		// server second.
		shareReplayUnixTime_ = 0L;
		if (defLogsHa != null)
		{
			panel1_.setupList(defLogsHa.getHash("logs"), logType, LogData.eDataType.DEFENCE, listItemPrefab, in_listItemCallback, canShareReplay, -1);
		}
		if (offLogsHa != null)
		{
			panel2_.setupList(offLogsHa.getHash("logs"), logType, LogData.eDataType.OFFENCE, listItemPrefab, in_listItemCallback, canShareReplay, -1);
		}
		// As with the battle list, input is unlocked here even if one or both rental fetches
		// returned nothing.
		if ((bool)UIManager.instance)
		{
			UIManager.instance.UnlockInput();
		}
	}

	/// <summary>
	/// Places the sub-menu at the tapped item's world y position and hands it the item's log data.
	/// </summary>
	private void openMenu(LogHudListItemBase player)
	{
		menu_.setup(player.transform.position.y, player.Data);
	}

	/// <summary>
	/// Turns the scene type and log type into a replay category. For example, RENTAL with OFFENCE
	/// gives RentalOffenseLog and BATTLE with DEFENCE gives BattleDefenseLog. Mock types ignore the
	/// scene type, and any other log type stays Dummy.
	/// </summary>
	private PoliticPvpBattleReplayId.Categories convListItemTypeToReplayCategory(LogHudScene.eType in_type, LogData.eDataType in_ItemType)
	{
		PoliticPvpBattleReplayId.Categories result = PoliticPvpBattleReplayId.Categories.Dummy;
		if (in_ItemType == LogData.eDataType.DEFENCE)
		{
			result = ((in_type != LogHudScene.eType.BATTLE) ? PoliticPvpBattleReplayId.Categories.RentalDefenseLog : PoliticPvpBattleReplayId.Categories.BattleDefenseLog);
		}
		else if (in_ItemType == LogData.eDataType.OFFENCE)
		{
			result = ((in_type != LogHudScene.eType.BATTLE) ? PoliticPvpBattleReplayId.Categories.RentalOffenseLog : PoliticPvpBattleReplayId.Categories.BattleOffenseLog);
		}
		else if (in_ItemType == LogData.eDataType.MOCK_DEFENCE)
		{
			result = PoliticPvpBattleReplayId.Categories.MockBattleDefenseLog;
		}
		else if (in_ItemType == LogData.eDataType.MOCK_OFFENCE)
		{
			result = PoliticPvpBattleReplayId.Categories.MockBattleOffenseLog;
		}
		return result;
	}

	/// <summary>
	/// Opens the other player's guild view or profile window for the chosen entry and closes the
	/// menu whatever button was pressed.
	/// </summary>
	private void logMenuCallback(LogMenu.MenuButtonType in_type, LogData in_info)
	{
		if (in_type == LogMenu.MenuButtonType.Guild)
		{
			if (isFromLoginOneTimeWindow)
			{
				int guildId = in_info.userProfile_.guildId_;
				GuildView.pushOtherGuildView(guildId, null, delegate
				{
					HudMain.Instance.Generic.BackButtonEnable = false;
				}, false);
			}
			else
			{
				GuildView.pushOtherGuildView(in_info.userProfile_.guildId_, null, null, false);
			}
		}
		else if (in_type == LogMenu.MenuButtonType.Info)
		{
			if (isFromLoginOneTimeWindow)
			{
				int userId = in_info.userProfile_.userId_;
				ProfileWindow.pushProfileWindow(userId, null, delegate
				{
					HudMain.Instance.Generic.BackButtonEnable = false;
				});
			}
			else
			{
				ProfileWindow.pushProfileWindow(in_info.userProfile_.userId_, null, null);
			}
		}
		menu_.close();
	}

	/// <summary>
	/// Dispatches a list item action to its flow; REVENGE and REWARD run as coroutines because they
	/// wait on dialogs and server calls.
	/// </summary>
	private void listItemCallback(LogHudScene.eListItemPushType in_listItemPushType, LogHudListItemBase in_listItem)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		Hashtable resTable = null;
		switch (in_listItemPushType)
		{
		case LogHudScene.eListItemPushType.REPLAY:
			playReplay(ref resTable, ref in_listItem);
			break;
		case LogHudScene.eListItemPushType.REPLAY_SHARE:
			// The share dialog asks for a comment. A blank or whitespace-only answer shows message
			// 223 and does not share, and a "No" answer does nothing.
			commonWindow.pushInputWindow(msgTable.getMessage("WindowMsg_130_Title"), msgTable.getMessage("WindowMsg_130_Body"), string.Empty, 3, 20, null, delegate(Hashtable chkWndResult)
			{
				bool isYes = commonWindow_ContentYesNo.isResultYes(chkWndResult);
				if (isYes)
				{
					string text = chkWndResult[commonWindow.messageKey_g].ToString();
					if (StringUtil.isEmptyOrWhiteSpace(text))
					{
						commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_223_Title"), msgTable.getMessage("WindowMsg_223_Body"), msgTable.getMessage("SystemMsg_OK"), null, null, -30f, null, true, false);
					}
					else
					{
						shareReplay(in_listItem, text);
					}
				}
			}, "Yes", "No", -1f, true, false);
			break;
		case LogHudScene.eListItemPushType.REVENGE:
			StartCoroutine(revengeRoutine(in_listItem));
			break;
		case LogHudScene.eListItemPushType.SUBMENU:
			openMenu(in_listItem);
			break;
		case LogHudScene.eListItemPushType.REWARD:
			StartCoroutine(getRewardFlow(in_listItem));
			break;
		}
	}

	/// <summary>
	/// Checks the inbox first: true opens the inbox scene and stops, null stops, and false goes on
	/// to claim the reward with the first reward id on the item. Input is locked and the loading
	/// panel shown until the request returns.
	/// </summary>
	private IEnumerator getRewardFlow(LogHudListItemBase in_listItem)
	{
		bool? openBox = false;
		yield return StartCoroutine(HudUtil.checkInbox(delegate(bool? result)
		{
			openBox = result;
		}, true, LogData.rewardMax_g));
		if (openBox == true)
		{
			HudMain.Instance.pushLayout("none", delegate
			{
				GameObject loadObj3 = SceneResources.load<GameObject>("globalAssets.unity3d", "inboxMailViewRoot");
				Hashtable initHash3 = new Hashtable();
				initHash3.Add(InboxMailViewRoot.fromGmKey_g, true);
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(loadObj3, initHash3, null, delegate(Hashtable hash)
				{
					HudMain.Instance.popLayout();
					if (hash.Contains("toMap"))
					{
						HudMain.Instance.Generic.getCurHeaderData().HomeDelegate();
					}
				});
			});
			yield break;
		}
		if (!openBox.HasValue)
		{
			yield break;
		}
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		HashAccessor resultHa = null;
		bool isWait = true;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getPvpDefenseReward(in_listItem.Data.rewardData_[0].rewardId_, delegate(object result)
			{
				if (result != null)
				{
					resultHa = new HashAccessor((Hashtable)result);
				}
				isWait = false;
			});
		});
		while (isWait)
		{
			yield return null;
		}
		// One extra frame passes after the response before the loading panel is hidden.
		yield return null;
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
		if (resultHa == null)
		{
			yield break;
		}
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		int resultCode = resultHa.getInt("result");
		string titleMsgId = string.Empty;
		string bodyMsgId = string.Empty;
		switch (resultCode)
		{
		// On success each reward flagged new stays new only the first time its id is seen here;
		// for example, claiming id 5 twice in one scene keeps Is_new 1 the first time and sets 0
		// the second.
		case 0:
			titleMsgId = "WindowMsg_294_Title";
			bodyMsgId = "WindowMsg_294_Body";
			for (int i = 0; i < in_listItem.Data.rewardData_.Count; i++)
			{
				if (0 < in_listItem.Data.rewardData_[i].reward_.Is_new)
				{
					in_listItem.Data.rewardData_[i].reward_.Is_new = checkNewReward(in_listItem.Data.rewardData_[i].rewardId_);
				}
			}
			commonWindow.pushEffectDrop(msgTa.getMessage(titleMsgId), msgTa.getMessage(bodyMsgId), in_listItem.Data.rewardData_, null, delegate
			{
				in_listItem.informReceivedReward();
			}, 0f, null);
			break;
		// Result codes 1 and 2 share one message, and any other code shows nothing.
		case 2:
		case 1:
			titleMsgId = "WindowMsg_296_Title";
			bodyMsgId = "WindowMsg_296_Body";
			commonWindow.pushOneButtonWindow(msgTa.getMessage(titleMsgId), msgTa.getMessage(bodyMsgId), msgTa.getMessage("WindowMsg_Confirmation"));
			break;
		}
	}

	/// <summary>
	/// Returns 1 and records the id the first time it is seen, and 0 after that.
	/// </summary>
	private int checkNewReward(int rewardId)
	{
		if (receivedRwardIdList_.Contains(rewardId))
		{
			return 0;
		}
		receivedRwardIdList_.Add(rewardId);
		return 1;
	}

	/// <summary>
	/// For example, with share_break_at 1000, a server second of 999 returns false and 1000 returns
	/// true.
	/// </summary>
	private bool canShareReplay()
	{
		return shareReplayUnixTime_ <= ServiceLocator<ClockTimer>.Instance.ServerSec;
	}

	/// <summary>
	/// Rental categories build the replay id for another player's map using targetId; every other
	/// category builds it for the player's own map. Once the replay map has faded in,
	/// fadeInEndAction removes all scenes and clears the HUD buttons and back key actions.
	/// </summary>
	private void playReplay(ref Hashtable resTable, ref LogHudListItemBase inItem)
	{
		PoliticPvpBattleReplayId.Categories categories = convListItemTypeToReplayCategory(type_, inItem.Data.dataType_);
		int logId = inItem.Data.logId_;
		int targetId = inItem.Data.targetId_;
		PoliticPvpBattleReplayId democracyReplayId;
		switch (categories)
		{
		case PoliticPvpBattleReplayId.Categories.RentalOffenseLog:
		case PoliticPvpBattleReplayId.Categories.RentalDefenseLog:
			democracyReplayId = PoliticPvpBattleReplayId.makeForOther(targetId, categories, logId);
			break;
		default:
			democracyReplayId = PoliticPvpBattleReplayId.makeForOwn(categories, logId);
			break;
		}
		Action fadeInEndAction = delegate
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			HudMain.Instance.BldgEventMenu.clearButtons();
			HudMain.Instance.clearAndroidBackKeyAction();
		};
		ServiceLocator<PoliticMapLoader>.Instance.loadFromReplayMap(democracyReplayId, fadeInEndAction, null);
	}

	/// <summary>
	/// Maps the log type to the same keys used in the battle log response; any other type leaves
	/// typeName empty. Input stays locked until the server answers.
	/// </summary>
	private void shareReplay(LogHudListItemBase inItem, string text)
	{
		UIManager.instance.LockInput();
		string typeName = string.Empty;
		switch (inItem.Data.dataType_)
		{
		case LogData.eDataType.DEFENCE:
			typeName = "defense";
			break;
		case LogData.eDataType.OFFENCE:
			typeName = "offense";
			break;
		case LogData.eDataType.MOCK_DEFENCE:
			typeName = "demo_defense";
			break;
		case LogData.eDataType.MOCK_OFFENCE:
			typeName = "demo_offense";
			break;
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.battlePvpShareReplay(text, typeName, inItem.Data.logId_, ServiceLocator<ClockTimer>.Instance.ServerDate, delegate(object result)
			{
				UIManager.instance.UnlockInput();
				HashAccessor haResultShareReplay = new HashAccessor((Hashtable)result);
				int resultCode = haResultShareReplay.getInt("result");
				MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
				string msgId = lookupString_[resultCode];
				// After OK the new cooldown is stored and the scene is torn down and rebuilt. The
				// layout and back key must be popped before onStart pushes them again, or they
				// would be stacked twice.
				commonWindow.pushOneButtonWindow(messageTable.getMessage(msgId + "_Title"), messageTable.getMessage(msgId + "_Body"), messageTable.getMessage("SystemMsg_OK"), null, delegate
				{
					shareReplayUnixTime_ = haResultShareReplay.getLong("share_break_at");
					panel1_.free();
					panel2_.free();
					panel3_.free();
					panel4_.free();
					HudMain.Instance.popLayout();
					HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
					StartCoroutine(onStart(data_));
				});
			});
		});
	}

	/// <summary>
	/// Runs a fixed chain of checks: maintenance, revenge count, log age, empty decks, inbox space,
	/// monster capacity, shield, and battle points. Each failed check shows a window and ends the
	/// routine. When all pass, it loads the assistant list and then the revenge map.
	/// </summary>
	private IEnumerator revengeRoutine(LogHudListItemBase in_listItem)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.AllBattle) || mainte.isMaintenannce(MainteAnnounce.MainteType.Pvp))
		{
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"), mainte.Message, msgTable.getMessage("WindowMsg_OK"));
			yield break;
		}
		if (revengeCount_ <= 0)
		{
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_563_Title"), msgTable.getMessage("WindowMsg_563_Body"), msgTable.getMessage("WindowMsg_OK"));
			yield break;
		}
		ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
		DateTime finishTime = ClockTimer.getDateTimeByUnixTime(in_listItem.Data.finishUnixTime_);
		DateTime serverTime = timer.ServerDate;
		// Revenge is refused from one day after the battle finished; for example, a finish at
		// 12:00 UTC is rejected from 12:00 the next day, when CompareTo returns 0.
		if (serverTime.ToUniversalTime().CompareTo(finishTime.AddDays(1.0)) >= 0)
		{
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_564_Title"), msgTable.getMessage("WindowMsg_564_Body"), msgTable.getMessage("WindowMsg_OK"));
			yield break;
		}
		summonMonsterCache summonCache_ = ServiceLocator<summonMonsterCache>.Instance;
		bool isEmpty = summonCache_.isEmptyInNormalDecks();
		if (isEmpty)
		{
			// A non-null result from the button clears the HUD and opens the character menu in
			// edit mode once the empty layout has finished switching.
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_030_Title"), msgTable.getMessage("WindowMsg_030_Body"), msgTable.getMessage("WindowMsg_ToMonsterRegist"), null, delegate(Hashtable hashtable)
			{
				if (hashtable != null)
				{
					HudMain.Instance.BldgEventMenu.clearButtons();
					HudMain.Instance.clearLayout();
					HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
					{
						if (obj.IsEnd)
						{
							GameObject loadObj = SceneResources.load<GameObject>("globalAssets.unity3d", "charaTopMenu");
							Hashtable initHash2 = new Hashtable();
							initHash2.Add("toEdit", true);
							Hashtable initHash = initHash2;
							ServiceLocator<SceneManager>.Instance.createScenePrefab(loadObj, initHash, delegate
							{
								HudMain.Instance.CallbackHolder.SceneStartCallback();
							}, delegate
							{
								HudMain.Instance.Politic.setPoliticHudLayout();
								HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
							});
						}
					});
				}
			});
			yield break;
		}
		bool toNext = false;
		bool toInbox = false;
		bool isCancel = false;
		int alertValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxAlertNum");
		int maxValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxMax");
		int inboxCount = Singleton<HudNewMarkerManager>.Instance.getNewsCount(HudNewMarkerManager.NewsId.Inbox);
		// The inbox warning appears once the new-item count reaches inboxAlertNum; its title is
		// formatted with the count and inboxMax.
		if (alertValue <= inboxCount)
		{
			commonWindow.pushYesNoWindow(StringUtil.format(msgTable.getMessage("WindowMsg_289_Title"), inboxCount, maxValue), msgTable.getMessage("WindowMsg_289_Body"), delegate(GameObject prefabObj)
			{
				prefabObj.GetComponentInChildren<UIButton>().methodToInvoke = string.Empty;
			}, delegate(Hashtable hashTable)
			{
				// toNext is set for any answer so the wait loop below ends; cancel stops the
				// routine, yes opens the inbox, and no goes on to the revenge checks.
				toNext = true;
				if (commonWindow_ContentYesNo.isResultCancel(hashTable))
				{
					isCancel = true;
				}
				else
				{
					toInbox = commonWindow_ContentYesNo.isResultYes(hashTable);
				}
			}, 0f, null, msgTable.getMessage("SystemMsg_InboxControl"), msgTable.getMessage("SystemMsg_InboxLater"));
		}
		else
		{
			toNext = true;
		}
		while (!toNext)
		{
			yield return null;
		}
		if (!isCancel)
		{
			if (toInbox)
			{
				HudMain.Instance.pushLayout("none", delegate
				{
					GameObject loadObj2 = SceneResources.load<GameObject>("globalAssets.unity3d", "inboxMailViewRoot");
					Hashtable initHash3 = new Hashtable();
					initHash3.Add(InboxMailViewRoot.fromGmKey_g, true);
					ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(loadObj2, initHash3, null, delegate(Hashtable hash)
					{
						HudMain.Instance.popLayout();
						if (hash.Contains("toMap"))
						{
							HudMain.Instance.Generic.getCurHeaderData().HomeDelegate();
						}
					});
				});
			}
			else
			{
				// A full monster box blocks revenge; for example, 100 monsters with a capacity of
				// 100 opens the capacity window.
				if (UserDataHolder.Own.Status.MonsterCount >= UserDataHolder.Own.Status.MonsterCapacity)
				{
					openCharaCapOverWnd();
					yield break;
				}
				bool isWait = false;
				bool isBreak = false;
				if (UserDataHolder.Own.Status.HasShield)
				{
					// isBreak is set to true on any answer and cleared only on yes, so closing the
					// shield warning any other way ends the routine.
					isWait = true;
					commonWindow.pushYesNoWindow(msgTable.getMessage("WindowMsg_132_Title"), msgTable.getMessage("WindowMsg_132_Body"), null, delegate(Hashtable chkWndResult)
					{
						isBreak = true;
						isWait = false;
						if (commonWindow_ContentYesNo.isResultYes(chkWndResult))
						{
							isBreak = false;
						}
					}, 0f, null, string.Empty, string.Empty);
					while (isWait)
					{
						yield return null;
					}
					if (isBreak)
					{
						yield break;
					}
				}
				UserBattlePoint bp = UserDataHolder.Own.Status.BattlePoint;
				// Use is set to the PvP cost before it is compared: a cost above Capacity cannot
				// be covered even by a full refill, so an error is shown; otherwise the player is
				// offered a full refill for FullRecoveryGem.
				bp.Use = UserDataHolder.Own.Status.PvpBp;
				if (bp.Use > bp.Total)
				{
					if (bp.Use > bp.Capacity)
					{
						commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_136_Title"), msgTable.getMessage("SystemMsg_BpMaxShortage"), msgTable.getMessage("SystemMsg_Yes"));
						yield break;
					}
					isWait = true;
					MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
					string message = msgTA.getMessage("WindowMsg_136_Body");
					string body = StringUtil.format(message, UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
					StartCoroutine(UserBattlePoint.waitBuyFullBpFlow(msgTA.getMessage("WindowMsg_136_Title"), body, delegate(bool result)
					{
						isBreak = true;
						isWait = false;
						if (result)
						{
							isBreak = false;
						}
					}));
					while (isWait)
					{
						yield return null;
					}
					if (isBreak)
					{
						yield break;
					}
				}
				Action fadeInEndAction = delegate
				{
					ServiceLocator<SceneManager>.Instance.removeAll();
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
					HudMain.Instance.BldgEventMenu.clearButtons();
					HudMain.Instance.clearAndroidBackKeyAction();
				};
				// The assistant list must finish loading before the revenge map is requested, so
				// the routine waits on its callback.
				isWait = true;
				ServiceLocator<AssistantListManager>.Instance.loadAssistantList(PoliticMap.MapMode.PvpBattle, delegate
				{
					isWait = false;
				}, AssistantListManager.LockType.Show);
				while (isWait)
				{
					yield return null;
				}
				ServiceLocator<PoliticMapLoader>.Instance.loadRevenge(in_listItem.Data.logId_, fadeInEndAction, null);
			}
		}
	}

	/// <summary>
	/// Offers three ways out of a full monster box. Sell and power-up are disabled during Monster
	/// maintenance and add-space during Shop maintenance. The answer string under "ans" picks the
	/// flow, and a null result does nothing.
	/// </summary>
	public void openCharaCapOverWnd()
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		bool isMstActive = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster);
		bool isShopActive = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Shop);
		ArrayList buttonData = new ArrayList
		{
			new CommonWndBtnData("blue", msgTa.getMessage("SystemMsg_Sell"), "sell", isMstActive),
			new CommonWndBtnData("red", msgTa.getMessage("SystemMsg_AddSpace"), "addSpace", isShopActive),
			new CommonWndBtnData("blue", msgTa.getMessage("SystemMsg_PowerUp"), "powerUp", isMstActive)
		};
		string msgNegativeButton = msgTa.getMessage("SystemMsg_Possession");
		string title = msgTa.getMessage("WindowMsg_025_Title");
		string messageText = msgTa.getMessage("WindowMsg_025_Body");
		string text = msgTa.getMessage("WindowMsg_025_Body2");
		string bodyText = StringUtil.format(text, UserDataHolder.Own.Status.MonsterCount, UserDataHolder.Own.Status.MonsterCapacity);
		commonWindow.pushUmptyButton(title, messageText, msgNegativeButton, true, bodyText, buttonData, null, delegate(Hashtable hash)
		{
			if (hash != null)
			{
				HashAccessor hashAccessor = new HashAccessor(hash);
				string answer = hashAccessor.getString("ans");
				switch (answer)
				{
				case "addSpace":
					StartCoroutine(ShopTopMenu.waitBoxAddFlow(null));
					break;
				case "powerUp":
					// Power-up and sell push their scene on an empty layout and pop that layout
					// when the scene ends.
					HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
					{
						GameObject loadObj = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterPowerup");
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(loadObj, null, null, delegate
						{
							HudMain.Instance.popLayout();
						});
					});
					break;
				case "sell":
					HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
					{
						GameObject loadObj2 = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterSell");
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(loadObj2, null, null, delegate
						{
							HudMain.Instance.popLayout();
						});
					});
					break;
				}
			}
		});
	}

	/// <summary>
	/// Used as the header's home button action set in onStart.
	/// </summary>
	private void toHome()
	{
		QuestSelectSceneChanger.toHome();
	}
}
