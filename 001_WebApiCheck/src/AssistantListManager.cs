// Loads the list of helpers (assistants) a battle may borrow from, for the kind of battle about to start, and keeps it in UserDataHolder.Own.AssitantListApiResult.
using System;

public class AssistantListManager : UnityEngine.MonoBehaviour
{
	// What the player sees while the list loads.
	public enum LockType
	{
		Show,		// input locked and the connecting panel shown
		LockOnly,	// input locked only
		DontShow,	// nothing
	}

	private static int[] limitedAssistantIds_g;	// helpers of the quest stage being played, when it allows only those

	// The battles whose helpers come from the server (and are paid for); the others have none.
	public static bool isGetListFromServer(PoliticMap.MapMode mode)
	{
		switch (mode) {
		case PoliticMap.MapMode.QuestBattle:
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
			return true;
		default:
			return false;
		}
	}

	// A quest whose stage lends only its own listed helpers.
	public static bool isLimitedAssistantQuest(PoliticMap.MapMode mode, PoliticQuestSettings settings)
	{
		return mode == PoliticMap.MapMode.QuestBattle && limitedAssistantIds_g != null && 0 < limitedAssistantIds_g.Length;
	}

	// Makes the helper list of a quest stage from the limited-helper table ("limited_assistant", in the given order); no ids means the stage has none.
	public void loadAssistantListFromTable(int[] limitedAssistantIds)
	{
		limitedAssistantIds_g = limitedAssistantIds;
		if (limitedAssistantIds == null || limitedAssistantIds.Length == 0) {
			return;
		}
		Limited_rental_userTableAccessor table = Singleton<Limited_rental_userTableAccessor>.Instance;
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		System.Collections.Hashtable assistants = new System.Collections.Hashtable();
		for (int i = 0; i < limitedAssistantIds.Length; i++) {
			string key = limitedAssistantIds[i].ToString();
			System.Collections.Hashtable monster = new System.Collections.Hashtable();
			monster[summonMonsterStatus.idKey_g] = limitedAssistantIds[i];
			monster[summonMonsterStatus.monsterIdKey_g] = table.getMonsterId(key);
			monster[summonMonsterStatus.levelKey_g] = (int)table.getMonsterLv(key);
			monster[summonMonsterStatus.unitKey_g] = (int)table.getMonsterUnit(key);
			System.Collections.Hashtable assistant = new System.Collections.Hashtable();
			assistant["user_id"] = limitedAssistantIds[i];
			assistant["name"] = msg.getMessage(table.getUserNameMsgId(key));
			assistant["level"] = (int)table.getUserLv(key);
			assistant["cost"] = (int)table.getCost(key);
			assistant["sortId"] = i;
			assistant["rental_monster"] = monster;
			assistants[key] = assistant;
		}
		System.Collections.Hashtable result = new System.Collections.Hashtable();
		result["limited_assistant"] = assistants;
		UserDataHolder.Own.AssitantListApiResult = result;
	}

	// The helper levels a nest grade may borrow ("rent_lv" of its nest grade row), each as "Lv n", joined by " / ".
	public static string getLimitMessageShort(int nestGrade)
	{
		ParameterTable.Array levels = Singleton<Nest_building_gradeTableAccessor>.Instance.getRent_lv("nest_max_grade_" + nestGrade.ToString("D2"));
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
		for (int i = 0; levels != null && i < levels.Count; i++) {
			texts.Add(StringUtil.format(msg.getMessage("SystemMsg_LevelValue"), (int)(double)levels[i]));
		}
		return string.Join(" / ", texts.ToArray());
	}

	// The rental level notice followed by the levels of that nest grade.
	public static string getLimitMessage(int nestGrade)
	{
		return Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_RentalLv") + "\n" + getLimitMessageShort(nestGrade);
	}

	public void loadAssistantList(PoliticMap.MapMode mode, Action callback, LockType lockType)
	{
		if (lockType != LockType.DontShow) {
			UIManager.instance.LockInput();
		}
		if (lockType == LockType.Show) {
			ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Mini);
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
			WebApiClient.Responder responder = delegate(object result) {
				UserDataHolder.Own.AssitantListApiResult = result as System.Collections.Hashtable;
				if (lockType == LockType.Show) {
					ServiceLocator<ConnectingPanel>.Instance.onDisable();
				}
				if (lockType != LockType.DontShow) {
					UIManager.instance.UnlockInput();
				}
				if (callback != null) {
					callback();
				}
			};
			if (mode == PoliticMap.MapMode.GuildPvpBattle) {
				client.getGuildBattleAssistantList(responder);
			}
			else {
				client.getAssistantList(mode == PoliticMap.MapMode.MiniRankingPvpBattle, responder);
			}
		});
	}
}
