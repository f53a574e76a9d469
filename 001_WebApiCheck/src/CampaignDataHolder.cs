/*
 * Holds the server's list of campaigns and works out which ones are running now. The load
 * coroutine queues a campaign-list request on the RPC queue, waits frame by frame for its
 * callback, and builds one CampaignData per numeric id. Each CampaignData merges the server's sort
 * order and time window with text and image names from on-device master tables. update then
 * rebuilds the sorted list of running campaigns and picks the top-priority battle-button images.
 * The ids seen last time are kept in PlayerPrefs, so a campaign missing from that saved list
 * counts as new.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// キャンペーンデータホルダー。
/// </summary>
public class CampaignDataHolder
{
	/// <summary>
	/// PlayerPrefs key for the saved id list, stored as comma-separated text such as "3,7".
	/// </summary>
	private const string oldCampaignIdListKey_g = "oldCampaignIdList";
	/// <summary>
	/// Keyed by campaign id. Refilled by load and read by update, isDuringPeriod and getData.
	/// </summary>
	private Dictionary<int, CampaignData> campaignDict_;
	/// <summary>
	/// Null until the first getOldCampaignIdList or saveOldCampaignIdList call, so PlayerPrefs is
	/// parsed at most once.
	/// </summary>
	private List<int> oldCampaignIdListCache_;
	
	
	/// <summary>
	/// Only campaigns inside their period at the last update call, ordered by SortId descending and
	/// then by CampaignId ascending.
	/// </summary>
	public List<CampaignData> SortedCampaignList
	{
		get;
		private set;
	}
	
	
	/// <summary>
	/// Empty when no running campaign has a HUD battle-button image.
	/// </summary>
	public string TopPriorityHudBattleBtnImageName
	{
		get;
		private set;
	}
	
	public string TopPriorityGrandMenuBattleBtnImageName
	{
		get;
		private set;
	}
	
	public CampaignDataHolder()
	{
		campaignDict_ = new Dictionary<int, CampaignData>();
		SortedCampaignList = new List<CampaignData>();
	}
	
	
	/// <summary>
	/// The coroutine finishes once the callback has run. If the callback passed null, it ends
	/// without touching the dictionary or list, so the data from an earlier load stays in place.
	/// </summary>
	public IEnumerator load()
	{
		bool isWait = true;
		HashAccessor resultHa = null;
		
	    ServiceLocator<RpcQueue>.Instance.sequential( delegate(object sender)
	    {
			WebApiClient webClientCpnt = sender as WebApiClient;
			webClientCpnt.campaignGetList(delegate(object result){
				if(null != result) {
					resultHa = new HashAccessor((Hashtable)result);
				}
				
				isWait = false;
			});
		});
		
        // The RPC callback clears isWait, so this loop yields one frame at a time until the
        // response arrives.
        while(isWait){
            yield return null;
        }
        
        if (null == resultHa) {
        	//取れないときはとりあえず成功にしとく。
        	yield break;
        }
        
        // The dictionary is cleared only after a usable response arrives. A failed request
        // therefore keeps the old data.
        campaignDict_.Clear();
        
        HashAccessor campaignsHa = resultHa.getHashAccessor("list");
        CampaignTableAccessor cpTable = Singleton<CampaignTableAccessor>.Instance;//端末のマスタデータを参照する
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        foreach(string key in campaignsHa.Keys)
        {//ホルダーに全キャンペーンを詰める
            int campaignId = 0;
            // Keys that do not parse as ints are skipped.
            if (int.TryParse(key, out campaignId))
            {
	            HashAccessor cpHa = campaignsHa.getHashAccessor(key);
	            CampaignData data = new CampaignData(cpHa, cpTable, msgTable, campaignId);
	            campaignDict_.Add(campaignId, data);
            }
        }
        
        // The dictionary changed, so the sorted list and the top-priority images must be rebuilt
        // from it.
        update();//ソート・優先度判定
	}
	
	
	/// <summary>
	/// Call this again when server time moves past a start or end time. Period checks use the clock
	/// at the moment of the call.
	/// </summary>
	public void update()
	{
		SortedCampaignList.Clear();
	    
	    int topHudPri = 0;
	    int topGMenuPri = 0;
	    TopPriorityHudBattleBtnImageName = string.Empty;
	    TopPriorityGrandMenuBattleBtnImageName = string.Empty;
	    
	    foreach(int campaignId in campaignDict_.Keys)
	    {
	        if (isDuringPeriod(campaignId))
            {//開催期間内ならリストに追加する
				CampaignData data = campaignDict_[campaignId];
            	SortedCampaignList.Add(data);
            	
            	// Because of <=, a later campaign in dictionary order wins a tie on SortId. The
            	// start value of 0 means a campaign with a negative SortId never sets an image.
            	if (topHudPri <= data.SortId
            		&& false == string.IsNullOrEmpty(data.HudBattleBtnImageName))
            	{
            		TopPriorityHudBattleBtnImageName = data.HudBattleBtnImageName;
            		topHudPri = data.SortId;
            	}
            	
            	if (topGMenuPri <= data.SortId
            		&& false == string.IsNullOrEmpty(data.GrandMenuBattleBtnImageName))
            	{
            		TopPriorityGrandMenuBattleBtnImageName = data.GrandMenuBattleBtnImageName;
            		topGMenuPri = data.SortId;
            	}
            }
	    }
	    
	    //ソートする（SortIdの降順、CampaignIdの昇順）
	    SortedCampaignList.Sort(
	        (CampaignData x, CampaignData y) =>
	            y.SortId == x.SortId ? x.CampaignId - y.CampaignId : y.SortId - x.SortId
	        );
	}
	
	
	/// <summary>
	/// Callback form of load. The callback runs after loading ends, even when the request returned
	/// nothing.
	/// </summary>
	public void load(System.Action callback)
	{
		OneTimeCoroutineCaller.call(() => {
			return waitLoading(callback);
		});
	}
	
	private IEnumerator waitLoading(System.Action callback)
	{
		IEnumerator e = load();
        // Steps the inner coroutine by hand and passes each yielded value on, so the callback runs
        // only after load has finished.
        while(e.MoveNext()){
            yield return e.Current;
        }

		if (null != callback) {
			callback();
		}
	}
	
	/// <summary>
	/// 指定したキャンペーンが現在開催中かどうか
	/// </summary>
	public bool isDuringPeriod(int campaignId)
	{
		if (campaignDict_.ContainsKey(campaignId)) {
			ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
			long nowSec = clockTimer.ServerSec;
			
			CampaignData data = campaignDict_[campaignId];
			// The period is half-open and measured in server seconds. With StartAt 100 and EndAt
			// 200, time 199 is inside and 200 is not. An unknown id is always false.
			if (data.StartAt <= nowSec && nowSec < data.EndAt)
	        {//開催期間内
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns null for an id that the last load did not include.
	/// </summary>
	public CampaignData getData(int campaignId)
	{
		CampaignData data = null;
		
		if (campaignDict_.ContainsKey(campaignId)) {
			data = campaignDict_[campaignId];
		}
		
		return data;
	}
	
	/// <summary>
	/// 最後に読んだ時に開催中だったキャンペーンIDリストを取得する
	/// </summary>
	public List<int> getOldCampaignIdList()
	{
		if (null == oldCampaignIdListCache_) {
			List<int> idList = new List<int>();
			
			string str = PlayerPrefs.GetString(oldCampaignIdListKey_g, string.Empty);
			// An empty stored string splits into one empty entry that fails TryParse, so it yields
			// an empty list.
			string[] strIdList = str.Split(',');
			foreach (string strId in strIdList) {
				int id = 0;
				if (int.TryParse(strId, out id)) {
					idList.Add(id);
				}
			}
			
			oldCampaignIdListCache_ = idList;
		}
		
		// Returns the cached list itself, so changes made by the caller change the cache.
		return oldCampaignIdListCache_;
	}
	
	/// <summary>
	/// 最後に読んだ時に開催中だったキャンペーンIDリストを保存する
	/// </summary>
	public void saveOldCampaignIdList(List<int> idList)
	{
		// Example: [3, 7] is stored as "3,7".
		string str = string.Empty;
		for (int i=0; i<idList.Count; ++i) {
			if (0 != i) {
				str += ",";
			}
			
			str += idList[i].ToString();
		}
		
		PlayerPrefs.SetString(oldCampaignIdListKey_g, str);
		
		// The cache holds the caller's list object, not a copy.
		oldCampaignIdListCache_ = idList;
	}
	
	/// <summary>
	/// 新規開催したキャンペーンがあるかどうか
	/// </summary>
	public bool hasNewCampaign()
	{
		// Compares against SortedCampaignList, so the answer depends on the last update call.
		List<int> oldIdList = getOldCampaignIdList();
		
		for (int i=0; i<SortedCampaignList.Count; ++i) {
			int cpId = SortedCampaignList[i].CampaignId;
			if (false == oldIdList.Contains(cpId)) {
				return true;
			}
		}
		
		return false;
	}
	
	
	
	/// <summary>
	/// Max is a count marker. getJumpSceneType treats any value from Max up as None.
	/// </summary>
	public enum JumpSceneType {
		None = 0,		//ジャンプ先無し
		Pvp,			//PVP
		StoryQuest,		//ストーリークエスト
		EventQuest,		//イベントクエスト
		Raid,			//レイドバトル
		Coop,			//コープ総選挙
		ShopResource,	//ショップ：えいご
		ShopShield,		//ショップ：シールド
		ShopPackage,	//ショップ：パッケージ
		ShopProduce,	//ショップ：プロデュース
		ShopArmy,		//ショップ：部隊編成
		ShopDecorate,	//ショップ：かざり
		Max,
	}
	
	
	/// <summary>
	/// Built once per campaign by load. All properties are fixed after construction.
	/// </summary>
	public class CampaignData
	{
		public int CampaignId { get; private set; }
		public int SortId { get; private set; }
		public long StartAt { get; private set; }
		public long EndAt { get; private set; }
		public string TitleMsg { get; private set; }
		public string CategoryMsg { get; private set; }
		public string JumpMsg { get; private set; }
		public string Desc { get; private set; }
		public string TopicImageName { get; private set; }
		public string HudBattleBtnImageName { get; private set; }
		public string GrandMenuBattleBtnImageName { get; private set; }
		public JumpSceneType JumpSceneType { get; private set; }
		// The quest and raid area screens show the campaign's topic image and description (the table has no others).
		public string QuestImageName { get { return TopicImageName; } }
		public string QuestDescMsg { get { return Desc; } }
		public string RaidImageName { get { return TopicImageName; } }
		public string RaidDescMsg { get { return Desc; } }
		
		/// <summary>
		/// Time and sort values come from the server response. Text and image names come from the
		/// master table, keyed by the id as a string.
		/// </summary>
		public CampaignData(HashAccessor cpHa, CampaignTableAccessor cpTable, MessageTableAccessor msgTable, int campaignId)
		{
			CampaignId = campaignId;
			string cpIdStr = campaignId.ToString();
			
			//api
			SortId = cpHa.getInt("sortId");
			StartAt = cpHa.getLong("startAt");
			EndAt = cpHa.getLong("endAt");
			
			//端末内マスタ
			string titleMsgId = cpTable.getTitleMsgId(cpIdStr);
			string categoryMsgId = cpTable.getCategoryMsgId(cpIdStr);
			string jumpMsgId = cpTable.getJumpMsgId(cpIdStr);
			string descMsgId = cpTable.getDescMsgId(cpIdStr);
			string topicImgName = cpTable.getTopicImageName(cpIdStr);
			string hudBattleBtnImgName = cpTable.getHudBattleBtnImageName(cpIdStr);
			string grandMenuBattleBtnImgName = cpTable.getGMenuBattleBtnImageName(cpIdStr);
			
			// A message id that isEmptyStr treats as missing leaves the text empty and skips the
			// message table lookup.
			TitleMsg = (false == isEmptyStr(titleMsgId)) ? msgTable.getMessage(titleMsgId) : string.Empty;
			CategoryMsg = (false == isEmptyStr(categoryMsgId)) ? msgTable.getMessage(categoryMsgId) : string.Empty;
			JumpMsg = (false == isEmptyStr(jumpMsgId)) ? msgTable.getMessage(jumpMsgId) : string.Empty;
			Desc = (false == isEmptyStr(descMsgId)) ? msgTable.getMessage(descMsgId) : string.Empty;
			TopicImageName = (false == isEmptyStr(topicImgName)) ? topicImgName : string.Empty;
			HudBattleBtnImageName = (false == isEmptyStr(hudBattleBtnImgName)) ? hudBattleBtnImgName : string.Empty;
			GrandMenuBattleBtnImageName = (false == isEmptyStr(grandMenuBattleBtnImgName)) ? grandMenuBattleBtnImgName : string.Empty;
			JumpSceneType = getJumpSceneType(cpTable.getJumpScene(cpIdStr));
		}
		
		//nullか空文字か?
		private bool isEmptyStr(string str)
		{
			// The literal text "empty" counts as missing, the same as null or "".
			if (null == str || string.Empty == str || "empty" == str) {
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Negative ids and ids at or above Max map to None instead of an undefined enum value.
		/// </summary>
		private JumpSceneType getJumpSceneType(int id)
		{
			if (id < 0 || (int)JumpSceneType.Max <= id) {
				return JumpSceneType.None;
			}
			
			return (JumpSceneType)id;
		}
	}
}
