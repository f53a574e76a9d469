/*
 * Loads the stages of one quest area and returns them as QuestWebApiData keyed by stage ID.
 * loadQuestArea locks UI input and queues either the story or the event stage-list request on the
 * RpcQueue. When the reply arrives it unlocks input, passes the raw stages hash to
 * PoliticQuestSettings.setAreaId, and copies gold, mana, gran, max_star, clear_count and is_new
 * for each stage before calling the callback. Only the story path shows the mini connecting panel.
 * getEQuestType maps settings quest types onto eQuestType.
 */
using System.Collections.Generic;
using System.Collections;
using System;

public class BattleQuestDataMng
{
	
	///---- 外部から参照するenum   ----///

	public enum eQuestType
	{
		stroy,
		ev,
	}
	
	/// <summary>
	/// Per-stage values copied from a stage-list reply. startNum_ holds max_star.
	/// </summary>
	public class QuestWebApiData
	{
		public string idText_		= string.Empty;
		public int gold_ 			= 0;
		public int mana_ 			= 0;
		public int gran_ 			= 0;
		public int startNum_ 		= 0;
		public int clearCnt_        = 0;
		public bool isNew_          = false;
	}
	///---- 取得処理 ----///

	// クエスとタイプ変換
	public static BattleQuestDataMng.eQuestType getEQuestType(PoliticQuestSettings.QuestType type)
	{
		// Starts as ev, so any quest type other than Story also ends up as ev.
		BattleQuestDataMng.eQuestType retType = BattleQuestDataMng.eQuestType.ev;
		switch (type)
		{
		case PoliticQuestSettings.QuestType.Story:	retType = BattleQuestDataMng.eQuestType.stroy;break;
		case PoliticQuestSettings.QuestType.Event:	retType = BattleQuestDataMng.eQuestType.ev;break;
		}
		return retType;
	}

	// キーの文字列順で比較
	private static int CompareKeyValuePair(KeyValuePair<string, BattleQuestDataMng.QuestWebApiData> x, KeyValuePair<string, BattleQuestDataMng.QuestWebApiData> y)
	{
		// string.Compare without options compares by the current culture, so "10" orders before
		// "9".
		return string.Compare(x.Key, y.Key);
	}

	// エリアの情報取得(通常バトル・イベントバトルのみ)
	public static void loadQuestArea(BattleQuestDataMng.eQuestType in_type, string in_areaIdText, Action<Dictionary<string, BattleQuestDataMng.QuestWebApiData>> in_resultCallBack)
	{
		// Input stays locked from here until the reply arrives.
		if (in_type == BattleQuestDataMng.eQuestType.stroy)
		{
			UIManager.instance.LockInput();
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable(ConnectingPanel.PanelType.Mini);
			
			RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
			queue.sequential(
				delegate (object sender) 
				{
				WebApiClient client = sender as WebApiClient;
				client.battleQuestAreaStageList(in_areaIdText,
				                                (object result) =>
				                                {
					// Input and the panel are released before parsing, even when no callback is
					// given.
					UIManager.instance.UnlockInput();
					panel.onDisable();
					
					Dictionary<string, BattleQuestDataMng.QuestWebApiData> ret = new Dictionary<string, BattleQuestDataMng.QuestWebApiData>();
					var retHashA = new HashAccessor(result as Hashtable);
					var data = retHashA.getHash("stages");
					PoliticQuestSettings politicQuest = PoliticQuestSettings.Instance;
					// Settings receive the raw stages hash before the result dictionary is built.
					politicQuest.setAreaId(in_areaIdText, data);

					foreach(DictionaryEntry stage in data)
					{
						string key = stage.Key as string;
						var stageData = new HashAccessor(stage.Value as Hashtable);
						BattleQuestDataMng.QuestWebApiData wapiData = new BattleQuestDataMng.QuestWebApiData();
						wapiData.idText_ = key;
						wapiData.gold_ = stageData.getInt("gold");
						wapiData.mana_ = stageData.getInt("mana");
						wapiData.gran_ = stageData.getInt("gran");
						wapiData.startNum_ = stageData.getInt("max_star");
						wapiData.isNew_ = stageData.getBool("is_new");
						wapiData.clearCnt_ = stageData.getInt("clear_count");
						ret.Add(key, wapiData);
					}
					
					if (in_resultCallBack != null) {
						in_resultCallBack(ret);
					}
				});
			});
		}
		else if (in_type == BattleQuestDataMng.eQuestType.ev)
		{
			// The event path locks input but shows no connecting panel.
			UIManager.instance.LockInput();
			
			RpcQueue queue = ServiceLocator<RpcQueue>.Instance;
			queue.sequential(
				delegate (object sender)
				{
				
					var client = sender as WebApiClient;
					client.battleEventStageList(in_areaIdText,
					                            (object result) =>
					                            {
						UIManager.instance.UnlockInput();
	
						Dictionary<string, BattleQuestDataMng.QuestWebApiData> ret = new Dictionary<string, BattleQuestDataMng.QuestWebApiData>();
						var retHashA = new HashAccessor(result as Hashtable);
						var data = retHashA.getHash("stages");
						var politicQuest = PoliticQuestSettings.Instance;
						politicQuest.setAreaId(in_areaIdText, data);
						foreach(DictionaryEntry stage in data)
						{
							string key = stage.Key as string;
							var stageData = new HashAccessor(stage.Value as Hashtable);
							BattleQuestDataMng.QuestWebApiData wapiData = new BattleQuestDataMng.QuestWebApiData();
							
							wapiData.idText_ = key;
							wapiData.gold_ = stageData.getInt("gold");
							wapiData.mana_ = stageData.getInt("mana");
							wapiData.gran_ = stageData.getInt("gran");
							wapiData.startNum_ = stageData.getInt("max_star");
							wapiData.clearCnt_ = stageData.getInt("clear_count");
							wapiData.isNew_ = stageData.getBool("is_new");
							ret.Add(key, wapiData);
						}
						
						if (in_resultCallBack != null) 
						{
							in_resultCallBack(ret);
						}
					});
					
				});
		}
	}
}
