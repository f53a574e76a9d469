/*
 * Keeps a guild chat client in sync with a web API and exposes the results as lists of guild
 * statements, yells, replays, battle calls and global chat. Start creates a session keeper and,
 * once a session id exists, calls getChat. The first load goes through getChatAll. Later loads go
 * through callGetStatus, which compares revision numbers and starts the updateChatData coroutine
 * to fetch only the changed categories. Every finished load restarts the "wait" coroutine, which
 * calls getChat again after waitTime_, so polling repeats until OnDestroy stops it. All server
 * replies pass through warningCheck, which renews the session and re-issues the call, or resets
 * revisions when guild membership changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChatMain : MonoBehaviour
{
	/// <summary>
	/// Result codes read from a reply's "result" field by warningCheck: -1 makes it create a new
	/// session and -2 makes it rotate the session, each followed by a retry of the failed call.
	/// </summary>
	private const int invalidSession = -1;
	private const int expirationSession = -2;
	
	/// <summary>
	/// Of these codes, warningCheck handles -11 by changing guild membership state and returning
	/// false, and handles -13, -17 and -19 by showing a one-button message window.
	/// </summary>
	private const int notJoinGuild = -11;
	private const int stringError = -13;
	private const int nonStatementError = -14;
	private const int yellBpMaxError = -17;
	private const int banError = -18;
	private const int repeatError = -19;
	
	/// <summary>
	/// Static, so it is shared by every ChatMain; it is true while a yell donation is in flight,
	/// and callDonateYell returns at once while it is set.
	/// </summary>
	private static bool isYellAccess_ = false;
	public static bool IsYellAccess{get{return isYellAccess_;}}
	
	/// <summary>
	/// Polling intervals in seconds, both replaced in Start from the chat settings table; Open and
	/// Close copy one of them into waitTime_.
	/// </summary>
	private float closedWaitTime_ = 60.0f;
	private float openedWaitTime_ = 15.0f;
	
	/// <summary>
	/// Caps on how many guild and global statements and how many battle calls are kept; Start loads
	/// both from the chat settings table.
	/// </summary>
	private int chatLogCount_ = 20;
	private int chatBattleLogCount_ = 20;
	
	private bool inGuild_ = false;
	public bool InGuild{get{return inGuild_;}}
	
	/// <summary>
	/// Last revision seen for each chat category, with -1 meaning nothing loaded; isFirstLoad only
	/// checks revision_, so setting it back to -1 makes the next getChat do a full getChatAll.
	/// </summary>
	private int revision_ = -1;
	private int replayRevision_ = -1;
	private int yellRevision_ = -1;
	private int battleRevision_ = -1;
	private int coopFriendRevision_ = -1;
	private int raidFriendRevision_ = -1;
	
	/// <summary>
	/// Guild statements ordered newest-first by Id and trimmed to chatLogCount_; chatListIds_ holds
	/// the same ids so replies can be matched against stored entries.
	/// </summary>
	private List<ChatStatement> chatList_;
	private List<int> chatListIds_;
	
	/// <summary>
	/// Merged guild and friend battle calls, ordered newest-first by ChatTime and capped at
	/// chatBattleLogCount_ by setBattleList.
	/// </summary>
	private List<ChatStatement> chatListBattle_ ;
	
	private List<ChatStatement> globalChatList_;
	public bool isTranslateChat = false;
	
	private bool isLoading_ = false;
	
	public List<ChatStatement> ChatList{get{return chatList_;}}
	public List<ChatStatement> ChatListBattle{get{return chatListBattle_;}}
	public List<ChatStatement> GlobalChatList{get{return globalChatList_;}}
	public bool IsLoading{get{return isLoading_;}}
	
	/// <summary>
	/// Staging lists filled by createBattleComments and createBattleFriendComments and emptied by
	/// setBattleList; the id lists record ids already merged so repeated ids are skipped.
	/// </summary>
	private List<ChatStatement> chatListFriendBattle_;
	private List<ChatStatement> chatListGuildBattle_;
	private List<int> chatBattleListIds_;
	private List<int> chatFriendBattleListIds_;
	
	private List<int> replayList_;
	public List<int> ReplayList{get{return replayList_;}}
	
	/// <summary>
	/// Rebuilt from scratch by createYells on every yell load, keyed by the id parsed from the
	/// reply.
	/// </summary>
	private Dictionary<int, ChatRequestData> yellList_;
	public Dictionary<int, ChatRequestData> YellList{get{return yellList_;}}
	public bool NewStatement{ get; set; }
	
	/// <summary>
	/// Yells the user has requested and donated, taken from "user_yells_info" on a full load and
	/// raised locally after a successful request or donation; -1 until the first full load.
	/// </summary>
	private int yellReqCount_ = -1;
	private int yellSendCount_ = -1;
	
	private float waitTime_;
	
	private Action getYellCallback_ = null;
	private Action getChatCallback_ = null;
	private Action getGlobalChatCallback_ = null;
	
	private ChatSessionKeeper sessionKeeper_ = null;
	
	/// <summary>
	/// The newest ids hold the latest index reported by the server, and the last ids are the start
	/// index of the next fetch. updateChatData copies newest into last once its fetches finish: for
	/// example, if status reports 42 while lastCommentId_ is 30, comments are fetched from 30 and
	/// lastCommentId_ then becomes 42.
	/// </summary>
	private int newestId_;
	private int battleNewestCommentId_;
	private int coopFriendNewestCommentId_;
	private int raidFriendNewestCommentId_;
	private int lastCommentId_;
	private int battleLastCommentId_;
	private int coopFriendLastCommentId_;
	private int raidFriendLastCommentId_;
	
	/// <summary>
	/// isFirstInstantLoad_ makes checkInstantMessage fetch once even when the count is zero, and
	/// that first batch is dropped without being shown.
	/// </summary>
	private int instantCount_ = 0;
	private bool isFirstInstantLoad_ = true;
	
	/// <summary>
	/// Records whether a fixed emergency infobar is on screen, so it is deleted only once the alert
	/// stops being reported.
	/// </summary>
	private bool isEmargency_ = false;
	
	/// <summary>
	/// ChatTime of the newest statement at the moment chat was last treated as read; while it is 0
	/// or below, both news counts return 0.
	/// </summary>
	private long readStatementNewestTime_ = 0L;
	
	private bool isOpen_ = false;
	
	/// <summary>
	/// Gets the requests still allowed: the table maximum for the highest grade of building
	/// "bld1_019", minus yellReqCount_. The grade is capped at 5 and padded to two digits, so grade
	/// 7 reads key "guild_max_grade_05". With a maximum of 3 and 1 already requested, it returns 2.
	/// It returns -1 when the map is not in edit mode on the user's own map, or when the building
	/// is absent.
	/// </summary>
	public int OwnYellRequestCount
	{
		get
		{
			var pm = PoliticMap.Instance;
			if(pm.Edit != null && pm.OwnerUser == UserDataHolder.Own && pm.BuildingManager != null)
			{
				var bld = pm.BuildingManager.getGradeMaxByBuildingId("bld1_019");
				if(bld == null)
				{
					return -1;
				}
				
				var bldGrade = bld.CurGrade;
				
				// PostYellReqの制御
				var table = Singleton<Guild_building_gradeTableAccessor>.Instance;
				string gradeKey = "guild_max_grade_" + Mathf.Min(bldGrade, 5).ToString("D2");
				return (int)table.getMax_request_yell(gradeKey) - yellReqCount_;
			}
			return -1;
		}
	}
	
	/// <summary>
	/// Same calculation as OwnYellRequestCount, using the send maximum and yellSendCount_; for
	/// example, a maximum of 5 with 2 donated returns 3.
	/// </summary>
	public int OwnYellSendCount
	{
		get
		{
			var pm = PoliticMap.Instance;
			if(pm.Edit != null && pm.OwnerUser == UserDataHolder.Own && pm.BuildingManager != null)
			{
				var bld = pm.BuildingManager.getGradeMaxByBuildingId("bld1_019");
				if(bld == null)
				{
					return -1;
				}
				
				var bldGrade = bld.CurGrade;
				
				// DonateYellの制御
				var table = Singleton<Guild_building_gradeTableAccessor>.Instance;
				string gradeKey = "guild_max_grade_" + Mathf.Min(bldGrade, 5).ToString("D2");
				return (int)table.getMax_send_yell(gradeKey) - yellSendCount_;
			}
			return -1;
		}
	}

	/// <summary>
	/// True until a full load has stored an entry revision, and true again after warningCheck
	/// resets revisions.
	/// </summary>
	public bool isFirstLoad()
	{
		return revision_ < 0;
	}
	
	/// <summary>
	/// Both counts fall back to 1 when the reply lacks the key.
	/// </summary>
	public int ActiveMembers{ get; private set; }
	public int Members{ get; private set; }
	/// <summary>
	/// Invoked at the end of updateChatData when NewStatement is set.
	/// </summary>
	public Action NewStatementCallback;

	private delegate bool StatementFilter(ChatStatement statement);
	
	public enum SystemFilterType
	{
		None = 0,
		GuildBattle,
	}
	
	/// <summary>
	/// Returns a new list holding the statements of the given type, in the same newest-first order
	/// as ChatList; it is empty when ChatList is null or empty.
	/// </summary>
	public List<ChatStatement> getTypeChatList(ChatStatement.ChatType type)
	{
		if (ChatList == null || 0 >= ChatList.Count) 
		{
			return new List<ChatStatement>();
		}
		
		List<ChatStatement> list = new List<ChatStatement>();
		for (int i = 0; i < ChatList.Count; i++)
		{
			ChatStatement stetement = ChatList[i];
			if (type != stetement.Type)
			{
				continue;
			}
			list.Add(stetement);
		}
		return list;
	}
	
	/// <summary>
	/// Filter that accepts every statement; it is created once and then reused.
	/// </summary>
	private static StatementFilter allPassFilter_;
	
	/// <summary>
	/// Takes the System statements from the guild list, then keeps those that pass the filter
	/// chosen by type: all of them for None, or the guild-battle notices for GuildBattle.
	/// </summary>
	public List<ChatStatement> getSystemChatList(SystemFilterType type)
	{
		var list = getTypeChatList(ChatStatement.ChatType.System);
		
		StatementFilter filter = null;
		switch (type)
		{
			
		case SystemFilterType.None:
			if (allPassFilter_ == null)
			{
				allPassFilter_ = statement => { return true; };
			}
			filter = allPassFilter_;
			break;
		
		case SystemFilterType.GuildBattle:
			filter = guildBattleSystemStatementFilter;
			break;
		}
		
		var result = new List<ChatStatement>();
		
		for (int i = 0; i < list.Count; ++i)
		{
			var statement = list[i];
			if (filter(statement))
			{
				result.Add(statement);
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Lookup set of guild-battle message keys, built on first use; every value is 0.
	/// </summary>
	private static Dictionary<string, int> guildBattleStatementKeys_;
	
	/// <summary>
	/// Passes a statement only when its body exactly matches one of the seven keys, because each
	/// stored value is 0 and case 0 returns true. A null or unknown body returns false.
	/// </summary>
	private bool guildBattleSystemStatementFilter(ChatStatement statement)
	{
		var body = statement.Statement;
		if (body != null)
		{
			if ((guildBattleStatementKeys_ == null))
			{
				var dictionary = new Dictionary<string, int>(7);
				dictionary.Add("ChatMsg_gvg_matching_start", 0);
				dictionary.Add("ChatMsg_gvg_matching_cancel", 0);
				dictionary.Add("ChatMsg_gvg_matching_nothing", 0);
				dictionary.Add("ChatMsg_gvg_matching_success", 0);
				dictionary.Add("ChatMsg_gvg_battleday_start", 0);
				dictionary.Add("ChatMsg_gvg_finish", 0);
				dictionary.Add("ChatMsg_gvg_ranking_start", 0);
				guildBattleStatementKeys_ = dictionary;
			}
			int x;
			if ((guildBattleStatementKeys_.TryGetValue(body, out x)))
			{
				switch (x)
				{
				case 0:
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// The lists must exist before any load callback runs, and the limits and intervals come from
	/// the chat settings table. The first getChat waits for createSessionId to finish, because
	/// every request sends sessionKeeper_.SessionId.
	/// </summary>
	void Start()
	{
		inGuild_ = false;
		NewStatement = false;
		
		chatList_ = new List<ChatStatement>();
		chatListIds_ = new List<int>();
		
		chatListBattle_ = new List<ChatStatement>();
		
		globalChatList_ = new List<ChatStatement>();
		
		chatListGuildBattle_ = new List<ChatStatement>();
		chatListFriendBattle_ = new List<ChatStatement>();
		
		chatBattleListIds_ = new List<int>();
		chatFriendBattleListIds_ = new List<int>();
		
		var masterTable = Singleton<Chat_settingsTableAccessor>.Instance;
		
		chatLogCount_ = (int)masterTable.getValue("limitEntry");
		chatBattleLogCount_ = (int)masterTable.getValue("limitBattleCall");
		
		openedWaitTime_ = masterTable.getValue("openReloadTime");
		closedWaitTime_ = masterTable.getValue("closeReloadTime");
		
		waitTime_ = closedWaitTime_;
		
		// The keeper is parented to this object, so it is destroyed along with it.
		sessionKeeper_ = new GameObject("chatSessionKeeper").AddComponent<ChatSessionKeeper>();
		sessionKeeper_.transform.parent = transform;
		sessionKeeper_.setup();
		
		sessionKeeper_.createSessionId(delegate(HashAccessor obj)
		{
			getChat();
		});
	}
	
	/// <summary>
	/// StopCoroutine by name matches the StartCoroutine("wait", ...) calls, which ends the polling
	/// loop.
	/// </summary>
	void OnDestroy()
	{
		StopCoroutine("wait");
	}

	/// <summary>
	/// Switches to the faster interval and fetches at once; while isOpen_ is set, getChat also
	/// loads global chat.
	/// </summary>
	public void Open()
	{
		this.isOpen_ = true;
		
		waitTime_ = openedWaitTime_;
		getChat();
	}
	
	/// <summary>
	/// Switches to the slower interval, clears the chat news marker, and marks everything currently
	/// loaded as read.
	/// </summary>
	public void Close()
	{
		this.isOpen_ = false;
		
		waitTime_ = closedWaitTime_;
		NewStatement = false;
		Singleton<HudNewMarkerManager>.Instance.setDataValue(HudNewMarkerManager.NewsId.Chat, 0); 

		readStatementNewestTime_ = getNewestStatementTime();
	}
	
	/// <summary>
	/// One polling step. getChat restarts this coroutine from the callbacks of its loads, which
	/// forms the repeating loop.
	/// </summary>
	IEnumerator wait(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		getChat();
	}
	
	/// <summary>
	/// Stores the revisions from the reply and returns a change flag for each category: [0]
	/// entries, [1] replays, [2] yells, [3] battle calls and [4] coop or raid friend calls. Element
	/// [5] is never set and stays false. Optional keys that are absent keep their old value, so
	/// their flag stays false. After a reset, an old value of -1 against a new value of 5 gives
	/// true.
	/// </summary>
	private bool[] checkRevision(HashAccessor revisionHash)
	{
		var isChanged = new bool[6];
		
		var oldRevision = revision_;
		var oldReplayRevision = replayRevision_;
		var oldYellRevision= yellRevision_;
		var oldBattleRevision = battleRevision_;
		var oldCoopFriendRevision = coopFriendRevision_;
		var oldRaidFriendRevision = raidFriendRevision_;
		
		
		revision_ = revisionHash.getInt("entry");
		yellRevision_ = revisionHash.getInt("yell");
		replayRevision_ = revisionHash.getInt("replay");
		
		if(revisionHash.hasKey("battle_call"))
		{
			battleRevision_ = revisionHash.getInt("battle_call");
		}
		
		if(revisionHash.hasKey("coop_friend_call"))
		{
			coopFriendRevision_ = revisionHash.getInt("coop_friend_call");
		}
		
		if(revisionHash.hasKey("raid_friend_call"))
		{
			raidFriendRevision_ = revisionHash.getInt("raid_friend_call");
		}
		
		isChanged[0] = !(oldRevision == revision_);
		isChanged[1] = !(oldReplayRevision == replayRevision_);
		isChanged[2] = !(oldYellRevision == yellRevision_);
		isChanged[3] = !(oldBattleRevision == battleRevision_);
		isChanged[4] = !(oldCoopFriendRevision == coopFriendRevision_ && oldRaidFriendRevision == raidFriendRevision_);
		
		return isChanged;
	}
	
	/// <summary>
	/// Runs on every reply before warningCheck. It stores the instant-message count and may fetch
	/// those messages. It also fetches the emergency alert when "has_ea" is true, or removes a
	/// shown alert when it is false.
	/// </summary>
	private void checkMessageAndAlert(HashAccessor accessor)
	{
		instantCount_ = accessor.getInt ("im_count");
		checkInstantMessage ();
		
		bool ea = accessor.getBool ("has_ea");
		
		if(ea)
		{
			checkEmargencyAlert ();
		}
		else if(isEmargency_)
		{
			isEmargency_ = false;
			HudMain.Instance.InfobarManager.deleteFixed();
		}
	}
	
	/// <summary>
	/// True while the map is in a battle state and not in live view; the callers then return
	/// without running their callbacks, so the wait loop is not restarted until getChat is called
	/// again.
	/// </summary>
	private bool isNotLoadChat()
	{
		var mapService = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (mapService != null && mapService.Battle != null)
		{
			bool isBattle = !(mapService.Battle.InTheBattleState == PoliticMapBattle.InBattleState.NotIn);
			bool isLiveView = !mapService.IsLiveView;
			if (isBattle && isLiveView)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Full load of every category. The newest and last ids are set to the same value so later
	/// updates start from here. When warningCheck returns true, callback never runs; after a
	/// session error the whole request is re-issued.
	/// </summary>
	public void getChatAll( System.Action callback )
	{
		if(isNotLoadChat())
		{
			return;
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient api = (WebApiClient) sender;
			// getGlobalChat checks this flag and returns while it is set, so it will not start
			// while this request is pending.
			isLoading_ = true;
			api.getChatAll(sessionKeeper_.SessionId, isTranslateChat, delegate(object result)
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				isLoading_ = false;
				
				checkMessageAndAlert(resultObject);
				if(!warningCheck(resultObject, delegate () {
					getChatAll(callback);
				}))
				{
					// A change in any category sets NewStatement, which on a full load is true
					// whenever a revision differs from the stored one.
					var isChanged = checkRevision(resultObject["revisions"]);
					if(isChanged[0] || isChanged[1] || isChanged[2] || isChanged[3] || isChanged[4])
					{
						NewStatement = true;
					}
					
					newestId_ = lastCommentId_ = resultObject.getInt("last_entry_index");
					battleNewestCommentId_ = battleLastCommentId_ = resultObject.getInt("last_battle_call_index");
					ActiveMembers = (resultObject.hasKey("active_members") ? resultObject.getInt("active_members") : 1);
					Members = (resultObject.hasKey("members") ? resultObject.getInt("members") : 1);
					
					createComments(resultObject);
					createReplays(resultObject);
					createYells(resultObject);
					createBattleComments(resultObject);
					
					//リビジョン格納
					if(resultObject["revisions"].hasKey("coop_friend_call"))
					{
						coopFriendNewestCommentId_ = coopFriendLastCommentId_ = coopFriendRevision_;
					}
					
					if(resultObject["revisions"].hasKey("raid_friend_call"))
					{
						raidFriendNewestCommentId_ = raidFriendLastCommentId_ = raidFriendRevision_;
					}
					
					createBattleFriendComments(resultObject);
					setBattleList();
					
					// The chat marker shows the larger of the two unread counts.
					Singleton<HudNewMarkerManager>.Instance.setDataValue(HudNewMarkerManager.NewsId.Chat, Mathf.Max(getNewsCount(), getNewsCountBattle()));
					
					
					// Without "user_yells_info", both counters fall back to 1.
					HashAccessor yellValueInfo = resultObject["user_yells_info"];
					if(yellValueInfo != null)
					{
						yellSendCount_ = yellValueInfo.getInt("yell_donated");
						yellReqCount_ = yellValueInfo.getInt("yell_requested");
					}
					else
					{
						yellSendCount_ = 1;
						yellReqCount_ = 1;
					}
					
					if(callback != null)
					{
						callback();
					}
				}
			});
		});
	}
	
	/// <summary>
	/// Cancels any pending wait, then loads either everything or only the changes. The next wait
	/// starts from the load callback, so the interval is counted from the end of a load.
	/// </summary>
	private void getChat()
	{
		StopCoroutine("wait");
		if (isFirstLoad())
		{
			getChatAll(() => {
				StartCoroutine("wait", waitTime_);
				
				if(getChatCallback_ != null)
				{
					getChatCallback_();
				}
				
				// After a full load, everything loaded counts as read.
				readStatementNewestTime_ = getNewestStatementTime();
			});
		}
		else
		{
			callGetStatus(() => {
				StartCoroutine("wait", waitTime_);
				
				if(getChatCallback_ != null)
				{
					getChatCallback_();
				}
			});
		}
		
		// Global chat is refreshed with every poll only while chat is open.
		if(isOpen_)
		{
			getGlobalChat();
		}
	}
	
	/// <summary>
	/// Starts a fetch for each changed category through the request queue. Each callback clears its
	/// own flag, and the coroutine yields once per frame until every flag is clear. It then merges
	/// the battle lists, fires NewStatementCallback, moves the last ids up to the newest ids, and
	/// runs callback.
	/// </summary>
	private IEnumerator updateChatData(bool entry, bool replay, bool yell, bool battle, bool battle_friend, Action callback)
	{
		var entryCalling = entry;
        var replayCalling = replay;
        var yellCalling = yell;
		var battleCalling = battle;
		var battleFriendCalling = battle_friend;
		
		if(entryCalling || replayCalling || yellCalling || battleCalling || battleFriendCalling)
		{
			NewStatement = true;
		}
		
        if (entry)
        {
            // Start ids are clamped to 0 or above before they are sent.
            callGetChatComments(Mathf.Max(0, lastCommentId_), delegate(HashAccessor obj)
            {
                createComments(obj);
                entryCalling = false;
            });
        }

        if (replay)
        {
            callGetReplays(delegate(HashAccessor obj)
            {
                createReplays(obj);
                replayCalling = false;
            });
        }

        if (yell)
        {
            callGetYells(delegate(HashAccessor obj)
            {
                createYells(obj);
                yellCalling = false;
            });
        }

		if (battle)
		{
			callGetBattles(Mathf.Max(0, battleLastCommentId_), delegate(HashAccessor obj)
			{
				createBattleComments(obj);
				battleCalling = false;
			});
		}
		
		if(battle_friend)
		{
			callGetBattleFriend(Mathf.Max(0, coopFriendLastCommentId_), Mathf.Max(0, raidFriendLastCommentId_), delegate(HashAccessor obj)
			{
				createBattleFriendComments(obj);
				battleFriendCalling = false;
			});
		}

        while (entryCalling || replayCalling || yellCalling || battleCalling || battleFriendCalling)
        {
			yield return null;
        }
		
		// Runs once after every battle fetch has filled the staging lists, so both kinds are
		// merged and trimmed together.
		setBattleList();
		
		if(NewStatement && NewStatementCallback != null)
		{
			NewStatementCallback();
		}
		
        // The start ids move forward only after all fetches have used the old values.
        lastCommentId_ = newestId_;
		battleLastCommentId_ = battleNewestCommentId_;
		coopFriendLastCommentId_ = coopFriendNewestCommentId_;
		raidFriendLastCommentId_ = raidFriendNewestCommentId_;
		
        if (callback != null)
        {
            callback();
        }
	}
	
	/// <summary>
	/// Light poll: reads revisions and the newest ids only. It then hands the changed categories to
	/// updateChatData, which runs callback when it finishes.
	/// </summary>
	private void callGetStatus( System.Action callback )
	{
		if( isNotLoadChat() )
		{
			return;
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient api = (WebApiClient) sender;
			api.getChatStatus(sessionKeeper_.SessionId, delegate(object result)
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				
				checkMessageAndAlert(resultObject);
				
 				if(!warningCheck(resultObject, delegate () {
					callGetStatus(callback);
				}))
				{
					var isChanged = checkRevision(resultObject["revisions"]);
					
					// Only the newest ids change here; the last ids keep their old values, so
					// updateChatData fetches the range between old and new.
					newestId_ = resultObject.getInt("last_entry_index");
					battleNewestCommentId_ = resultObject.getInt("last_battle_call_index");
					coopFriendNewestCommentId_ = coopFriendRevision_;
					raidFriendNewestCommentId_ = raidFriendRevision_;
					
					ActiveMembers = (resultObject.hasKey("active_members") ? resultObject.getInt("active_members") : 1);
					
					Members = (resultObject.hasKey("members") ? resultObject.getInt("members") : 1);
					
                    StartCoroutine(updateChatData(isChanged[0], isChanged[1], isChanged[2], isChanged[3], isChanged[4], callback));
				}
			});
		});
	}
	
	/// <summary>
	/// Posts a statement, asking the server for entries from lastCommentId_ minus chatLogCount_,
	/// clamped to 0; 45 with a cap of 20 sends 25, and 10 sends 0. Polling is paused until the post
	/// and its follow-up update complete.
	/// </summary>
	public void sendStatement(string msg)
	{
		StopCoroutine("wait");
		callPostChatComment(msg, Mathf.Max(0, lastCommentId_ - chatLogCount_), delegate()
        {
			StartCoroutine("wait", waitTime_);
			if(getChatCallback_ != null)
			{
				getChatCallback_();
			}
			
			readStatementNewestTime_ = getNewestStatementTime();
		});
	}
	
	/// <summary>
	/// Same flow as sendStatement, but it posts a yell request and callPostYellRequest also raises
	/// yellReqCount_.
	/// </summary>
	public void sendYellRequest(string msg)
	{
		StopCoroutine("wait");
		callPostYellRequest(msg, Mathf.Max(0, lastCommentId_ - chatLogCount_), delegate()
        {
			StartCoroutine("wait", waitTime_);
			if(getChatCallback_ != null)
			{
				getChatCallback_();
			}
			
			readStatementNewestTime_ = getNewestStatementTime();
		});
	}
	
	/// <summary>
	/// Donates to the yell at index and resumes polling afterwards. If another donation is in
	/// flight, callDonateYell returns without running this callback, so the wait coroutine stopped
	/// here is not restarted.
	/// </summary>
	public void presentYell(int index)
	{
		StopCoroutine("wait");
		callDonateYell(index, delegate ()
		{
			StartCoroutine("wait", waitTime_);
			if(getChatCallback_ != null)
			{
				getChatCallback_();
			}
			
			readStatementNewestTime_ = getNewestStatementTime();
		});
	}
	
	/// <summary>
	/// Clears the building event menu buttons, then loads the replay map for the statement,
	/// identified by the current session id and the statement index.
	/// </summary>
	public void toReplay(int statementIndex)
    {
		HudMain.Instance.Generic.BldgEventMenu.clearButtons();
		
        var replayset = PoliticPvpBattleReplayId.makeForChat(sessionKeeper_.SessionId, statementIndex);
        ServiceLocator<PoliticMapLoader>.Instance.loadFromReplayMap(replayset, null, null);
    }
	
	/// <summary>
	/// Merges the "entries" reply into chatList_. A statement whose id is already stored is
	/// replaced in place, and a new one is appended. The list is then sorted newest-first by Id and
	/// trimmed to chatLogCount_, with trimmed ids also removed from chatListIds_. With a cap of 20
	/// and 23 statements, the three with the lowest ids are dropped.
	/// </summary>
	private void createComments(HashAccessor ha)
	{
        if (!ha.hasKey("entries"))
        {
            return;
        }

        Hashtable entries = ha.getHash("entries");
        foreach (DictionaryEntry hash in entries)
        {
            // Keys arrive as strings and are parsed as integers.
            int key = int.Parse(hash.Key.ToString());
            if(chatListIds_.Contains(key))
            {
                for(int i = 0; i < chatList_.Count; i++)
                {
                    ChatStatement statement = chatList_[i];

                    if(statement.Id == key)
                    {
                        statement = new ChatStatement(key, (Hashtable)hash.Value);
                        chatList_[i] = statement;
                    }
                }
                continue;
            }

            chatList_.Add(new ChatStatement(key, (Hashtable)hash.Value));
            chatListIds_.Add(key);
        }

        // y.Id - x.Id orders by descending Id, so index 0 is the newest.
        chatList_.Sort((ChatStatement x, ChatStatement y) => { return y.Id - x.Id; });
        
		if (chatList_.Count > chatLogCount_)
        {
            List<ChatStatement> removeList = chatList_.GetRange(chatLogCount_, chatList_.Count - chatLogCount_);

            for (int i = 0; i < removeList.Count; i++)
            {
                chatListIds_.Remove(removeList[i].Id);
            }

            chatList_.RemoveRange(chatLogCount_, chatList_.Count - chatLogCount_);
        }
	}
	
	/// <summary>
	/// Removes Request statements from chatList_ whose id is not a key of the given yell table.
	/// </summary>
	private void removeYell(Hashtable hash)
	{
		List<int> yellIds = new List<int>();
		foreach (DictionaryEntry yellHash in hash)
        {
            int key = int.Parse(yellHash.Key.ToString());
			yellIds.Add(key);
        }
		
		// Walks backwards so a removal does not shift entries not yet visited.
		for (int i = chatList_.Count - 1; 0 <= i; --i)
        {
            if (chatList_[i].Type != ChatStatement.ChatType.Request)
            {
                continue;
            }

            int id = chatList_[i].Id;

            if(!yellIds.Contains(id))
            {
                chatList_.Remove(chatList_[i]);
            }
        }
	}

    /// <summary>
    /// Replaces replayList_ on every call, so a reply without "replays" leaves it empty. The ids
    /// come from the table values, not its keys.
    /// </summary>
    private void createReplays(HashAccessor ha)
    {
        replayList_ = new List<int>();
        
        if (!ha.hasKey("replays"))
        {
            return;
        }
		
        Hashtable replays = ha.getHash("replays");
	    foreach (DictionaryEntry hash in replays)
	    {
	    	int key = int.Parse(hash.Value.ToString());
	    	
			replayList_.Add(key);
	    }
    }

    /// <summary>
    /// Rebuilds yellList_ from "yells", then prunes request statements that no longer have an open
    /// yell. When the key is missing, it returns with an empty dictionary and leaves chatList_
    /// untouched.
    /// </summary>
    private void createYells(HashAccessor ha, Action callback = null)
    {
        yellList_ = new Dictionary<int, ChatRequestData>();
        
        if (!ha.hasKey("yells"))
        {
            return;
        }

        Hashtable yells = ha.getHash("yells");
        List<int> yellIds = new List<int>();
        
        foreach (DictionaryEntry hash in yells)
        {
            int key = int.Parse(hash.Key.ToString());
			yellIds.Add(key);
			
			Hashtable value = (Hashtable)hash.Value;
            yellList_.Add(key, new ChatRequestData(value));
        }
		
		removeYell(yells);

        if (callback != null)
        {
            callback();
        }
    }
	
	/// <summary>
	/// Resets the guild staging list and stages only battle calls whose id is not already recorded,
	/// ordered newest-first by Id.
	/// </summary>
	private void createBattleComments(HashAccessor ha)
	{
		
		chatListGuildBattle_ = new List<ChatStatement>();
		
		if (!ha.hasKey("battle_calls"))
		{
			return;
		}
		
		Hashtable battles = ha.getHash("battle_calls");
		
		foreach (DictionaryEntry hash in battles)
		{
			int key = int.Parse(hash.Key.ToString());
			
			if(chatBattleListIds_.Contains(key))
			{
				continue;
			}
			
			chatListGuildBattle_.Add(new ChatStatement(key, (Hashtable)hash.Value));
			chatBattleListIds_.Add(key);
		}
		
		chatListGuildBattle_.Sort((ChatStatement x, ChatStatement y) => { return y.Id - x.Id; });
	}
	
	/// <summary>
	/// Stages coop and raid calls into one list. Both kinds share chatFriendBattleListIds_, and
	/// entries without "options" are skipped.
	/// </summary>
	private void createBattleFriendComments(HashAccessor ha)
	{
		chatListFriendBattle_ = new List<ChatStatement>();
		
		//協力プレイ
		if(ha.hasKey("coop_calls"))
		{
			Hashtable coops = ha.getHash("coop_calls");
			
			foreach (DictionaryEntry hash in coops)
			{
				Hashtable value = (Hashtable)hash.Value;
				if(!value.Contains("options"))
				{
					continue;
				}
				
				int key = int.Parse(hash.Key.ToString());
				
				if(chatFriendBattleListIds_.Contains(key))
				{
					continue;
				}
				
				chatListFriendBattle_.Add(new ChatStatement(key, value));
				chatFriendBattleListIds_.Add(key);
			}
		}
		
		//レイド
		if(ha.hasKey("raid_calls"))
		{
			Hashtable raids = ha.getHash("raid_calls");
			
			foreach (DictionaryEntry hash in raids)
			{
				Hashtable value = (Hashtable)hash.Value;
				if(!value.Contains("options"))
				{
					continue;
				}
				
				int key = int.Parse(hash.Key.ToString());
				
				if(chatFriendBattleListIds_.Contains(key))
				{
					continue;
				}
				
				chatListFriendBattle_.Add(new ChatStatement(key, value));
				chatFriendBattleListIds_.Add(key);
			}
		}
		chatListFriendBattle_.Sort((ChatStatement x, ChatStatement y) => { return y.Id - x.Id; });
	}
	
	/// <summary>
	/// Merges the staging lists into chatListBattle_ while keeping at most chatBattleLogCount_
	/// entries. The first trim makes room by removing from the end of the existing list. With a cap
	/// of 20, 18 stored and 5 staged, it removes stored indices 15 to 17 and adds 5, leaving 20.
	/// The list is then sorted newest-first by ChatTime and trimmed again in case the first pass
	/// could not remove enough.
	/// </summary>
	private void setBattleList()
	{
		if(chatListGuildBattle_.Count == 0 && chatListFriendBattle_.Count == 0)
		{
			return;
		}
		
		int battleListCount = chatListGuildBattle_.Count + chatListFriendBattle_.Count;
		int chatListCount = chatListBattle_.Count + battleListCount;

        if (chatBattleLogCount_ < chatListCount)
        {
			var removeCount = chatListCount - chatBattleLogCount_;
            removeBattleList(Mathf.Max(0, chatListBattle_.Count - removeCount), Mathf.Min(chatListBattle_.Count, removeCount));
        }
		
		chatListBattle_.AddRange(chatListGuildBattle_);
		chatListBattle_.AddRange(chatListFriendBattle_);
		chatListBattle_.Sort((ChatStatement x, ChatStatement y) => { return (int)(y.ChatTime - x.ChatTime); });
		
		if (chatListBattle_.Count > chatBattleLogCount_)
        {
			var removeCount = chatListBattle_.Count - chatBattleLogCount_;
			removeBattleList(chatBattleLogCount_, removeCount);
        }
		
		// The staging lists are cleared so the next update does not merge the same entries twice.
		chatListGuildBattle_.Clear();
		chatListFriendBattle_.Clear();
	}
	
	/// <summary>
	/// Removes count entries starting at index. Each removed id is dropped from the matching id
	/// list (friend or guild), so the same id can be staged again later.
	/// </summary>
	private void removeBattleList(int index, int count)
	{
		var removeList = chatListBattle_.GetRange(index, count);
		for(int i = 0; i < removeList.Count; i++)
		{
			var key = removeList[i].Id;
			
			if(removeList[i].Type == ChatStatement.ChatType.FriendCoop || removeList[i].Type == ChatStatement.ChatType.FriendRaid)
			{
				if(chatFriendBattleListIds_.Contains(key))
				{
					chatFriendBattleListIds_.Remove(key);
				}
			}
			else
			{
				if(chatBattleListIds_.Contains(key))
				{
					chatBattleListIds_.Remove(key);
				}
			}
			
			chatListBattle_.Remove(removeList[i]);
		}
	}
	
    /// <summary>
    /// Posts a guild comment and then refreshes the changed categories. lastCommentId_ is set from
    /// the reply first, so the entry fetch in updateChatData starts at that index.
    /// </summary>
    private void callPostChatComment(string statement, int startCommentId, Action callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
            api.sendGuildChat(sessionKeeper_.SessionId, startCommentId, isTranslateChat, statement, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
                
				checkMessageAndAlert(resultObject);

				if(!warningCheck(resultObject, delegate () {
					callPostChatComment(statement, startCommentId, callback);
				}))
				{
					var isChanged = checkRevision(resultObject["revisions"]);
					
					lastCommentId_ = resultObject.getInt("last_entry_index");

					StartCoroutine(updateChatData(isChanged[0], isChanged[1], isChanged[2], isChanged[3], isChanged[4], callback));
				}
            });
        });
    }
	
    /// <summary>
    /// Same flow as callPostChatComment for a yell request, counting it in yellReqCount_ once the
    /// server accepts it.
    /// </summary>
    private void callPostYellRequest(string statement, int startCommentId, Action callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
            api.requestYell(sessionKeeper_.SessionId, startCommentId, statement, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
                
				checkMessageAndAlert(resultObject);

				if(!warningCheck(resultObject, delegate () {
					callPostYellRequest(statement, startCommentId, callback);
				}))
				{
					var isChanged = checkRevision(resultObject["revisions"]);
					
					lastCommentId_ = resultObject.getInt("last_entry_index");
					yellReqCount_++;
					
					StartCoroutine(updateChatData(isChanged[0], isChanged[1], isChanged[2], isChanged[3], isChanged[4], callback));
				}
            });
        });
    }

    /// <summary>
    /// The unbraced if below is the body of the warningCheck if, so callback runs only when
    /// warningCheck returns false. After a session error, the same fetch is re-issued instead.
    /// </summary>
    private void callGetChatComments(int startCommentId, Action<HashAccessor> callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
            api.getGuildChat(sessionKeeper_.SessionId, isTranslateChat, startCommentId, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				
				if(!warningCheck(resultObject, delegate () {
					callGetChatComments(startCommentId, callback);
				}))
                if(callback != null)
                {
                    callback(resultObject);
                }
            });
        });
    }

    /// <summary>
    /// Fetches the replay list; callback runs only for an accepted reply.
    /// </summary>
    private void callGetReplays(Action<HashAccessor> callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
            api.getChatReplays(sessionKeeper_.SessionId, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				
				if(!warningCheck(resultObject, delegate () {
					callGetReplays(callback);
				}))
                if(callback != null)
                {
                    callback(resultObject);
                }
            });
        });
    }

    /// <summary>
    /// Fetches the open yells; callback runs only for an accepted reply.
    /// </summary>
    private void callGetYells(Action<HashAccessor> callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
            api.getChatYells(sessionKeeper_.SessionId, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);

				if(!warningCheck(resultObject, delegate () {
					callGetYells(callback);
				}))
                if(callback != null)
                {
                    callback(resultObject);
                }
            });
        });
    }
	
	/// <summary>
	/// Fetches guild battle calls from startCommentId; callback runs only for an accepted reply.
	/// </summary>
	private void callGetBattles(int startCommentId, Action<HashAccessor> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient api = (WebApiClient) sender;
			api.getChatBattleCalls(sessionKeeper_.SessionId, startCommentId, delegate(object result)
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);

				if(!warningCheck(resultObject, delegate () {
					callGetBattles(startCommentId, callback);
				}))
				if(callback != null)
				{
					callback(resultObject);
				}
			});
		});
	}
	
	/// <summary>
	/// Fetches coop and raid friend calls, each from its own start id; callback runs only for an
	/// accepted reply.
	/// </summary>
	private void callGetBattleFriend(int coopStartCommentId, int raidStartCommentId, Action<HashAccessor> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient api = (WebApiClient) sender;
			api.getChatCoopFriendCalls(sessionKeeper_.SessionId, coopStartCommentId, raidStartCommentId, delegate(object result)
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);

				if(!warningCheck(resultObject, delegate () {
					callGetBattleFriend(coopStartCommentId, raidStartCommentId, callback);
				}))
				if(callback != null)
				{
					callback(resultObject);
				}
			});
		});
	}
	
	/// <summary>
	/// Only one donation runs at a time, and chat view taps stay disabled until it ends. On success
	/// it counts the donation, reloads battle points, and reloads yells before clearing the flag
	/// and running callback. When warningCheck returns true, the else branch clears the flag and
	/// re-enables taps; a session error then repeats the donation once the new session is ready.
	/// </summary>
	private void callDonateYell(int index, Action callback)
	{
		if(isYellAccess_)
		{
			return;
		}
		
		isYellAccess_ = true;
		HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(false);
		
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient api = (WebApiClient) sender;
			api.donateYell(sessionKeeper_.SessionId, index, delegate(object result)
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);

				checkMessageAndAlert(resultObject);

				if(!warningCheck(resultObject, delegate () {
					callDonateYell(index, callback);
				}))
				{
					yellSendCount_++;
					UserDataHolder.Own.Status.BattlePoint.loadInfo();
					callGetYells(delegate(HashAccessor obj)
					{
						createYells(obj);
						isYellAccess_ = false;
						callback();

						HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);
						
						if(getYellCallback_ != null)
						{
							getYellCallback_();
						}
					});
				}
				else
				{
					isYellAccess_ = false;
					
					HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);
					
					if(getYellCallback_ != null)
					{
						getYellCallback_();
					}
				}
			});
		});
	}
	
	/// <summary>
	/// Both callbacks are replaced together, so leaving out globalCallback clears the global one.
	/// </summary>
	public void setGetCallback(Action callback, Action globalCallback = null)
	{
		getChatCallback_ = callback;
		
		getGlobalChatCallback_ = globalCallback;
	}
	
	/// <summary>
	/// Also replaces the global chat callback, clearing it when globalCallback is left out.
	/// </summary>
	public void setYellCallback(Action callback, Action globalCallback = null)
	{
		getYellCallback_ = callback;
		
		getGlobalChatCallback_ = globalCallback;
	}
		
	/// <summary>
	/// Fetches instant messages when the server reports some, or on the very first check. The count
	/// is refreshed from the reply.
	/// </summary>
	private void checkInstantMessage()
	{
		if(instantCount_ > 0 || isFirstInstantLoad_)
		{
			ServiceLocator<RpcQueue>.Instance.sequential(( object sender ) =>
			{
				WebApiClient api = (WebApiClient)sender;
				api.getInstantMsg(sessionKeeper_.SessionId, (object result ) =>
				{					
					HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
					HashAccessor imHash = resultObject["ims"];
					if(isFirstInstantLoad_)
					{
						isFirstInstantLoad_ = false;
					}
					else
					{
						StartCoroutine(showInstantMessage(imHash));
					}
					
					instantCount_ = resultObject.getInt ("im_count");
				});
			});
		}
	}
	
	/// <summary>
	/// Shows one timed infobar per message, keyed "0" up to Count-1, and waits the same time before
	/// the next. A "ChatMsg_got_yell" body also reloads the battle points.
	/// </summary>
	private IEnumerator showInstantMessage(HashAccessor accessor)
	{
		float time = Singleton<DefinesTableAccessor>.Instance.getValue("instantMessageTime");
		for(int i = 0; i < accessor.Count; i++)
		{
			HashAccessor inData = accessor[i.ToString()];

			string body = inData.getString("body");
			if(body == "ChatMsg_got_yell")
			{
				UserDataHolder.Own.Status.BattlePoint.loadInfo();
			}
			string msg = StringUtil.createMsgFromHash(inData.getString("body"), inData["options"]);

			HudMain.Instance.InfobarManager.createTimer(HudMain.Instance.gameObject, msg, time);
			
			yield return new WaitForSeconds(time);
		}
	}
	
	/// <summary>
	/// When an alert is reported, it is shown and flagged. When it is not, a previously shown alert
	/// is removed.
	/// </summary>
	private void checkEmargencyAlert()
	{
		ServiceLocator<RpcQueue>.Instance.sequential(( object sender ) =>
		{
			WebApiClient api = (WebApiClient)sender;
			api.getEmagencyAlert(sessionKeeper_.SessionId, (object result ) =>
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				var has_ea = resultObject.getBool("has_ea");
				if(has_ea)
				{
					isEmargency_ = true;
					showEmargencyAlert(resultObject["alert"]);
				}
				else if(isEmargency_)
				{
					isEmargency_ = false;
					HudMain.Instance.InfobarManager.deleteFixed();
				}
			});
		});
	}
	
	/// <summary>
	/// With a message id, the table message is formatted with the time left from the server clock
	/// until "target_time_at". Without one, the raw "text" is shown.
	/// </summary>
	private void showEmargencyAlert(HashAccessor accessor)
	{
		string msgId = accessor.getString("message_id");
		long value = accessor.getLong("target_time_at");
		if(msgId.Length > 0)
		{
			DateTime value2 = ClockTimer.getDateTimeByUnixTime(value);
			TimeSpan leftExpireTimespan = value2 - ServiceLocator<ClockTimer>.Instance.ServerDate;
			string b = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage(msgId), Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S(leftExpireTimespan));
			HudMain.Instance.InfobarManager.createFixed(HudMain.Instance.gameObject, b, PoliticHudInfobar.Anchor.Top, -32f);
		}
		else
		{
			HudMain.Instance.InfobarManager.createFixed(HudMain.Instance.gameObject, accessor.getString("text"), PoliticHudInfobar.Anchor.Top, -32f);
		}
	}
	
	/// <summary>
	/// Counts guild statements newer than the last read time.
	/// </summary>
	public int getNewsCount()
	{
		if(0 >= readStatementNewestTime_)
		{
			return 0;
		}
		int result = 0;
		result = ChatList.FindAll(obj => readStatementNewestTime_ < obj.ChatTime).Count;
		return result;
	}
	/// <summary>
	/// Same count over the merged battle list.
	/// </summary>
	public int getNewsCountBattle()
	{
		if (0 >= readStatementNewestTime_)
		{
			return 0;
		}
		int result = 0;
		result = ChatListBattle.FindAll(obj => readStatementNewestTime_ < obj.ChatTime ).Count;
		return result;
	}
	
	public void updateReadStatementNewestTime()
	{
		readStatementNewestTime_ = getNewestStatementTime();
	}
	
	/// <summary>
	/// Index 0 of each list is its newest entry because of how the lists are sorted. The result is
	/// the later of the two times, or 0 when both lists are empty.
	/// </summary>
	private long getNewestStatementTime()
	{
		long chatListNewestTime = 0L;
		long chatListBattleNewestTime = 0L;
		if (null != ChatList && 0 < ChatList.Count)
		{
			chatListNewestTime = ChatList[0].ChatTime;
		}
		if (null != ChatListBattle && 0 < ChatListBattle.Count)
		{
			chatListBattleNewestTime = ChatListBattle[0].ChatTime;
		}
		return System.Math.Max(chatListNewestTime, chatListBattleNewestTime);
	}
	
	/// <summary>
	/// Skipped during battle or while another load holds isLoading_. Passing isGlobal as true keeps
	/// guild membership and revisions untouched.
	/// </summary>
	public void getGlobalChat()
	{
		if(isNotLoadChat())
		{
			return;
		}
		
		if(isLoading_)
		{
			return;
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient api = (WebApiClient) sender;
			
			isLoading_ = true;
			
			api.getGlobalChat(sessionKeeper_.SessionId, isTranslateChat, delegate(object result)
			{
				HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				
				isLoading_ = false;
				
				checkMessageAndAlert(resultObject);

				if(!warningCheck(resultObject, getGlobalChat, true))
				{
					createGlobalComment(resultObject);
					
					if(getGlobalChatCallback_ != null)
					{
						getGlobalChatCallback_();
					}
				}
			});
		});
	}
	
	/// <summary>
	/// Rebuilds the global list, sorts it newest-first, trims it to chatLogCount_, and then appends
	/// a fixed first statement at the end, so the list can hold chatLogCount_ + 1 items.
	/// </summary>
	private void createGlobalComment(HashAccessor ha)
	{
		globalChatList_ = new List<ChatStatement>();
		
        if (!ha.hasKey("entries"))
        {
            return;
        }

        Hashtable entries = ha.getHash("entries");
        foreach (DictionaryEntry hash in entries)
        {
            globalChatList_.Add(new ChatStatement(int.Parse(hash.Key.ToString()), (Hashtable)hash.Value));
        }

        globalChatList_.Sort((ChatStatement x, ChatStatement y) => { return y.Id - x.Id; });
		
		if (globalChatList_.Count > chatLogCount_)
        {
            globalChatList_.RemoveRange(chatLogCount_, globalChatList_.Count - chatLogCount_);
        }
		
		ChatStatement firstStatement = new ChatStatement();
		firstStatement.setGlobalFirstStatement();
		globalChatList_.Add(firstStatement);
	}
	
	/// <summary>
	/// Posts to global chat and reloads it on acceptance. The try/catch only covers exceptions
	/// thrown while starting the call, not those thrown later inside the result callback.
	/// </summary>
	public void sendGlobalComment(string statement)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
			try
			{
            api.sendGlobalComment(sessionKeeper_.SessionId, statement, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
                
				checkMessageAndAlert(resultObject);
				
				if(!warningCheck(resultObject, delegate () {
					sendGlobalComment(statement);
					}, true))
				{
					getGlobalChat();
				}
            });
			}
			catch
			{}
        });
	}
	
	/// <summary>
	/// Requests a translation of one statement and passes the body and language code to callback.
	/// This reply does not go through warningCheck.
	/// </summary>
	public void translateChat(int id, Action<string, int> callback = null)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
        {
            WebApiClient api = (WebApiClient) sender;
            api.translateChat(sessionKeeper_.SessionId, id, delegate(object result)
            {
                HashAccessor resultObject = new HashAccessor((System.Collections.Hashtable)result);
				
				string body = resultObject.getString("body");
				int language = resultObject.getInt("language");
				if(callback != null)
				{
					callback(body, language);
				}
            });
        });
	}
	
	/// <summary>
	/// Returns false when the caller should process the reply (result 0, or not in a guild) and
	/// true when it should stop. A change of guild membership resets the revisions, so the next
	/// getChat runs a full load. For example, when inGuild_ is false and a result of 0 arrives,
	/// revision_ becomes -1 and isFirstLoad turns true. raidFriendRevision_ is not reset.
	/// </summary>
	private bool warningCheck(HashAccessor accessor, System.Action recallAction, bool isGlobal = false)
	{
		int result = accessor.getInt("result");
		if(result == 0)
		{
			if (isGlobal == false)
			{
				if (inGuild_ == false)
				{
					revision_ = -1;
					replayRevision_ = -1;
					yellRevision_ = -1;
					battleRevision_ = -1;
					coopFriendRevision_ = -1;
				}
				inGuild_ = true;
			}
			return false;
		}
		
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		switch (result)
		{
			case notJoinGuild:
				if (inGuild_)
				{
					revision_ = -1;
					replayRevision_ = -1;
					yellRevision_ = -1;
					battleRevision_ = -1;
					coopFriendRevision_ = -1;
				}
				inGuild_ = false;
				return false;
			case stringError:
				commonWindow.pushOneButtonWindow(messageTable.getMessage("WindowMsg_165_Title"),
					messageTable.getMessage("WindowMsg_165_Body"),
					messageTable.getMessage("WindowMsg_OK"),
					null,null,0.0f,null,true);
				break;
			// The session is renewed before recallAction runs, so the retried call sends the new
			// id.
			case invalidSession:
				sessionKeeper_.createSessionId(delegate(HashAccessor obj) {
					recallAction();
				});
				
				break;
			case expirationSession:
				sessionKeeper_.rotateSessionId(delegate(HashAccessor obj) {
					recallAction();
				});
				
				break;
			
			case yellBpMaxError:
				commonWindow.pushOneButtonWindow(messageTable.getMessage("WindowMsg_297_Title"),
					messageTable.getMessage("WindowMsg_297_Body"),
					messageTable.getMessage("WindowMsg_OK"),
					null,null,0.0f,null,true);
				break;

			case repeatError:
				commonWindow.pushOneButtonWindow(messageTable.getMessage("WindowMsg_363_Title"),
					messageTable.getMessage("WindowMsg_363_Body"),
					messageTable.getMessage("WindowMsg_OK"),
					null,null,0.0f,null,true);
				break;
                
            default:
                break;
		}

		return true;
	}
	
}
