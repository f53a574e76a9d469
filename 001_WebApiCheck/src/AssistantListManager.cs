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

	// The battles whose helper list is loaded before the battle starts; the others load it when the helper list opens.
	public static bool isGetListFromServer(PoliticMap.MapMode mode)
	{
		switch (mode) {
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
			return false;
		default:
			return true;
		}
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
