/*
 * Drives two panels of a champion league screen, one listing a user's attack and defence log and
 * one listing vote candidates. The log panel acts only once the league has ended: it builds a
 * reusable pool of rows and fetches the log through the sequential RPC queue. It then fills rows
 * from the shared logHash_, and a user-select window can reload the log for another user. The vote
 * panel builds one row per candidate, sorted by rank, and sends votes; each successful vote pushes
 * the new voted id to every row. In both panels only the first setup call does anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;



/// <summary>
/// Shows one user's attack and defence records as replay rows; each row can start a replay or open
/// the ranking menu for the opponent.
/// </summary>
public class ChampionLeagueVotePanel_Log : MonoBehaviour
{
    /// <summary>
    /// A pool of this many row objects is built once and reused; a log with more entries than
    /// this adds further rows to the pool.
    /// </summary>
    private const int maxListItemCount = 9;
    
    [SerializeField]
    private UIScrollList scrollList_;
    [SerializeField]
    private ScrollListSlider scrollListSlider_;
    [SerializeField]
    private RankingMenu subMenu_;
    [SerializeField]
    private Transform listItemsRoot_;
    [SerializeField]
    private UIButton changeUserBtn_;
    [SerializeField]
    private SpriteText emptyText_;

    private List<MiniRankingListItem> listItems_ = new List<MiniRankingListItem>();

    /// <summary>
    /// Null until a fetch returns a non-null result; a null result leaves the previously fetched
    /// log in place.
    /// </summary>
    private HashAccessor                        logHash_        = null;
    private LeagueBattleCommonData.HoldState    state_;
    /// <summary>
    /// The open id and group id are sent with every log fetch and are also built into the replay id
    /// in toReplay.
    /// </summary>
    private int                                 nowViewOpenId_;
    private int                                 nowViewGroupId_;
    private Action                              toBack_;
    /// <summary>
    /// Whose log is shown; getLogData overwrites it as soon as a fetch is requested, before any
    /// result arrives.
    /// </summary>
    private int                                 userId_;
    private ChampionLeagueLogUserSelect         changeUserWnd_;

    /// <summary>
    /// Used to look up each log entry's opponent by enemy_id.
    /// </summary>
    private List<MiniRankingListItem.UserData>  userDataList_   = null;

    public bool IsSetup
    {
        get; private set;
    }

    /// <summary>
    /// When the state is not End, only the comment text is set and the change-user button stays
    /// hidden. For End, the list coroutine starts and a hidden user-select window is created;
    /// choosing a user there reloads the log for that user.
    /// </summary>
    public void setup(int userId, LeagueBattleCommonData.HoldState state, long matchingAt, Action toBack, List<MiniRankingListItem.UserData> userList, int openId, int gropuId)
    {
        if (IsSetup)
        {
            return;
        }

        IsSetup = true;

        userId_         = userId;
        toBack_         = toBack;
        state_          = state;
        userDataList_   = userList;
        nowViewOpenId_  = openId;
        nowViewGroupId_ = gropuId;

        // Hidden until setupList has fetched and drawn the first log.
        changeUserBtn_.gameObject.SetActive(false);

        if(state_ != LeagueBattleCommonData.HoldState.End)
        {
            emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_ChampionLeague_Log_Comment");
            return;
        }

        StartCoroutine(setupList());

        GameObject prefab   = SceneResources.load<GameObject>("championLeagueLogUserSelect");
        GameObject window   = GameObject.Instantiate(prefab);
        window.transform.parent = gameObject.transform;
        window.transform.localPosition = new Vector3(0.0f, 0.0f, -750.0f);
        changeUserWnd_ = window.GetComponent<ChampionLeagueLogUserSelect>();
        changeUserWnd_.setup(userList, delegate(int changeUserId)
                                       {
                                           // The window reports -1 when no user was chosen; in
                                           // both cases it hides itself afterwards.
                                           if (changeUserId != -1)
                                           {
                                               changeUser(changeUserId);
                                           }
                                           changeUserWnd_.gameObject.SetActive(false);
                                       }
        );
        // Kept inactive until onChangeUserBtn opens it with the current userId_.
        window.gameObject.SetActive(false);

        HudUtil.setButtonDelegate(changeUserBtn_, string.Empty, onChangeUserBtn);
        changeUserBtn_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("MiniRankingMsg_ChangeUser_Btn");
    }

    private void onChangeUserBtn()
    {
        if (null != changeUserWnd_)
        {
            changeUserWnd_.open(userId_);
        }
    }
    
    /// <summary>
    /// Raises a Loading panel, builds the row pool, then fetches the log only if none is cached,
    /// waiting one frame per loop. getLogData raises and hides its own Connecting panel, and the
    /// Loading panel here is hidden only after updateList has drawn the rows.
    /// </summary>
    public IEnumerator setupList()
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);

        createList();

        // The coroutine waits until the fetch callback runs, which happens whether or not the
        // fetch succeeds.
        bool isWait = true;

        // On the first run logHash_ is still null, so the fetch always happens then.
        if (logHash_ == null)
        {
            isWait = true;
            getLogData(userId_, delegate()
                                { isWait = false; }
            );

            while (isWait) { yield return null; }
        }

        updateList();
        changeUserBtn_.gameObject.SetActive(true);

        panel.onDisable();
        yield break;
    }

    /// <summary>
    /// Queues a sequential RPC whose sender is the WebApiClient. A non-null result is wrapped and
    /// stored in logHash_. The caller's callback runs whether or not the result was null, and the
    /// Connecting panel is hidden after it.
    /// </summary>
    private void getLogData(int userId, Action callback)
    {
        // Set before the request so that toReplay and the user-select window see the requested
        // user even while the fetch is pending.
        userId_ = userId;
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);

        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
                                                           {
                                                               WebApiClient webApiClient = (WebApiClient)sender;
                                                               webApiClient.getUserLogDetail(userId, nowViewOpenId_, nowViewGroupId_, delegate(object result)
                                                                                                                                      {
                                                                                                                                          HashAccessor hash = null;
                                                                                                                                          if (result != null)
                                                                                                                                          {
                                                                                                                                              hash      = new HashAccessor((Hashtable)result);
                                                                                                                                              logHash_  = hash;
                                                                                                                                          }
                                                                                                                                          if(callback != null){ callback(); }
                                                                                                                                          panel.onDisable();
                                                                                                                                      }
                                                               );
                                                           }
        );
    }



    /// <summary>
    /// Each call appends maxListItemCount new rows, because addListItem always adds to the pool;
    /// setupList calls it once per setup.
    /// </summary>
    private void createList()
    {
        for (int ii = 0; ii < maxListItemCount; ii++)
        {
            addListItem(ii);
        }
    }

    //  ------------------------------------------
    //  ページ切り替え
    //  ------------------------------------------
    private void updateList()
    {
        // Every pooled row is detached from the scroll list, deactivated and moved back under
        // listItemsRoot_, so rows from a previously shown user do not remain. Only the rows needed
        // for the current log are then added back.
        scrollList_.ClearList(false);

        for (int jj = 0; jj < listItems_.Count; jj++)
        {
            listItems_[jj].gameObject.SetActive(false);
            listItems_[jj].gameObject.transform.parent = listItemsRoot_;
        }

        if(logHash_ != null)
        {
            if (logHash_.hasKey("atk_def_log"))
            {
                HashAccessor listHash  = logHash_["atk_def_log"];
                
                // Entries are read by the string keys "0" up to Count-1. With 3 entries and 9
                // pooled rows, rows 0 to 2 are filled and added, and rows 3 to 8 stay deactivated.
                for (int ii = 0; ii < listHash.Count; ii++)
                {
                    string            keyname   = ii.ToString();
                    HashAccessor      itemHash  = listHash.getHashAccessor(keyname);
                    
                    int               enemyId   = itemHash.getInt("enemy_id");
                    // A log longer than the pool grows it: with 12 entries, rows 9 to 11 are
                    // created here, and the pool keeps all 12 rows for later redraws.
                    MiniRankingListItem item    = (ii < listItems_.Count) ? listItems_[ii] : addListItem(ii);
                    
                    // Find yields null when the opponent is not in userDataList_, and that null is
                    // passed on to setupReplayData.
                    MiniRankingListItem.UserData data = userDataList_.Find((MiniRankingListItem.UserData obj) => { return obj.userId_ == enemyId; });

                    item.setupReplayData(itemHash, data, false);
                    item.showReplay();
                    scrollList_.AddItem(item.gameObject);
                }
            }
        }
		
        // The slider, item positions, camera and slider size are recomputed in this order after
        // the rows are added.
        scrollListSlider_.setup(scrollList_);
        scrollList_.PositionItems();
        scrollList_.UpdateCamera();
        scrollListSlider_.calcSize();
    }

    /// <summary>
    /// Loads and instantiates the row prefab, names it by index, and wires toReplay and openMenu as
    /// the row's callbacks. It then appends the row to the pool under listItemsRoot_ and returns it
    /// to updateList.
    /// </summary>
    private MiniRankingListItem addListItem(int ii)
    {
        GameObject prefab      = SceneResources.load<GameObject>("miniRankingObject");
        GameObject obj         = GameObject.Instantiate(prefab);
        obj.name               = "MiniRankingListItem_" + ii.ToString();

        MiniRankingListItem    item      = obj.GetComponent<MiniRankingListItem>();
        item.init(0, null, null, null, toReplay, null, null, openMenu);

        listItems_.Add(item);

        obj.transform.parent   = listItemsRoot_;
        return item;
    }

    /// <summary>
    /// Unlike setupList, no coroutine waits here; updateList runs inside the fetch callback. If the
    /// result is null, updateList redraws whatever log was cached before.
    /// </summary>
    private void changeUser(int userId)
    {
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);
        getLogData(userId, delegate(){ updateList(); panel.onDisable(); });
    }


    /// <summary>
    /// Rows for the player's own user only play the sound; other users open the ranking sub-menu.
    /// The menu is flagged as open only while the league state is Open.
    /// </summary>
    private void openMenu(MiniRankingListItem item, MiniRankingListItem.UserData data)
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

        bool isOpen = (state_ == LeagueBattleCommonData.HoldState.Open);

        if (!data.IsOwnUser)
        {
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
            subMenu_.openMenu(item.gameObject, data.name_, data.userId_, data.guildId_, RankingStateMng.RankingCategory.None, isOpen, false);
        }
    }

    
    /// <summary>
    /// During MiniRanking maintenance, a one-button window is shown and its close callback calls
    /// the toBack_ action passed to setup. Otherwise the quest settings are cleared and the viewed
    /// user id is stored in the data holder. A replay id is then built from the opponent, open id,
    /// group id and viewed user, and the replay map is loaded with a delegate that calls goHome.
    /// </summary>
    private void toReplay(int enemyId, bool isOwnAtk)
    {
        // リプレイ再生へ飛ぶ
        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;

        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking))
        {
            commonWindow.pushOneButtonWindow(msgTbl.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTbl.getMessage("SystemMsg_OK"), null, (SceneManager.PrefabEndCallback)(delegate(Hashtable hash0) { toBack_() ; return; }), 0.0f, null, true, false);
            return;
        }

        PoliticMapLoader        loader          = ServiceLocator<PoliticMapLoader>.Instance;
        PoliticQuestSettings    questSettings   = Singleton<PoliticQuestSettings>.Instance;
        questSettings.clear();

        Singleton<MiniRankingDataHolder>.Instance.champLogUserId = userId_;

        PoliticPvpBattleReplayId replayId = PoliticPvpBattleReplayId.makeForChampBattle(enemyId, nowViewOpenId_, nowViewGroupId_, userId_);
        loader.loadFromReplayMap(replayId, delegate() { HudMain.Instance.Generic.goHome(); }, null);
    }
}



/// <summary>
/// Lists vote candidates sorted by rank and sends a vote for the chosen candidate.
/// </summary>
public class ChampionLeagueVotePanel_Vote : MonoBehaviour 
{
    [SerializeField]
    private UIScrollList    scrollList_;
    [SerializeField]
    private ScrollListSlider scrollListSlider_;

    [SerializeField]
    private RankingMenu     subMenu_;

    /// <summary>
    /// Expected to contain "detail", with index-keyed candidate entries, and "vote", holding the
    /// current target_id.
    /// </summary>
    private HashAccessor                        voteHash_       = null;
    private LeagueBattleCommonData.HoldState    state_;
    /// <summary>
    /// Deadline in server seconds; vote refuses to send a request once the server time is past it.
    /// </summary>
    private long                                matchingAt_;

    /// <summary>
    /// Zero means no vote has been cast yet, and vote uses that to decide whether to show the
    /// first-vote reward.
    /// </summary>
    private int                                 votedId_;

    /// <summary>
    /// The viewer_id of the entry with the lowest rank value; it stays 0 when "detail" is missing
    /// or empty.
    /// </summary>
    public int TopVoteRankUserId
    {
        get; private set;
    }

    //  --------------------------------

    public bool IsSetup
    {
        get; private set;
    }
    
    /// <summary>
    /// Only the first call stores the data, registers a scout callback that records the vote panel
    /// as the scout origin, and builds the list.
    /// </summary>
    public void setup(HashAccessor voteHash, LeagueBattleCommonData.HoldState state, long matchingAt)
    {
        if (IsSetup)
        {
            return;
        }

        IsSetup = true;
        voteHash_   = voteHash;
        matchingAt_ = matchingAt;
        state_      = state;

        subMenu_.setScoutCallback(() => { Singleton<MiniRankingDataHolder>.Instance.scrouFrom = MiniRankingDataHolder.ScoutFrom.ChampVote; });

        createList();
    }


    //  --------------------------------------------------------
    private void createList()
    {
        // Without "detail" no rows are built, and votedId_ and TopVoteRankUserId keep their
        // defaults.
        if(!voteHash_.hasKey("detail"))
        {
            return;
        }

        HashAccessor    detailHash  = voteHash_["detail"];
        HashAccessor    voteHash    = voteHash_.getHashAccessor("vote");

        // Falls back to 0, meaning not yet voted, when "vote" has no target_id.
        votedId_ = voteHash.getInt("target_id", 0);


        List<HashAccessor> sortedHashList = new List<HashAccessor>();

        for (int jj = 0; jj < detailHash.Count; jj++)
        {
            sortedHashList.Add(detailHash[jj.ToString()]);
        }

        // Sorts ascending by rank, so ranks 3, 1, 2 come out as 1, 2, 3.
        sortedHashList.Sort((HashAccessor x, HashAccessor y) => { return (x.getInt("rank") - y.getInt("rank")); });
        
        GameObject obj_base = SceneResources.load<GameObject>("championLeagueVoteObject");
        for (int ii = 0; ii < sortedHashList.Count; ii++)
        {
            int userId = sortedHashList[ii].getInt("viewer_id");

            // After the sort, the first entry is the top-ranked candidate.
            if(ii == 0)
            {
                TopVoteRankUserId = userId;
            }

            GameObject    obj   = GameObject.Instantiate(obj_base) as GameObject;
            obj.name            = "ChampionLeagueVoteObject_" + ii.ToString();

            ChampionLeagueVoteObject item = obj.GetComponent<ChampionLeagueVoteObject>();
            // Every row calls vote when its button is pressed and openMenu when its background is
            // tapped.
            item.init(vote, openMenu);
            item.setupVoteData(sortedHashList[ii], votedId_, state_);

            scrollList_.AddItem(obj);
        }
        
        scrollListSlider_.setup(scrollList_);
        scrollList_.PositionItems();
        scrollList_.UpdateCamera();
        scrollListSlider_.calcSize();
    }

    /// <summary>
    /// Passes the new voted id to every row so that each row re-labels and re-colours its own
    /// button.
    /// </summary>
    private void updateList(int votedId)
    {
        for (int ii = 0; ii < scrollList_.Count; ii++)
        {
            ChampionLeagueVoteObject item = scrollList_.GetItem(ii).gameObject.GetComponent<ChampionLeagueVoteObject>();
            item.voteUpdate(votedId);
        }
    }

    /// <summary>
    /// Casting a vote is refused after matchingAt_. On a non-null result every row is refreshed.
    /// The reward window appears only on the first vote and only when the result's items are not
    /// empty, with the items wrapped under the key "0". A null result just hides the panel and
    /// keeps the previous vote.
    /// </summary>
    private void vote(int userId)
    {
        MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;

        ClockTimer timer = ServiceLocator<ClockTimer>.Instance;
        long serverUnixTime = timer.ServerSec;
        // The comparison is strict, so a vote sent exactly at matchingAt_ is still accepted.
        if(serverUnixTime > matchingAt_)
        {
            commonWindow.pushOneButtonWindow(msgTbl.getMessage("WindowMsg_640_Title"),
                                             msgTbl.getMessage("WindowMsg_640_Body"), 
                                             msgTbl.getMessage("SystemMsg_OK"), null);
            return;
        }

        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);

        ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
                                                               WebApiClient webApiClient = (WebApiClient)sender;
                                                               webApiClient.setVote(userId, delegate(object result) {
                                                                                                if(result != null)
                                                                                                {
                                                                                                    updateList(userId);
                                                                                                    panel.onDisable();

                                                                                                    if (votedId_ == 0)
                                                                                                    {
                                                                                                        HashAccessor hash = new HashAccessor((Hashtable)result);
                                                                                                        Hashtable items = hash.getHash("items");

                                                                                                        if (0 < items.Count)
                                                                                                        {
                                                                                                            Hashtable rewardHash = new Hashtable();
                                                                                                            rewardHash.Add("0", items);
                                                                                                            commonWindow.pushEventClearWindow(msgTbl.getMessage("WindowMsg_639_Title"), msgTbl.getMessage("SystemMsg_totalReward"), rewardHash, null, delegate(Hashtable arg) { }, commonWindow_ContentEventClear.eventType.championLeagueVoteReward);
                                                                                                        }
                                                                                                    }

                                                                                                    // This must come after the votedId_ == 0 check;
                                                                                                    // setting it earlier would mean the first-vote
                                                                                                    // reward never shows.
                                                                                                    votedId_ = userId;
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    panel.onDisable();
                                                                                                }
                                                                                            });
                                                           });
    }

    /// <summary>
    /// Same rule as the log panel: own rows only play the sound, and others open the sub-menu,
    /// flagged as open only in the Open state.
    /// </summary>
    private void openMenu(ChampionLeagueVoteObject item, MiniRankingListItem.UserData data)
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

        bool isOpen = (state_ == LeagueBattleCommonData.HoldState.Open);

        if (!data.IsOwnUser)
        {
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
            subMenu_.openMenu(item.gameObject, data.name_, data.userId_, data.guildId_, RankingStateMng.RankingCategory.None, isOpen, false);
        }
    }
}
