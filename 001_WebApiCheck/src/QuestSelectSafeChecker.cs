/*
 * Provides static gate checks to run before entering a quest. Each check either calls its success
 * callback synchronously, or opens a window or purchase flow and calls success only on a positive
 * answer; some paths never call it. Because every check takes the next step as a callback, callers
 * can chain them. The checks read shared singletons, and checkBattlePoint also writes
 * BattlePoint.Use. Two mapping functions convert quest-type enums to maintenance types.
 */
using System;
using System.Collections;
using UnityEngine;

public class QuestSelectSafeChecker
{
	public static void checkTableVersion(Action successCalback)
	{
		Configs instance = ServiceLocator<Configs>.Instance;
		// If either the table flag or the asset flag is set, a forced restart is requested with no
		// message, an empty time and the key "no", and success is not called.
		if (instance.IsDurtyTable || instance.IsDurtyAssets)
		{
			ServiceLocator<GameRestarter>.Instance.notifyForce(null, string.Empty, "no");
		}
		else if (successCalback != null)
		{
			successCalback();
		}
	}

	public static void checkMaintenanceByCommonWindow(MainteAnnounce.MainteType type, Action<bool> resultCalback)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
		bool arg = true;
		// Maintenance on the requested type or on AllBattle both block the check.
		if (mainteAnnounce.isMaintenannce(type) || mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
		{
			commonWindow.pushOneButtonWindow(messageTable.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, messageTable.getMessage("SystemMsg_OK"), null, null, 0f, null, isReturn: true, isUnlimited: false);
			arg = false;
		}
		// The callback gets false when the window was pushed and true otherwise. It runs right
		// after the push, not when the window closes.
		if (resultCalback != null)
		{
			resultCalback(arg);
		}
	}

	public static void checkMaintenanceByCommonWindow(MainteAnnounce.MainteType type, Action successCalback)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
		// Same test as the overload above, but on maintenance it only shows the window and returns
		// without any callback.
		if (mainteAnnounce.isMaintenannce(type) || mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
		{
			commonWindow.pushOneButtonWindow(messageTable.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, messageTable.getMessage("SystemMsg_OK"), null, null, 0f, null, isReturn: true, isUnlimited: false);
			return;
		}
		if (successCalback != null)
		{
			successCalback();
		}
	}

