/*
 * Runs the league-battle ranking screen. On start it requests the current league's detail through
 * the RPC queue and derives the hold state from the reply. It fills a fixed pool of list items and
 * then shows one of several tab views: current ranking, defence log, reward receipt, reward web
 * page, or a chosen past league's ranking and log. Every view reuses the same pooled items through
 * createList, with a per-item setup callback. Counts, times, state_, typeLatest_/typeLog_ and the
 * isNowRanking_ flag are shared. While isNowRanking_ is false, the current-league tabs first
 * rebuild from the cached nowRankingHash_ before they draw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MiniRankingRoot : HudScenePrefab {

    /// <summary>
    /// Keys looked up in the Hashtable passed to onStart; the value under homeDelegateKey_g must be
    /// a System.Action, which toHome invokes.
    /// </summary>
    public static readonly string toBattleKey_g = "toBattle";
    public static readonly string homeDelegateKey_g = "home";
    [System.Serializable]
    class ListSliderPos{
        public Vector3 listPos_ = Vector3.zero;
        public float listSize_;
        public Vector3 sliderPos_ = Vector3.zero;
        public float sliderSize_;
        public float upperCoverSize_;
    }
    /// <summary>
    /// createRankingItems instantiates exactly this many items once, and every view reuses them.
    /// Ranking rows go into items 1..count, so item 0 stays free for the player's own row or a
    /// period message.
    /// </summary>
    private const int maxListItemCount = 39;
    /// <summary>
    /// A value of -1 means the reward logs have not been fetched yet. changeReceiveList fetches
    /// them on the first press and reuses the cached count afterwards.
    /// </summary>
    private const int receiveCount_init = -1;
    private int receiveCount_ = receiveCount_init;
    [SerializeField] Transform rootPos_;
    [SerializeField] UIScrollList scrollList_;
    [SerializeField] ScrollListSlider scrollListSlider_;
    [SerializeField] SpriteText info_;
    [SerializeField] UIButton ruleDetailBtn_;
    [SerializeField] UIButton bp_; // 1文字改行　強制表示
    [SerializeField] SpriteText bpText_;
    [SerializeField] UIButton term_;
    [SerializeField] SpriteText termText_;
    [SerializeField] UIRadioBtn rankingTab_;
    [SerializeField] UIRadioBtn replayTab_;
    [SerializeField] UIRadioBtn receiveTab_;
    [SerializeField] UIRadioBtn rewardTab_;
    [SerializeField] Transform listItemsRoot_;
    [SerializeField] SpriteText emptyListMessage_;
    /// <summary>
    /// Popup menu opened from a row tap by openMenu.
    /// </summary>
    [SerializeField] RankingMenu subMenu_;
    [SerializeField] Transform topObjectPos_;
    [SerializeField] BTButton upperListCover_;
    /// <summary>
    /// Layout used when item 0 is shown at topObjectPos_, outside the scroll list.
    /// </summary>
    [SerializeField] ListSliderPos outTopObjectList_;
    [SerializeField] ListSliderPos inTopObjectList_;
    /// <summary>
    /// Holds the past-league ranking and replay tabs. It is visible only between setOldRankingData
    /// and the next setNowRankingData.
    /// </summary>
    [SerializeField] GameObject oldDetailButtons_;
    [SerializeField] UIRadioBtn oldRank_;
    [SerializeField] UIRadioBtn oldReplay_;
    [SerializeField] UIButton coreText_;
    [SerializeField] SpriteText levelText_;
    [SerializeField] Transform readyPanelPos_;
    [SerializeField] Transform left_;
    [SerializeField] Transform top_;
    [SerializeField] Transform right_;
    [SerializeField] Transform bottom_;

    SoundPlayer soundPlayer_ = null;
    MessageTableAccessor msgTable_ = null;
    List<MiniRankingListItem> listItems_ = null;


    /// <summary>
    /// rankingCount_ and replayCount_ are the numbers of rows for whichever league is loaded,
    /// current or past. createList reads them to decide how many pooled items to fill.
    /// </summary>
    int rankingCount_ = 0;
    int replayCount_ = 0;
    /// <summary>
    /// Identifiers of the league whose replays toReplay opens. setNowRankingData points them at the
    /// current league, and setOldRankingData points them at a past one.
    /// </summary>
    int nowViewOpenId_ = 0;
    int nowViewGroupId_ = 0;
    /// <summary>
    /// True while the pooled items hold current-league data. False after a past league has been
    /// loaded.
    /// </summary>
    bool isNowRanking_ = true;


    /// <summary>
    /// Both defaults are replaced in onStart by values read from the defines table.
    /// </summary>
    int canJoinNestGradeOver = 6; // リーグバトルに参加できるコアレベル
    int canJoinCrownOver = 1200; // リーグバトル種目変更により、ロイヤルの王冠上限値は無制限になった。
    /// <summary>
    /// Set from the match "state" by setNowRankingData, or forced to NoEntry/NoOpen by the detail
    /// response handling in onStart.
    /// </summary>
    LeagueBattleCommonData.HoldState state_ = LeagueBattleCommonData.HoldState.NoEntry;
    /// <summary>
    /// typeLatest_ describes the current league and drives the help pages and core-level checks.
    /// typeLog_ describes the past league being viewed and is set only by getOldRankDetail.
    /// </summary>
    QuestSelectDataHolder.MiniRankingData.LeagueType typeLatest_ = QuestSelectDataHolder.MiniRankingData.LeagueType.Normal;
    QuestSelectDataHolder.MiniRankingData.LeagueType typeLog_ = QuestSelectDataHolder.MiniRankingData.LeagueType.Normal;
    /// <summary>
    /// Battle points per battle, read from the defines table. It is handed to every list item and
    /// to checkBattlePoint.
    /// </summary>
    int useBp_ = 0;
    /// <summary>
    /// Unix-second times passed through ClockTimer.getDateTimeByUnixTime. They hold the current
    /// league's period, but getOldRankDetail overwrites them with a past league's period until
    /// setNowRankingData runs again.
    /// </summary>
    long startTime_ = 0;
    long endTime_ = 0;

    /// <summary>
    /// The cached detail response for the current league. Reward handlers flip its "is_reward"
    /// entry so that later rebuilds keep the reward button off.
    /// </summary>
    HashAccessor nowRankingHash_ = null;
    /// <summary>
    /// Created lazily the first time the reward tab opens. It is hidden whenever another tab draws,
    /// and destroyed in onClose.
    /// </summary>
    WebViewObject webViewObj_ = null;
    System.Action toHomeCallback_ = null;
    int deckCost_ = 0;
    int nestGradeLatest_ = 0; // 直近のリーグバトルのコアレベル
    int nestGradeLog_ = 0; // 表示中のリーグバトルに参加した時点のコアレベル

    /// <summary>
    /// Created once, on the first Ready or Matching display. Later displays only refresh its
    /// period.
    /// </summary>
    MiniRankingReadyPanel readyPanel_ = null;
    /// <summary>
    /// Stays null when the detail response has no "rule" key. The rule button then does nothing.
    /// </summary>
    BattleRuleData ruleData_ = null; // ロイヤルルールの情報 

    int infoId_ = 0;
    BattleRuleDetailDialog ruleDialog_ = null;
    ChampionLeagueData championLeagueData_ = null;
    
    /// <summary>
    /// Sets localized labels, reads the thresholds, and stops after a dialog while maintenance is
    /// active. Otherwise it builds the item pool, wires the tabs and requests the league detail. It
    /// polls a flag until the callback ends, then sets up the header and the rule button and draws
    /// the ranking tab.
    /// </summary>
    protected override IEnumerator onStart( Hashtable initHash ) {
        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
        msgTable_ = Singleton<MessageTableAccessor>.Instance;
        rankingTab_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_Top");
        replayTab_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_DefenceLog");
        receiveTab_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_GetReward");
        rewardTab_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_CheckReward");
        term_.Text = msgTable_.getMessage("MiniRankingMsg_Period");
        bp_.Text = msgTable_.getMessage("MiniRankingMsg_Bp");
        oldRank_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_DetailTop");
        oldReplay_.Text = msgTable_.getMessage("MiniRankingMsg_Tab_DetailDefenceLog");
        levelText_.Text = msgTable_.getMessage("SystemMsg_Lv"); // levelの省略語
        ruleDetailBtn_.Text = msgTable_.getMessage("SystemMsg_league_regulation");

        // Shrinks the ranking tab label only for German. The footer info text is shrunk for
        // German, French and Spanish.
        var langList = new localizeTextScale.LangScale[]{
            new localizeTextScale.LangScale("de", 0.8f),
        };
        rankingTab_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(langList, rankingTab_.spriteText.transform);   
        var infoLangList = new localizeTextScale.LangScale[]{
            new localizeTextScale.LangScale("de", 0.7f),
            new localizeTextScale.LangScale("fr", 0.7f),
            new localizeTextScale.LangScale("es", 0.7f),
        };
        info_.transform.localScale = localizeTextScale.Instance.getScale(infoLangList, info_.transform);

        var definesTable = Singleton<DefinesTableAccessor>.Instance;
        useBp_ = definesTable.getValueInt("miniRankingUseBp");
        canJoinNestGradeOver = definesTable.getValueInt("miniRankingNeedCoreLevel");
        canJoinCrownOver = definesTable.getValueInt("miniRankingNeedCrown");
        // Hidden until the detail response arrives. After that, changeRankingList shows the rule
        // button only in the Open state.
        ruleDetailBtn_.gameObject.SetActive(false);
        coreText_.gameObject.SetActive(false);

        // bp 残り時間
        bp_.gameObject.SetActive(false);
        term_.gameObject.SetActive(false);

        // The header layout and the back-key action pushed here are popped in onClose, using the
        // stored id.
        HudMain.Instance.pushLayout("header");
        
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

        if (initHash.Contains(homeDelegateKey_g)) {
            toHomeCallback_ = (System.Action)initHash[homeDelegateKey_g];
        }

        // During maintenance the OK button goes back through toBack, and the coroutine ends before
        // any request, header setup or list creation.
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
            // ---ローカライズ---
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTable_.getMessage("SystemMsg_OK"), null, (hash0) => {
                this.toBack();
            });
            yield break;
        }

        // Clears held detail from an earlier visit. It is filled again only if the new response
        // carries a "detail" key.
        Singleton<MiniRankingDataHolder>.clear();

        // 通信中パネル
        var panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);

        // The items must exist before the request, because the response handler fills them through
        // setNowRankingData.
        createRankingItems();
        setDelegateBtns();
        listItemsRoot_.gameObject.SetActive(true);

        oldDetailButtons_.SetActive(false);
        bool isEndDetail = false;

        // Every branch of the response handler sets isEndDetail, which releases the wait loop
        // below.
        ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
            WebApiClient webapi = (WebApiClient)sender;
            webapi.getMiniRankingDetail(result => {
                HashAccessor hash = null;
                if (result != null) {
                    hash = new HashAccessor((Hashtable)result);
                    nowRankingHash_ = hash;
                }
                // A missing response or a negative result code means the player has no entry. The
                // champion-league data still uses the match round and join flag when the match is
                // present, and defaults to zeros otherwise.
                if (result == null || hash.getInt("result") < 0) {

                    state_ = LeagueBattleCommonData.HoldState.NoEntry;

                    isEndDetail = true;
                    
                    if( hash != null && hash.hasKey( "match" ) ){
                        championLeagueData_ = new ChampionLeagueData(hash["match"].getInt("round"),hash.getInt("join"));
                    } else {
                        championLeagueData_ = new ChampionLeagueData(0,0);
                    }

                    clearDeckMonsters(); // リーグ編成を削除
                    return;

                } else if (!hash.hasKey("match")){
                    state_ = LeagueBattleCommonData.HoldState.NoOpen;

                    isEndDetail = true;
                    championLeagueData_ = new ChampionLeagueData(0,0);
                    clearDeckMonsters(); // リーグ編成を削除
                    return;
                }
                
                
                // Stored on the user data so that setNowRankingData and receiveNowRankingReward
                // can read the current league's identifiers.
                UserDataHolder.Own.MiniRankingGroupId = hash.getInt("group_id");
                UserDataHolder.Own.MiniRankingOpenId = hash.getInt("open_id");

                deckCost_ = hash.getInt("deck_cost");
                nestGradeLatest_ = hash.getInt("nest_grade");

                // 要素移動
                setNowRankingData(nowRankingHash_);

                // A player who is out of the champion league is shown as not entered, even if the
                // match state says otherwise.
                championLeagueData_ = new ChampionLeagueData(hash["match"].getInt("round"),hash.getInt("join"));
                if( championLeagueData_.IsNonSurviveInChampionsLeague() ){
                    state_ = LeagueBattleCommonData.HoldState.NoEntry;
                }
                
                if( hash.hasKey("detail") ){
                    Singleton<MiniRankingDataHolder>.Instance.Init(hash["detail"]);
                }

                // 開催中以外は、リーグ編成を登録しない
                if (state_ != LeagueBattleCommonData.HoldState.Open) {
                    clearDeckMonsters(); // リーグ編成を削除
                }

                // Rule data is loaded only when present. The rule button handler returns early
                // while ruleData_ is null.
                if (hash.hasKey("rule")) {
                    ruleData_ = new BattleRuleData();
                    ruleData_.loadRuleFromHash(hash.getHash("rule"));
                }

                infoId_ = hash.getInt("info_id", 0);

                isEndDetail = true;
            });
        });
        
        // Waits one frame at a time until the response handler has finished.
        while (!isEndDetail) {
            yield return null;
        }
        // The help page chosen by getHtmlIdInTopHelp depends on typeLatest_ and
        // championLeagueData_, so the header is built only after the response.
        HudMain.Instance.Generic.setupHeader(msgTable_.getMessage("HeaderMsg_090"), this.toBack, this.toHome, () => {
            HudMain.Instance.Generic.openHelpWindow(getHtmlIdInTopHelp());
        });

        // createList reactivates this root while it moves items, and hides it again afterwards.
        listItemsRoot_.gameObject.SetActive(false);


        
        panel.onDisable();

        // The button is activated here, but changeRankingList immediately hides it again unless
        // the state is Open and the rules are not empty.
        ruleDialog_ = new BattleRuleDetailDialog();
        ruleDetailBtn_.gameObject.SetActive(true);
        HudUtil.setButtonDelegate(ruleDetailBtn_, "nt_sys_000", () => {
            if (ruleData_ == null) {
                return;
            }
            // ロイヤルルールの情報
            ruleDialog_.create(ruleData_, deckCost_);
        }, false);

        changeRankingList();
    }

    /// <summary>
    /// Passed to the ready panel so it can restore this screen's header.
    /// </summary>
    public void setHeader() {
        HudMain.Instance.Generic.setupHeader(msgTable_.getMessage("HeaderMsg_090"), this.toBack, this.toHome, () => {
            HudMain.Instance.Generic.openHelpWindow(getHtmlIdInTopHelp());
        });
    }

    /// <summary>
    /// Normal leagues use Html_Guide82 while a champion league is held, and Html_Guide52 otherwise.
    /// CoreSymbolAndCost uses Html_Guide71, and any other type falls back to Html_Guide52.
    /// </summary>
    string getHtmlIdInTopHelp() {
        string htmlId;
        switch (typeLatest_) {
        case QuestSelectDataHolder.MiniRankingData.LeagueType.Normal:
            if( championLeagueData_!=null && championLeagueData_.IsHeld() ){
                htmlId = "Html_Guide82";
            } else {
                htmlId = "Html_Guide52";
            }
            break;
        case QuestSelectDataHolder.MiniRankingData.LeagueType.CoreSymbolAndCost:
            htmlId = "Html_Guide71";
            break;
        default:
            htmlId = "Html_Guide52";
            break;
        }
        return htmlId;
    }

    /// <summary>
    /// Instantiates the pool from one prefab. Each item gets this screen's handlers for battle,
    /// deck edit, rewards, replay, past-league selection and the row menu, and starts under
    /// listItemsRoot_.
    /// </summary>
    void createRankingItems() {
        listItems_ = new List<MiniRankingListItem>();
        
        var miniRankingPrefab = SceneResources.load<GameObject>("miniRankingObject");
        for (int i=0; i < maxListItemCount; ++i) {
            var itemGameObj = Instantiate(miniRankingPrefab) as GameObject;
            itemGameObj.name = "MiniRankingListItem_" + i;
            var rankingItem = itemGameObj.GetComponent<MiniRankingListItem>();
            
            rankingItem.init(
                             this.useBp_,
                             this.toBattle, 
                             this.toDeckEdit,
                             this.receiveNowRankingReward,
                             this.toReplay,
                             this.receiveReward,
                             this.setOldRankingData,
                             this.openMenu);
            listItems_.Add(rankingItem);
            itemGameObj.transform.parent = listItemsRoot_;
        }
    }
    
    /// <summary>
    /// Radio buttons report both selection and deselection. Each handler acts only when its button
    /// becomes selected, so one switch runs one view change.
    /// </summary>
    void setDelegateBtns() {
        rankingTab_.SetValueChangedDelegate((obj) => {
            if (rankingTab_.Value) {
                this.soundPlayer_.sePlay("nt_sys_000");
                this.changeRankingList();
            }
        });
        replayTab_.SetValueChangedDelegate((obj) => {
            if (replayTab_.Value) {
                this.soundPlayer_.sePlay("nt_sys_000");
                this.changeReplayList();
            }
        });
        receiveTab_.SetValueChangedDelegate((obj) => {
            if (receiveTab_.Value) {
                this.soundPlayer_.sePlay("nt_sys_000");
                this.changeReceiveList();
            }
        });
        rewardTab_.SetValueChangedDelegate((obj) => {
            if (rewardTab_.Value) {
                this.soundPlayer_.sePlay("nt_sys_000");
                this.changeRewardList();
            }
        });
        oldRank_.SetValueChangedDelegate((obj) => {
            if (oldRank_.Value) {
                this.soundPlayer_.sePlay("nt_sys_000");
                this.changeOldRankingList();
            }
        });
        oldReplay_.SetValueChangedDelegate((obj) => {
            if (oldReplay_.Value) {
                this.soundPlayer_.sePlay("nt_sys_000");
                this.changeOldReplayList();
            }
        });
    }
    
    /// <summary>
    /// Rebuilds the visible list from the pool. It first returns the items the scroll list held,
    /// plus the one parked at topObjectPos_ if present, to listItemsRoot_. It then applies the
    /// chosen layout and runs setupListItem on items 0..nextCount-1. With topObjOutOfList, item 0
    /// goes to topObjectPos_ and the rest go into the scroll list.
    /// </summary>
    void createList( bool topObjOutOfList, int nextCount, string emptyText, System.Action<int, MiniRankingListItem> setupListItem) {
        // リスト初期化
        var itemCount = scrollList_.Count;
        // Item 0 parked above the list is not counted by the scroll list, so it is added here to
        // be moved back as well.
        if (topObjectPos_.childCount > 0) {
            ++itemCount;
        }
        listItemsRoot_.gameObject.SetActive(true);
        // ClearList is called with false, and the loop below moves the pooled items back under
        // listItemsRoot_ so they can be reused.
        scrollList_.ClearList(false);
        
        // アイテムを全部リスト外に移動する
        
        for (int i=0; i < itemCount; ++i) {
            listItems_[i].gameObject.SetActive(true);
            listItems_[i].transform.parent = listItemsRoot_;
        }
        
        // ajust list size
        ListSliderPos p;
        int top1Num = 0;
        // With the own row outside the list, rows occupy items 1..count. Example: rankingCount_ 10
        // gives nextCount 11, with item 0 at the top and items 1..10 in the scroll list.
        if (topObjOutOfList) {
            p = outTopObjectList_;
            ++nextCount; // 自分分のアカウント消す
            top1Num = 1;
        } else {
            p = inTopObjectList_;
        }
        scrollList_.transform.localPosition = p.listPos_;
        scrollList_.viewableArea = new Vector2(scrollList_.viewableArea.x, p.listSize_);
        scrollListSlider_.transform.localPosition = p.sliderPos_;
        
        scrollListSlider_.bg_.SetSize(p.sliderSize_, scrollListSlider_.bg_.height);
        scrollListSlider_.setup(scrollList_);
        
        upperListCover_.SetSize(upperListCover_.width, p.upperCoverSize_);

        // A null callback, as used by the reward web view, leaves the list empty.
        if (setupListItem != null) {
            for (int i=0; i < nextCount; ++i) {
                setupListItem(i, listItems_[i]);
                if (topObjOutOfList && i == 0) {
                    listItems_[i].gameObject.transform.parent = topObjectPos_;
                    listItems_[i].gameObject.transform.localPosition = Vector3.zero;
                } else {
                    scrollList_.AddItem(listItems_[i].gameObject);
                }
            }
        }


        // Pooled items that were not added stay under this hidden root, so they are not drawn.
        listItemsRoot_.gameObject.SetActive(false);
        // The empty message appears only when no rows exist beyond the parked own row. Example:
        // topObjOutOfList with a count of 0 gives nextCount 1, which is not greater than top1Num
        // 1, so emptyText is shown.
        if (nextCount > top1Num) {
            emptyListMessage_.Text = "";
        } else {
            emptyListMessage_.Text = emptyText;
            
        }
        // Items are positioned and the slider is resized only after all AddItem calls, so they
        // match the final item count.
        scrollList_.PositionItems();
        scrollList_.UpdateCamera();
        scrollListSlider_.calcSize();
        
        // Item 0 sits outside the scroll list here, so its clipping is removed and it is shown
        // with an updated collider and camera.
        if (topObjOutOfList) {
            var first = listItems_[0].GetComponent<UIListItemContainer>();
            first.Unclip();
            first.Hide(false);
            first.UpdateCollider();
            first.UpdateCamera();
        }
    }
    void listItemSetRanking(int index, MiniRankingListItem item) {
        item.showRanking();
    }
    void listItemSetReplay(int index, MiniRankingListItem item) {
        item.showReplay();
    }
    void listItemSetReceive(int index, MiniRankingListItem item) {
        item.showReceive();
    }
    /// <summary>
    /// For a past league, row 0 shows the league period instead of the player's own data. The
    /// message key depends on whether that league was a core-symbol league. startTime_ and endTime_
    /// come from getOldRankDetail.
    /// </summary>
    void listItemSetOldRanking(int index, MiniRankingListItem item) {
        if (index == 0) {
            // 自分はセットせず、過去のリーグバトルに参加しなかった時のメッセージ
            var formatter = Singleton<TimeFormatter>.Instance;
            if( !isLogLeagueBattleByCore() ){
                item.setupEmpty(
                    StringUtil.format(msgTable_.getMessage("MiniRankingMsg_DetailTop"),
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(startTime_)),
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(endTime_))));
            } else {
                item.setupEmpty(
                    StringUtil.format(msgTable_.getMessage("MiniRankingMsg_DetailTopByCore"),
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(startTime_)),
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(endTime_))));
            }
        } else {
            item.showRanking();
        }
    }
    /// <summary>
    /// Same as the past ranking row 0, but uses the defence-log message keys. Rows after index 0
    /// show replay data, which getOldRankDetail placed in items 1..replayCount_.
    /// </summary>
    void listItemSetOldReplay(int index, MiniRankingListItem item) {
        if (index == 0) {
            // 自分はセットせず、過去のリーグバトルに参加しなかったときのメッセージ
            var formatter = Singleton<TimeFormatter>.Instance;
            if ( !isLogLeagueBattleByCore() ){
                item.setupEmpty(
                    StringUtil.format(msgTable_.getMessage("MiniRankingMsg_DetailDefenceLog"), 
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(startTime_)),
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(endTime_))));
            } else {
                item.setupEmpty(
                    StringUtil.format(msgTable_.getMessage("MiniRankingMsg_DetailDefenceLogByCore"), 
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(startTime_)),
                                      formatter.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(endTime_))));
            }
        } else {
            item.showReplay();
        }
    }
    /// <summary>
    /// FirstSetup runs only when the panel is first created, so the rule, cost, info id and
    /// champion data it receives are the values current at that time. The period is refreshed on
    /// every call. The two callbacks let the panel hide and show rootPos_.
    /// </summary>
    void createReadyPanel(MiniRankingReadyPanel.ViewMode mode) {
        readyPanelPos_.gameObject.SetActive(true);
        if (readyPanel_ == null) {
            var readyPanelPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "miniRankingReadyPanel");
            var readyPanelObj = Instantiate(readyPanelPrefab) as GameObject;
            readyPanelObj.transform.parent = readyPanelPos_;
            readyPanelObj.transform.localPosition = Vector3.zero;
            readyPanel_ = readyPanelObj.GetComponent<MiniRankingReadyPanel>();

            readyPanel_.FirstSetup(
                () => { rootPos_.gameObject.SetActive(false); },
                () => { rootPos_.gameObject.SetActive(true); },
                typeLatest_,
                mode,
                setHeader,
                ruleData_,
                deckCost_,
                infoId_,
                championLeagueData_
            );
        }
        readyPanel_.SetupPerPushedTab( startTime_, endTime_ );
    }

    void displayOnlyReadyPanel() {
        coreText_.gameObject.SetActive(false);
        info_.Text = "";
    }
    
    /// <summary>
    /// Draws the current league's ranking. If a past league is loaded, it rebuilds from the cached
    /// response first. The state chooses the footer text, the empty-list text, whether the own row
    /// sits above the list, and whether the ready panel appears. Every state not listed, Open and
    /// End among them, puts the own row on top and shows the period.
    /// </summary>
    void changeRankingList() {
        if (!isNowRanking_) {
            setNowRankingData(nowRankingHash_);
        }
        
        setVisibilityWebView(false);
        
        string info;
        string emptyText;
        bool topObjOutOfList;
        switch (state_) {
        case LeagueBattleCommonData.HoldState.NoEntry:
            info = "";
            topObjOutOfList = false;
            
            // A champion-league message replaces the crown-threshold message while a champion
            // league is held.
            if( !championLeagueData_.IsHeld() ){
                emptyText = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_EmptyJoin"), StringUtil.ToSeparatorString(canJoinCrownOver));
            } else {
                emptyText = msgTable_.getMessage("MiniRankingMsg_EmptyJoin_ChampionLeague");
            }

            coreText_.gameObject.SetActive(false);
            
            setInfoText(info, startTime_, endTime_);
            break;
        case LeagueBattleCommonData.HoldState.NoOpen:
            info = "";
            topObjOutOfList = false;
            
            if (championLeagueData_!=null && championLeagueData_.IsHeld()) {
                emptyText = msgTable_.getMessage("MiniRankingMsg_EmptyJoin_ChampionLeague");
                setInfoText(info, 0, 0);
            } else {
                emptyText = msgTable_.getMessage("MiniRankingMsg_EmptyRanking");
                setInfoText(info, startTime_, endTime_);
            }
            coreText_.gameObject.SetActive(false);

            break;
        case LeagueBattleCommonData.HoldState.Ready:
            info = "";
            topObjOutOfList = false;

            // コアレベルが規定値より小さい場合には、編成できないかも。
            int nestGradeOld = UserDataHolder.Own.HomeMap.NestGrade;
            // In a core-symbol league, a home nest grade below the threshold shows a message
            // instead of the ready panel. Example: with a threshold of 6 and a grade of 5, the
            // message is formatted with 6 and the crown threshold.
            if( isLatestLeagueBattleByCore() &&
                nestGradeOld<canJoinNestGradeOver ){
                emptyText = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_ReadyCanNotMakeMap"),canJoinNestGradeOver, StringUtil.ToSeparatorString(canJoinCrownOver));
            }else{
                emptyText = ""; //読み込みパネルで空文。
                createReadyPanel(MiniRankingReadyPanel.ViewMode.Ready);
            }
            displayOnlyReadyPanel();
            // Zero times hide the battle-point and period labels in setInfoText.
            setInfoText(info, 0L, 0L);
            break;
        case LeagueBattleCommonData.HoldState.Matching:
            info = "";
            topObjOutOfList = false;

            // コアレベルが規定値より小さい場合には、参加できないかも。。
            int nestGradeNow = UserDataHolder.Own.HomeMap.NestGrade;
            if( isLatestLeagueBattleByCore() &&
                nestGradeNow<canJoinNestGradeOver ){
                emptyText = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_MachingCanNotJoin"),
                                              canJoinNestGradeOver, StringUtil.ToSeparatorString(canJoinCrownOver));
            }else{
                emptyText = ""; //読み込みパネルで空文。
                createReadyPanel(MiniRankingReadyPanel.ViewMode.Matching);
            }
            displayOnlyReadyPanel();
            setInfoText(info, 0L, 0L);
            break;
        default:
            // A positive deck cost switches the footer to the cost-limited text formatted with
            // that cost.
            if (deckCost_ > 0) {
                info = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_LimitedCostDeck"), deckCost_);
            } else {
                info = msgTable_.getMessage("MiniRankingMsg_FooterNormal");
            }
            if( isLatestLeagueBattleByCore() ){
                coreText_.Text = nestGradeLatest_.ToString();
                coreText_.gameObject.SetActive(true);
            }else{
                coreText_.gameObject.SetActive(false);
            }
            
            emptyText = "";
            topObjOutOfList = true;
            setInfoText(info, startTime_, endTime_);
            break;
        }
        
        createList(topObjOutOfList, rankingCount_, emptyText, listItemSetRanking);

        // The rule button shows only in the Open state, and only when rule data exists and is not
        // empty.
        bool isOpenState = state_ == LeagueBattleCommonData.HoldState.Open;
        bool existsRule = ruleData_ != null && !ruleData_.isEmptyRule();
        ruleDetailBtn_.gameObject.SetActive(isOpenState && existsRule);
    }


    // 当該リーグバトルがコアシンボルごとか判断できる状態だったら真。
    bool doesViewCoreSymbolInReplayList(){
        // True only for a core-symbol current league whose state is Open, ResultTotaling or End.
        // Every other state, or a non-core league, gives false.
        bool isCoreSymbol;
        
        if( !isLatestLeagueBattleByCore() ){
            isCoreSymbol = false;
        } else {
        switch (state_) {
        case LeagueBattleCommonData.HoldState.NoEntry:
        case LeagueBattleCommonData.HoldState.NoOpen:
        case LeagueBattleCommonData.HoldState.Ready:
        case LeagueBattleCommonData.HoldState.Matching:
        case LeagueBattleCommonData.HoldState.LoginWindow:
            isCoreSymbol = false;
            break;
        case LeagueBattleCommonData.HoldState.Open:
        case LeagueBattleCommonData.HoldState.ResultTotaling:
        case LeagueBattleCommonData.HoldState.End:
                isCoreSymbol = true;
            break;
        default:
                isCoreSymbol = false;
            break;            
        }
        }
        return isCoreSymbol;
    }

        /// <summary>
        /// Draws the current league's defence log. The core level is shown only when
        /// doesViewCoreSymbolInReplayList allows it. Replays fill items 0..replayCount_-1, with no
        /// own row on top.
        /// </summary>
        void changeReplayList() {
        if (!isNowRanking_) {
            setNowRankingData(nowRankingHash_);
        }


        if (doesViewCoreSymbolInReplayList()) {
            coreText_.Text = nestGradeLatest_.ToString();
            coreText_.gameObject.SetActive(true);
        } else {
            coreText_.gameObject.SetActive(false);
        }
        
        setVisibilityWebView(false);
        readyPanelPos_.gameObject.SetActive(false);
        createList(false, replayCount_, msgTable_.getMessage("MiniRankingMsg_EmptyDefenceLog"), listItemSetReplay);
        setInfoText(msgTable_.getMessage("MiniRankingMsg_FooterDefenceLog"));
        ruleDetailBtn_.gameObject.SetActive(false); // ナビゲーションにルール詳細ボタンがあると忙しない感じがして邪魔なので消す
    }

    /// <summary>
    /// Fetches the reward logs once, sorts them newest first by start_at and fills the pooled items
    /// through setupReceiveData. It then re-enables the containers hidden by changeReceiveList and
    /// draws the receive list. On a null response or a missing "log_list", receiveCount_ keeps its
    /// value, so the next press of the tab requests again.
    /// </summary>
    IEnumerator getOldRankingData() {
        bool isEndLogs = false;
        var panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);

        ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
            WebApiClient webapi = (WebApiClient)sender;
            webapi.getMiniRankingLogs(result => {
                if (result == null) {
                    isEndLogs = true;
                    return;
                }
                var hash = new HashAccessor((Hashtable)result);
                if (!hash.hasKey("log_list")) {
                    isEndLogs = true;
                    return;
                }
                var logListHash = hash["log_list"];
                receiveCount_ = logListHash.Count;
                var receiveHashList = new List<HashAccessor>();
                for (int i=0; i < receiveCount_; ++i) {
                    // The log list is keyed by the strings "0", "1", … in order.
                    receiveHashList.Add(logListHash[i.ToString()]);
                }
                // Descending order: with start_at values of 100 and 200, the entry at 200 comes
                // first.
                receiveHashList.Sort((x, y) => {
                    return (int)(y.getLong("start_at") - x.getLong("start_at"));
                });
                for (int i=0; i < receiveCount_; ++i) {
                    listItems_[i].setupReceiveData(receiveHashList[i]);
                }
                isEndLogs = true;
            });
        });
        
        while(!isEndLogs) {
            yield return null;
        }
        
        topObjectPos_.gameObject.SetActive(true);
        scrollList_.gameObject.SetActive(true);
        setupReceiveList();
        panel.onDisable();
    }
    /// <summary>
    /// Draws the reward-receipt list from the cached count, after restoring current-league data if
    /// a past league was loaded. A count of -1 adds no items and shows the empty message.
    /// </summary>
    void setupReceiveList() {
        if (!isNowRanking_) {
            setNowRankingData(nowRankingHash_);
        }
        coreText_.gameObject.SetActive(false);
        
        setVisibilityWebView(false);
        readyPanelPos_.gameObject.SetActive(false);
        createList(false, receiveCount_, msgTable_.getMessage("MiniRankingMsg_EmptyGetReward"), listItemSetReceive);
        setInfoText(msgTable_.getMessage("MiniRankingMsg_FooterGetReward"));
        ruleDetailBtn_.gameObject.SetActive(false); // ナビゲーションにルール詳細ボタンがあると忙しない感じがして邪魔なので消す
    }
    /// <summary>
    /// The first press hides the list areas and starts the fetch coroutine. Later presses reuse the
    /// items already filled.
    /// </summary>
    void changeReceiveList() {
        if (receiveCount_ < 0) {
            setVisibilityWebView(false);
            readyPanelPos_.gameObject.SetActive(false);
            topObjectPos_.gameObject.SetActive(false);
            scrollList_.gameObject.SetActive(false);
            ruleDetailBtn_.gameObject.SetActive(false); // ナビゲーションにルール詳細ボタンがあると忙しない感じがして邪魔なので消す
            StartCoroutine(getOldRankingData());
        } else {
            setupReceiveList();
        }
    }
    
    /// <summary>
    /// Draws a past league's ranking with row 0 above the list as a period message. The core level
    /// shown is the one recorded for that league.
    /// </summary>
    void changeOldRankingList() {
        if (isLogLeagueBattleByCore()) {
            coreText_.Text = nestGradeLog_.ToString();
            coreText_.gameObject.SetActive(true);
        } else {
            coreText_.gameObject.SetActive(false);
        }

        setVisibilityWebView(false);
        readyPanelPos_.gameObject.SetActive(false);
        createList(true, rankingCount_, "", listItemSetOldRanking);
        setInfoText(msgTable_.getMessage("MiniRankingMsg_FooterDetailTop"));
        ruleDetailBtn_.gameObject.SetActive(false); // ナビゲーションにルール詳細ボタンがあると忙しない感じがして邪魔なので消す
    }
    
    /// <summary>
    /// Uses the own-row-on-top layout, so replayCount_ + 1 items are used. Row 0 holds the period
    /// message and rows 1..replayCount_ hold the replays.
    /// </summary>
    void changeOldReplayList() {
        if (isLogLeagueBattleByCore()) {
            coreText_.Text = nestGradeLog_.ToString();
            coreText_.gameObject.SetActive(true);
        } else {
            coreText_.gameObject.SetActive(false);
        }

        setVisibilityWebView(false);
        readyPanelPos_.gameObject.SetActive(false);
        createList(true, replayCount_, msgTable_.getMessage("MiniRankingMsg_EmptyDetailDefenceLog"), listItemSetOldReplay);
        setInfoText(msgTable_.getMessage("MiniRankingMsg_FooterDetailDefenceLog"));
        ruleDetailBtn_.gameObject.SetActive(false); // ナビゲーションにルール詳細ボタンがあると忙しない感じがして邪魔なので消す
    }
    
    /// <summary>
    /// Shows the reward details page in a web view over the area bounded by the four anchors.
    /// Normal leagues use Html_Guide53 and CoreSymbolAndCost uses Html_Guide70. The page is chosen
    /// from typeLatest_ when the view is first created. The final call empties the list.
    /// </summary>
    void changeRewardList() {
        readyPanelPos_.gameObject.SetActive(false);
        coreText_.gameObject.SetActive(false);
        oldDetailButtons_.SetActive(false);
        ruleDetailBtn_.gameObject.SetActive(false); // ナビゲーションにルール詳細ボタンがあると忙しない感じがして邪魔なので消す
        setInfoText("");
        if (webViewObj_ == null) {
            webViewObj_ = new GameObject().AddComponent<WebViewObject>();
            string htmlId = "";
            switch (typeLatest_) {
            case QuestSelectDataHolder.MiniRankingData.LeagueType.Normal:
                htmlId = "Html_Guide53";
                break;
            case QuestSelectDataHolder.MiniRankingData.LeagueType.CoreSymbolAndCost:
                htmlId = "Html_Guide70";
                break;
            default:
                htmlId = "Html_Guide53";
                break;
            }
            HudUtil.initWebView(webViewObj_,
                                new[] {top_, bottom_, right_, left_},
                                htmlId);
        }
        setVisibilityWebView(true);
        createList(false, 0, "", null);
    }

    /// <summary>
    /// Both times must be positive to show the battle-point and period labels. Example: startTime 0
    /// hides both, whatever endTime is. Info text that does not already begin with "RGBA" gets a
    /// black color tag prefixed.
    /// </summary>
    void setInfoText(string info, long startTime = 0, long endTime = 0) {
        if (startTime <= 0 || endTime <= 0) {
            bp_.gameObject.SetActive(false);
            term_.gameObject.SetActive(false);
        } else {
            bp_.gameObject.SetActive(true);
            term_.gameObject.SetActive(true);
            var bp = UserDataHolder.Own.Status.BattlePoint;
            // Shown as current value over capacity, for example 3/5.
            bpText_.Text =  bp.Value + @"/" + bp.Capacity;

            var formatter = Singleton<TimeFormatter>.Instance;
            termText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_RankingTermInfo"),
                                             formatter.formatDateTime_YMDHM_slash(
                                                              ClockTimer.getDateTimeByUnixTime(startTime)),
                                             formatter.formatDateTime_YMDHM_slash(
                                                              ClockTimer.getDateTimeByUnixTime(endTime))
                                             );
        }
        
        if (!info.StartsWith("RGBA")) {
            info = StringUtil.getColorTag(ColorTmp.Black_) + info;
        }
        info_.Text = info;
    }
    
    /// <summary>
    /// Empties the scroll list and moves every pooled item back under listItemsRoot_, which is left
    /// active.
    /// </summary>
    void clearList() {
        scrollList_.ClearList(false);
        listItemsRoot_.gameObject.SetActive(true);
        for (int i=0; i < listItems_.Count; ++i) {
            listItems_[i].transform.parent = listItemsRoot_;
        }
    }
    
    /// <summary>
    /// Ignored unless this is the foremost scene and is not being deleted. While a past league is
    /// loaded, back returns to the reward-receipt view, which restores the current data. Otherwise
    /// it closes the scene.
    /// </summary>
    void toBack() {
            if (!IsFowardScene || isDeleting) {
                return;
            }
            if (!isNowRanking_) {
                changeReceiveList();
            } else {
                onDelete(null);
            }
    }
    /// <summary>
    /// Does nothing when no home callback was passed in through the init hash.
    /// </summary>
    void toHome() {
        if (!IsFowardScene || isDeleting) {
            return;
        }
        
        if (toHomeCallback_ != null) {
            toHomeCallback_();
        }
    }
    
    /// <summary>
    /// While the current league is Open, any row opens the menu, the player's own row included,
    /// with the battle option taken from the row data. Otherwise only other players' rows open it,
    /// with both flags false.
    /// </summary>
    void openMenu(MiniRankingListItem item, MiniRankingListItem.UserData data) {
        if (isNowRanking_ && state_ == LeagueBattleCommonData.HoldState.Open) {
            ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
            //vs時　自分もメニューが開く
            subMenu_.openMenu(item.gameObject,
                              data.name_,
                              data.userId_,
                              data.guildId_,
                              RankingStateMng.RankingCategory.None,
                              true,
                              data.hasBattle_);
        } else if (!data.IsOwnUser) {
            ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
            subMenu_.openMenu(item.gameObject,
                              data.name_,
                              data.userId_,
                              data.guildId_,
                              RankingStateMng.RankingCategory.None,
                              false,
                              false);
        }
    }
    
    /// <summary>
    /// Battles are refused during maintenance, or when the server time is past endTime_, in which
    /// case the dialog leads home. Otherwise it runs the inbox, deck and battle-point checks in
    /// that nested order. Each check continues to the next only through its callback. It then loads
    /// the assistant list and the target player's map in battle mode.
    /// </summary>
    void toBattle(int targetId) {
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
            // ローカライズ
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTable_.getMessage("SystemMsg_OK"), null, (hash0) => {
                this.toBack();
            });
            return;
        }
        if (ServiceLocator<ClockTimer>.Instance.ServerSec > endTime_) {
            // ---ローカライズ---
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_574_Title"),
                                             msgTable_.getMessage("WindowMsg_574_Body"),
                                             msgTable_.getMessage("SystemMsg_OK"),
                                             null,
                hash => {
                this.toHome();
            });
            return;
        }
        System.Action<System.Action> deckCheckCall = QuestSelectSafeChecker.checkCanUseMiniRankingDeck;

        QuestSelectSafeChecker.checkInboxBattle(delegate {
            deckCheckCall(delegate {
                            QuestSelectSafeChecker.checkBattlePoint(useBp_, delegate {
                            

                            ServiceLocator<AssistantListManager>.Instance.loadAssistantList(PoliticMap.MapMode.MiniRankingPvpBattle, () => {
                                PoliticQuestSettings politicQuestSettings_ = Singleton<PoliticQuestSettings>.Instance;
                                // The quest settings are cleared before the rule data is set, so
                                // only this battle's rules stay attached.
                                politicQuestSettings_.clear(); //クリアすることでクエスト進行用データを削除
                                
                                politicQuestSettings_.RuleData = ruleData_;

                                var politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
                                politicMapLoader.loadFromPlayer(targetId.ToString(), () => {
                                    // プレイヤー情報から読込
                                    HudMain.Instance.Generic.goHome();
                                },
                                                                null,
                                                                PoliticMap.MapMode.MiniRankingPvpBattle,
                                                                false);
                            }, AssistantListManager.LockType.Show);
                        });
                    });
            });
    }
    /// <summary>
    /// Opens the deck editor only in the Open state, with the same maintenance and end-time checks
    /// as toBattle. The deck type, league type, cost limit and rules are passed in the init hash.
    /// The loading panel closes in the start callback, and the editor returns home when it reports
    /// close as true.
    /// </summary>
    void toDeckEdit() {
        if(state_!=LeagueBattleCommonData.HoldState.Open){
            return;
        }
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
            // ローカライズ
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTable_.getMessage("SystemMsg_OK"), null, (hash0) => {
                this.toBack();
            });
            return;
        }
        if (ServiceLocator<ClockTimer>.Instance.ServerSec > endTime_) {
            // ---ローカライズ---
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_574_Title"),
                                             msgTable_.getMessage("WindowMsg_574_Body"),
                                             msgTable_.getMessage("SystemMsg_OK"),
                                             null,
                hash => {
                this.toHome();
            });
            return;
        }
        var hashParam = new Hashtable();
        hashParam.Add(SummonMonsterDeckEdit.deckTypeKey_g, SummonMonsterDeckEdit.DeckType.MiniRanking);
        hashParam.Add(SummonMonsterDeckEdit.ruleType_g, typeLatest_);
        hashParam.Add(SummonMonsterDeckEdit.costKey_g, deckCost_);
        hashParam.Add(SummonMonsterDeckEdit.ruleDataKey_g, ruleData_);

        var prefabObj = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDeckEdit");
        var panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefabObj, hashParam, (_) => {
            // コールバック最初
            panel.onDisable();
        },(hashTable) => {
            // 終了時コールバック
                        if (hashTable != null && (bool)hashTable["close"]) {
                            // ボタンから入ったらホームへ。
                            toHome();
                        }
                    });
    }
    /// <summary>
    /// Builds the replay id from the opponent, the league currently viewed
    /// (nowViewOpenId_/nowViewGroupId_) and whether the player attacked. Replays from a past league
    /// therefore point at that league.
    /// </summary>
    void toReplay(int enemyId, bool isOwnAtk) {
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
            //ローカライズ
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTable_.getMessage("SystemMsg_OK"), null, (hash0) => {
                this.toBack();
            });
            return;
        }
        var politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
        Singleton<PoliticQuestSettings>.Instance.clear();
        politicMapLoader.loadFromReplayMap(PoliticPvpBattleReplayId.makeForMiniRankingBattle(
                                                                                             enemyId,
                                                                                             nowViewOpenId_,
                                                                                             nowViewGroupId_,
                                                                                             isOwnAtk),
                                           () => { HudMain.Instance.Generic.goHome(); });
    }
    /// <summary>
    /// Claims the current league's reward. On success it turns off the own row's reward button and
    /// clears "is_reward" in the cache, so a later rebuild through setNowRankingData does not show
    /// the button again.
    /// </summary>
    void receiveNowRankingReward() {
        receiveReward(UserDataHolder.Own.MiniRankingOpenId,
                      UserDataHolder.Own.MiniRankingGroupId,
                      () => {
                        listItems_[0].setRankingOwnReward(false);
                        listItems_[0].ReceiveObj.setButton(false);
                        nowRankingHash_.Hashtable["is_reward"] = false;
                    });
    }
    
    /// <summary>
    /// Used by reward-list rows. After a successful claim it disables that row's button. It also
    /// updates item 0 and the cache when the claimed league is the current one.
    /// </summary>
    void receiveReward(int openId, int groupId, MiniRankingObject_Receive receiveItem) {
        receiveReward(openId, groupId, () => {
            receiveItem.setButton(false);
            if (openId == UserDataHolder.Own.MiniRankingOpenId && groupId == UserDataHolder.Own.MiniRankingGroupId) {
                listItems_[0].setRankingOwnReward(false);
                nowRankingHash_.Hashtable["is_reward"] = false;
            }
        });
    }
    /// <summary>
    /// Common claim path. The maintenance dialog stops it early. The loading panel closes on any
    /// response. A null response or a nonzero result code skips the callback and the reward scene.
    /// Otherwise the callback runs first, then the received-reward scene opens with "reward_list"
    /// under "items".
    /// </summary>
    void receiveReward(int openId, int groupId, System.Action callback) {
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
            // ローカライズ
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTable_.getMessage("SystemMsg_OK"), null, (hash0) => {
                this.toBack();
            });
            return;
        }
        var panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);
        ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
            WebApiClient webapi = (WebApiClient)sender;
            webapi.getMiniRankingReward(openId, groupId, result => {
                panel.onDisable();
                if (result == null) {
                    return;
                }
                var hash = new HashAccessor((Hashtable)result);
                if (hash.getInt("result") != 0) {
                    return;
                }
                
                if (callback != null) {
                    callback();
                }
                
                var hashParam = new Hashtable();
                hashParam.Add("items", hash["reward_list"]);
                
                var prefab = SceneResources.load<GameObject>("miniRankingRewardReceived");
                ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, hashParam);
            });
        });
    }
    
    /// <summary>
    /// Loads a past league selected from the reward list. Only after the detail has arrived does it
    /// switch the view identifiers, mark past data as loaded, show the past-league tabs with
    /// ranking selected, and draw. A failed load leaves the flags unchanged.
    /// </summary>
    void setOldRankingData(int openId, int groupId) {
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
            // ローカライズ
            commonWindow.pushOneButtonWindow(msgTable_.getMessage("WindowMsg_173_Title"), Singleton<MainteAnnounce>.Instance.Message, msgTable_.getMessage("SystemMsg_OK"), null, (hash0) => {
                this.toBack();
            });
            return;
        }
        var panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);
        getOldRankDetail(openId, groupId, () => {
            nowViewOpenId_ = openId;
            nowViewGroupId_ = groupId;
            isNowRanking_ = false;
            oldDetailButtons_.SetActive(true);
            oldRank_.Value = true;
            oldReplay_.Value = false;
            changeOldRankingList();
            panel.onDisable();
        });
    }
    
    /// <summary>
    /// Rebuilds the pool from a current-league response. Without a match, it resets the counts,
    /// times and type. Ready and Matching states, or a missing detail, leave empty counts.
    /// Otherwise ranking rows fill items 1..n, the player's own row is copied into item 0, and
    /// replays fill items 0..m-1. Each call ends with isNowRanking_ true.
    /// </summary>
    void setNowRankingData(HashAccessor ha) {
        listItemsRoot_.gameObject.SetActive(true);
        scrollList_.ClearList(false);
        for (int i=0; i < listItems_.Count; ++i) {
            listItems_[i].gameObject.SetActive(true);
            listItems_[i].transform.parent = listItemsRoot_;
        }

        // A null response is handled like a response without a match.
        var matchHash = ha != null ? ha["match"] : null;
        if (matchHash == null) {
            isNowRanking_ = true;
            oldDetailButtons_.SetActive(false);
            rankingCount_ = 0;
            replayCount_ = 0;
            startTime_ = 0;
            endTime_ = 0;
            typeLatest_ = QuestSelectDataHolder.MiniRankingData.LeagueType.Normal;
            clearDeckMonsters(); // リーグ編成を削除

            return;
        }
        nowViewGroupId_ = UserDataHolder.Own.MiniRankingGroupId;
        nowViewOpenId_ = UserDataHolder.Own.MiniRankingOpenId;
        state_ = (LeagueBattleCommonData.HoldState)matchHash.getInt("state");
        typeLatest_ = (QuestSelectDataHolder.MiniRankingData.LeagueType)matchHash.getInt("type");
        startTime_ = matchHash.getLong("start_at");
        endTime_ = matchHash.getLong("end_at");

        if (state_ == LeagueBattleCommonData.HoldState.Ready ||
            state_ == LeagueBattleCommonData.HoldState.Matching) {
            // リストをセットしない
            rankingCount_ = 0;
            replayCount_ = 0;
            isNowRanking_ = true;
            oldDetailButtons_.SetActive(false);
            return;
        }
        
        var detailHash = ha["detail"];
        if (detailHash == null) {
            rankingCount_ = 0;
            replayCount_ = 0;
            isNowRanking_ = true;
            oldDetailButtons_.SetActive(false);
            return;
        }
        // Example: five detail entries give rankingCount_ 5, filling items 1..5 from keys
        // "0".."4".
        rankingCount_ = detailHash.Count;
        var userMap = new Dictionary<int, MiniRankingListItem.UserData>();
        // dataをセット
        for (int i=0; i < rankingCount_; ++i) {
            var item = listItems_[i+1];
            
            // setupは取得情報をデータにいれている。
            var data = item.setupRankingData(detailHash[i.ToString()], state_);
            // Dictionary.Add throws on a repeated user id, so each detail entry must belong to a
            // different user.
            userMap.Add(data.userId_, data);
            
            if (data.IsOwnUser) {
                // 自分の情報は、1位になる要素にもセットする。
                listItems_[0].setupRankingData(detailHash[i.ToString()], state_);
                
                // In the Open state, the own row gets the deck-edit action when LeagueDeckMax is
                // positive. In the End state, it gets the reward button according to "is_reward".
                switch (state_) {
                case LeagueBattleCommonData.HoldState.Open:
                    // 開催中なら編成セット
                    if (Singleton<DefinesTableAccessor>.Instance.getValueInt("LeagueDeckMax") > 0) {
                        listItems_[0].setRankingOwnDeckEdit();
                    }
                    break;
                case LeagueBattleCommonData.HoldState.End:
                    listItems_[0].setRankingOwnReward(ha.getBool("is_reward"));
                    break;
                }
            }
        }
        
        var replayHash = ha["atk_def_log"];
        replayCount_ = 0;
        if (replayHash != null) {
            replayCount_ = replayHash.Count;
            for (int i=0; i < replayCount_; ++i) {
                var itemHash = replayHash[i.ToString()];
                // Each replay's enemy_id must be one of the ranked users, or the dictionary lookup
                // throws KeyNotFoundException.
                var user = userMap[replayHash[i.ToString()].getInt("enemy_id")];
                bool isOwnAtk = replayHash[i.ToString()].getBool("is_owner_atk");
                listItems_[i].setupReplayData(itemHash, user, isOwnAtk);
            }
        }
        isNowRanking_ = true;
        oldDetailButtons_.SetActive(false);
    }
    /// <summary>
    /// Requests a past league's detail. It overwrites the shared period, typeLog_, the log nest
    /// grade (default 1) and the counts, and refills the pool. Ranking rows are always set up as
    /// ended, and replays go into items 1..n so that row 0 can hold the period message. The
    /// callback runs only after a non-null response.
    /// </summary>
    void getOldRankDetail(int openId, int groupId, System.Action callback) {
        ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
            WebApiClient webapi = (WebApiClient)sender;
            webapi.getMiniRankingLogDetail(openId, groupId, result => {
                HashAccessor hash = null;
                if (result != null) {
                    hash = new HashAccessor((Hashtable)result);
                }
                // A failed request closes the loading panel and keeps the current view.
                if (hash == null) {
                    ServiceLocator<ConnectingPanel>.Instance.onDisable();
                    return;
                }
                var matchHash = hash["match"];
                startTime_ = matchHash.getLong("start_at");
                endTime_ = matchHash.getLong("end_at");
                typeLog_ = (QuestSelectDataHolder.MiniRankingData.LeagueType)matchHash.getInt("type");
                nestGradeLog_ = hash.getInt("nest_grade",1);

                listItemsRoot_.gameObject.SetActive(true);
                scrollList_.ClearList(false);
                for (int i=0; i < listItems_.Count; ++i) {
                    listItems_[i].gameObject.SetActive(true);
                    listItems_[i].transform.parent = listItemsRoot_;
                }
                
                // Rows fill items 1..n as in the current view. Item 0 is left for the period
                // message built by listItemSetOldRanking.
                var detailHash = hash["detail"];
                rankingCount_ = detailHash.Count;
                var userMap = new Dictionary<int, MiniRankingListItem.UserData>();
                // dataをセット
                for (int i=0; i < rankingCount_; ++i) {
                    var item = listItems_[i+1];
                    
                    // setupは取得情報をデータにいれている。
                    var data = item.setupRankingData(detailHash[i.ToString()],
                                                     LeagueBattleCommonData.HoldState.End);
                    userMap.Add(data.userId_, data);
                    // setupReceiveDataで自分用に追加で処理するので、ここではしない。
                }
                var replayHash = hash["atk_def_log"];
                replayCount_ = 0;
                if (replayHash != null) {
                    replayCount_ = replayHash.Count;
                    for (int i=0; i < replayCount_; ++i) {
                        var itemHash = replayHash[i.ToString()];
                        var user = userMap[replayHash[i.ToString()].getInt("enemy_id")];
                        bool isOwnAtk = replayHash[i.ToString()].getBool("is_owner_atk");
                        listItems_[i+1].setupReplayData(itemHash, user, isOwnAtk);
                    }
                }
                if (callback != null) {
                    callback();
                }
            });
        });
    }
    /// <summary>
    /// Called whenever the league is not open or no entry exists, so no league deck stays cached.
    /// </summary>
    void clearDeckMonsters() {
        ServiceLocator<summonMonsterCache>.Instance.clearMiniRankingDecks();
    }
    /// <summary>
    /// Hides and destroys the web view if it was created, and destroys the pool root together with
    /// the items parented to it. It then pops the header layout and the back-key action pushed in
    /// onStart.
    /// </summary>
    protected override IEnumerator onClose() {
        if (webViewObj_ != null) {
            webViewObj_.SetVisibility(false);
            Destroy(webViewObj_.gameObject);
        }
        // このシーンではローカルプレイヤーデータを削除しない
        Destroy(this.listItemsRoot_.gameObject);
        
        HudMain.Instance.popLayout();
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        yield break;
    }

    /// <summary>
    /// The past league's type decides which period messages and core-level display the past views
    /// use.
    /// </summary>
    bool isLogLeagueBattleByCore() {
        return typeLog_ == QuestSelectDataHolder.MiniRankingData.LeagueType.CoreSymbolAndCost;
    }
    bool isLatestLeagueBattleByCore() {
        return typeLatest_ == QuestSelectDataHolder.MiniRankingData.LeagueType.CoreSymbolAndCost;
    }

    /// <summary>
    /// The web view exists only after the reward tab has been opened once, so every other view
    /// calls this before drawing.
    /// </summary>
    void setVisibilityWebView(bool isVisible){
        if( webViewObj_ != null ){
            webViewObj_.SetVisibility(isVisible);
        }
    }
}