	public static void checkMaintenanceByGameRestarter(MainteAnnounce.MainteType type, Action successCalback)
	{
		MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
		if (mainteAnnounce.isMaintenannce(type) || mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
		{
			GameRestarter gameRestarter = ServiceLocator<GameRestarter>.Instance;
			string restartKey = string.Empty;
			// Maps the type to a restart key, for example Raid to "raid". Types not listed, such
			// as AllBattle, leave the key empty.
			switch (type)
			{
			case MainteAnnounce.MainteType.Pvp:
				restartKey = "pvp";
				break;
			case MainteAnnounce.MainteType.Quest:
				restartKey = "quest";
				break;
			case MainteAnnounce.MainteType.EventQuest:
				restartKey = "event";
				break;
			case MainteAnnounce.MainteType.Raid:
				restartKey = "raid";
				break;
			case MainteAnnounce.MainteType.Coop:
				restartKey = "coop";
				break;
			}
			gameRestarter.notifyForce(mainteAnnounce.Message, mainteAnnounce.Time, restartKey);
		}
		else if (successCalback != null)
		{
			successCalback();
		}
	}

	public static void checkInboxBattle(Action successCalback)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		// A block-only connecting panel stays up while the inbox count request runs through the
		// RPC queue.
		panel.onEnable(ConnectingPanel.PanelType.BlockOnly);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getInboxCount(delegate(object result)
			{
				if (result != null)
				{
					HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
					DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
					int alertThreshold = definesTable.getValueInt("inboxAlertNum");
					int @int = hashAccessor.getInt("present_inbox");
					// The warning appears when the count reaches the threshold. For example, with
					// inboxAlertNum 90, a count of 95 opens the window and a count of 80 goes
					// straight to success.
					if (alertThreshold <= @int)
					{
						int inboxMax = definesTable.getValueInt("inboxMax");
						MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
						string titleFormat = messageTable.getMessage("WindowMsg_289_Title");
						// The title is formatted with the current count and inboxMax.
						string header = StringUtil.format(titleFormat, @int, inboxMax);
						string body = messageTable.getMessage("WindowMsg_289_Body");
						commonWindow.pushYesNoWindow(header, body, delegate(GameObject prefabObj)
						{
							// Clears methodToInvoke on the first UIButton found in the window's
							// children.
							prefabObj.GetComponentInChildren<UIButton>().methodToInvoke = string.Empty;
						}, delegate(Hashtable hashTable)
						{
							// Yes leaves through the current header's home delegate and does not
							// call success; No continues to success.
							if (commonWindow_ContentYesNo.isResultYes(hashTable))
							{
								HudMain.Instance.Generic.getCurHeaderData().HomeDelegate();
							}
							else if (successCalback != null)
							{
								successCalback();
							}
						}, 0f, null, messageTable.getMessage("WindowMsg_End"), messageTable.getMessage("SystemMsg_InboxLater"));
					}
					else if (successCalback != null)
					{
						successCalback();
					}
					// The panel is disabled after the window has been pushed or the success
					// callback has returned.
					panel.onDisable();
				}
			});
		});
	}

	public static void checkShield(Action successCalback)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		if (UserDataHolder.Own.Status.HasShield)
		{
			commonWindow.pushYesNoWindow(instance.getMessage("SystemMsg_PvPShieldHeading"), instance.getMessage("SystemMsg_PvPShieldWindow"), null, delegate(Hashtable resResult)
			{
				if (resResult != null)
				{
					HashAccessor hashAccessor = new HashAccessor(resResult);
					// Success runs only when "ans" is exactly "yes"; a missing answer counts as
					// "no", and closing with a null result does nothing.
					if ("yes" == hashAccessor.getString("ans", "no"))
					{
						if (successCalback != null)
						{
							successCalback();
						}
					}
				}
			}, 0f, null, string.Empty, string.Empty);
		}
		else if (successCalback != null)
		{
			successCalback();
		}
	}

	public static void checkBattlePoint(int costBp, Action successCalback)
	{
		// Use is set to the cost on every path, including the two that do not call success.
		UserDataHolder.Own.Status.BattlePoint.Use = costBp;
		UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string title = instance.getMessage("WindowMsg_136_Title");
		string body = string.Empty;
		// There are three outcomes. For example, with Total 3 and Capacity 10, a cost of 2
		// succeeds at once, a cost of 12 shows the shortage window, and a cost of 5 starts the
		// full-recovery purchase flow.
		if (costBp <= battlePoint.Total)
		{
			if (successCalback != null)
			{
				successCalback();
			}
		}
		else if (costBp > battlePoint.Capacity)
		{
			body = instance.getMessage("SystemMsg_BpMaxShortage");
			string yes = instance.getMessage("SystemMsg_Yes");
			commonWindow.pushOneButtonWindow(title, body, yes, null, null, 0f, null, isReturn: true, isUnlimited: false);
		}
		else
		{
			string transText = instance.getMessage("WindowMsg_136_Body");
			// The body is formatted with the gem price of a full recovery.
			body = StringUtil.format(transText, UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
			Action<bool> BpBuyFlowCallback = delegate(bool isRecoverSuccess)
			{
				if (isRecoverSuccess && successCalback != null)
				{
					successCalback();
				}
			};
			// The purchase flow runs as a coroutine, and success follows only if recovery
			// succeeded.
			OneTimeCoroutineCaller.call(() => UserBattlePoint.waitBuyFullBpFlow(title, body, BpBuyFlowCallback));
		}
	}

	public static void checkResource(DataModel.MoneyType type, int cost, Action successCalback)
	{
		UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(type);
		if (cost > wallet.Value)
		{
			// Only the shortfall is requested. For example, a cost of 500 with 320 in the wallet
			// asks the buy flow for 180.
			int additionResource = Mathf.Max(cost - wallet.Value, 0);
			Action<bool> buyResourceFlowCallback = delegate(bool isRecoverSuccess)
			{
				if (isRecoverSuccess && successCalback != null)
				{
					successCalback();
				}
			};
			OneTimeCoroutineCaller.call(() => PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(type, additionResource, true, buyResourceFlowCallback, false));
		}
		else if (successCalback != null)
		{
			successCalback();
		}
	}

	public static void checkEndAt(long endAt, string title, string body, Action successCallback)
	{
		ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
		// A passed end time shows the caller's title and body in a one-button window instead of
		// continuing.
		if (clockTimer.isTimeEndByServerSec(endAt))
		{
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			string message = messageTable.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, message, null, null, 0f, null, isReturn: true, isUnlimited: false);
		}
		else if (successCallback != null)
		{
			successCallback();
		}
	}

	public static void checkCanUsedDeckAnyOne(Action successCallback)
	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		// Legend data is checked before asking whether any normal deck is usable.
		monsterCache.checkLegendData();
		if (monsterCache.canUsedNormalDeckAnyOne())
		{
			if (successCallback != null)
			{
				successCallback();
			}
		}
		else
		{
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			string title = messageTable.getMessage("WindowMsg_423_Title");
			string body = messageTable.getMessage("WindowMsg_423_Body");
			string message = messageTable.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, message, null, null, 0f, null, isReturn: true, isUnlimited: false);
		}
	}

	public static void checkCanUsedCoopDeck(Action successCallback, Action failedCallback, Action deckEditEndCallback)
	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		if (monsterCache.CoopDeckData.IsEmpty())
		{
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			string title = messageTable.getMessage("SystemMsg_Coop_PartyEmpty");
			string body = messageTable.getMessage("WindowMsg_030_Body");
			string message = messageTable.getMessage("WindowMsg_ToMonsterRegist");
			SceneManager.PrefabEndCallback onEnd = delegate(Hashtable hash)
			{
				if (hash != null)
				{
					// A non-null close result opens the co-op deck editor, which then reports to
					// deckEditEndCallback.
					QuestSelectSceneChanger.openCoopDeckEdit(deckEditEndCallback);
				}
			};
			commonWindow.pushOneButtonWindow(title, body, message, null, onEnd, -100f, null, isReturn: true, isUnlimited: false);
			// failedCallback runs right after the window is pushed, not when it closes.
			if (failedCallback != null)
			{
				failedCallback();
			}
		}
		else if (successCallback != null)
		{
			successCallback();
		}
	}

	public static void checkCanUseMiniRankingDeck(Action successCallback)
	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		monsterCache.checkLegendData();
		bool canUseLength = true;
		// The out value picks the message pair: 423 when canUseLength comes back false, 559 when
		// it comes back true.
		if (monsterCache.canUseMiniRankingDeckAnyone(out canUseLength))
		{
			if (successCallback != null)
			{
				successCallback();
			}
		}
		else
		{
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			string title = (!canUseLength) ? messageTable.getMessage("WindowMsg_423_Title") : messageTable.getMessage("WindowMsg_559_Title");
			string body = (!canUseLength) ? messageTable.getMessage("WindowMsg_423_Body") : messageTable.getMessage("WindowMsg_559_Body");
			string message = messageTable.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, message, null, null, 0f, null, isReturn: true, isUnlimited: false);
		}
	}

	public static void checkAcceptCallRaid(int cost, Action acceptCallback)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string title = instance.getMessage("WindowMsg_170_Title");
		string message = instance.getMessage("WindowMsg_170_Body");
		SceneManager.PrefabEndCallback endCallback = delegate(Hashtable hash)
		{
			// acceptCallback runs only on a yes result from the Gold-cost window.
			if (commonWindow_ContentUseGemOrItem.isResultYes(hash) && acceptCallback != null)
			{
				acceptCallback();
			}
		};
		commonWindow.pushUseResourceOrItemWindow(title, message, null, DataModel.MoneyType.Gold, cost, string.Empty, -1, null, endCallback);
	}

	public static void checkHasArea(QuestSelectDataHolder.QuestStateData questStateData, string areaId, Action<bool> resultCallback)
	{
		bool hasArea = false;
		if (questStateData.HasArea(areaId))
		{
			hasArea = true;
		}
		if (!hasArea)
		{
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			string title = instance.getMessage("SystemMsg_Coop_Room");
			string body = instance.getMessage("SystemMsg_Coop_Error_NotOpenStage");
			string buttonText = instance.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, isReturn: true, isUnlimited: false);
		}
		// The callback receives the result on both paths, after any window has been pushed.
		if (resultCallback != null)
		{
			resultCallback(hasArea);
		}
	}

	public static void checkHasStage(QuestSelectDataHolder.AreaData areaData, string stageId, Action successCallback)
	{
		// A missing stage only shows the window, and no callback runs.
		if (areaData.hasStage(stageId))
		{
			if (successCallback != null)
			{
				successCallback();
			}
			return;
		}
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string title = instance.getMessage("SystemMsg_Coop_Room");
		string body = instance.getMessage("SystemMsg_Coop_Error_NotOpenStage");
		string buttonText = instance.getMessage("WindowMsg_OK");
		commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, isReturn: true, isUnlimited: false);
	}

	public static MainteAnnounce.MainteType getMainteType(QuestSelectView.QuestType type)
	{
		// Quest types not listed map to MainteType.None.
		MainteAnnounce.MainteType result = MainteAnnounce.MainteType.None;
		switch (type)
		{
		case QuestSelectView.QuestType.Pvp:
			result = MainteAnnounce.MainteType.Pvp;
			break;
		case QuestSelectView.QuestType.Story:
			result = MainteAnnounce.MainteType.Quest;
			break;
		case QuestSelectView.QuestType.Event:
			result = MainteAnnounce.MainteType.EventQuest;
			break;
		case QuestSelectView.QuestType.Raid:
			result = MainteAnnounce.MainteType.Raid;
			break;
		case QuestSelectView.QuestType.Coop:
			result = MainteAnnounce.MainteType.Coop;
			break;
		}
		return result;
	}

	public static QuestSelectView.QuestType getQuestType(PoliticQuestSettings.QuestType type)
	{
		// None and any unlisted value both map to Pvp.
		QuestSelectView.QuestType continueType = QuestSelectView.QuestType.Pvp;
		switch (type)
		{
		case PoliticQuestSettings.QuestType.None:
			continueType = QuestSelectView.QuestType.Pvp;
			break;
		case PoliticQuestSettings.QuestType.Story:
			continueType = QuestSelectView.QuestType.Story;
			break;
		case PoliticQuestSettings.QuestType.Event:
			continueType = QuestSelectView.QuestType.Event;
			break;
		case PoliticQuestSettings.QuestType.Raid:
			continueType = QuestSelectView.QuestType.Raid;
			break;
		case PoliticQuestSettings.QuestType.Coop:
			continueType = QuestSelectView.QuestType.Coop;
			break;
		}
		return continueType;
	}

	public static void checkIfSpecialDeck(PoliticQuestSettings in_settings, Action successCalback, Transform root)
	{
		if (in_settings.IsLimitedDeck)
		{
			// The anima variant of the view is loaded when IsLimitedAnima is set.
			string path = (!in_settings.IsLimitedAnima) ? "questSelectEventDeckView" : "questSelectEventDeckAndAnimaView";
			GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", path);
			GameObject gameObject = UnityEngine.Object.Instantiate(original);
			QuestSelectEventDeckView component = gameObject.GetComponent<QuestSelectEventDeckView>();
			// Success is deferred to the view's own completion callback, so nothing continues
			// until the view reports back.
			component.setup(in_settings.StageId, delegate
			{
				if (successCalback != null)
				{
					successCalback();
				}
			});
			gameObject.transform.parent = root;
			// The view is parented under root and placed 400 units along negative z in local
			// space.
			gameObject.transform.localPosition = Vector3.back * 400f;
		}
		else if (successCalback != null)
		{
			successCalback();
		}
	}

	public static void checkIfLimitedRental(QuestSelectDataHolder.StageData stageData, Action successCalback, Transform root)
	{
		int[] limitedAssistantIds = stageData.LimitedAssistantIds;
		// A null or empty assistant list skips the view and succeeds at once.
		if (limitedAssistantIds != null && limitedAssistantIds.Length > 0)
		{
			GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "questSelectLimitedRentalView");
			GameObject gameObject = UnityEngine.Object.Instantiate(original);
			QuestSelectLimitedRentalView component = gameObject.GetComponent<QuestSelectLimitedRentalView>();
			component.setup(limitedAssistantIds, delegate
			{
				if (successCalback != null)
				{
					successCalback();
				}
			});
			gameObject.transform.parent = root;
			gameObject.transform.localPosition = Vector3.back * 400f;
		}
		else if (successCalback != null)
		{
			successCalback();
		}
	}

	public static MainteAnnounce.MainteType getMainteType(PoliticQuestSettings.QuestType type)
	{
		// Composes the two mappings; for example, PoliticQuestSettings None becomes
		// QuestSelectView Pvp and then MainteType.Pvp.
		QuestSelectView.QuestType questType = getQuestType(type);
		return getMainteType(questType);
	}
}
