/*
 * Drives the raid quest-select screen as a signal-driven state machine, either in local-only mode
 * or in a mode that also lists global (union) raids, chosen by RaidData.Type. init builds three
 * list controllers and points their callbacks at methods here: a boss search list on the left, and
 * a called-raid list and a difficulty list that share the right side. setInitState then picks a
 * loading state. Loading states request data through apiManager_, poll isWaitingResponse on
 * Update, build the lists and settle in stateUpdate, which ticks the active right-hand controller
 * and reloads once RaidData.ReloadAt passes. User choices come back through the controller
 * callbacks, which record the boss, difficulty and manage id in the currentChoice fields and chain
 * checks before calling a boss, opening a lobby or showing a result scene; most of these flows
 * park in idleState and return to a loading state when the window or scene closes.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;


/// <summary>
/// Each state method takes a signal and returns 0 in every case; only the Enter and Update cases do
/// any work, and transition replaces the running state.
/// </summary>
public class QuestSelectStateRaid : QuestSelectStateBase
{
    ////////////////////////////////////////////////////////////
    // field

    private QuestSelectObjectHolder.ScrollListPanel rightScrollListPanel_;
    private QuestSelectObjectHolder.ScrollListPanel leftScrollListPanel_;
    private QuestSelectObjectHolder.ScrollListPanel calledScrollListPanel_;
    /// <summary>
    /// The three controllers are created once in init, then freed and set up again by the states
    /// each time their list is rebuilt.
    /// </summary>
    private QuestSelectRaidSearchListCtrl searchListController_;
    private QuestSelectCalledRaidListCtrl calledListController_;
    private QuestSelectRaidDifficultyListCtrl difficultyController_;
    /// <summary>
    /// The controller that stateUpdate ticks every frame: the called list or the difficulty list,
    /// whichever the most recent list-building state showed. It is null until one of those states
    /// has run.
    /// </summary>
    private QuestSelectExpandListCtrlBase activeRightController_;
    /// <summary>
    /// 0 means no boss is chosen. It is reset on enter, in the init states and on back from the
    /// difficulty list, and the choice callbacks compare against it so that tapping the same boss
    /// again does not rebuild the difficulty list.
    /// </summary>
    private Int32 currentChoiceRaidbossId_;
    private Int32 currentChoiceDifficultyId_;
    /// <summary>
    /// Identifies one called or joined raid rather than a kind of boss. It is set from the
    /// call-boss response, from a called-list choice or from a result request, and is read by the
    /// lobby and result states.
    /// </summary>
    private Int32 currentChoiceBossManageId_;
    /// <summary>
    /// The list the current boss was chosen from; ALL_RAID stands for no choice. The choice
    /// callbacks switch bosses when the type differs, even if the id is the same.
    /// </summary>
    private QuestSelectDataHolder.RaidStateData.RaidType currentChoiceRaidType_;
    /// <summary>
    /// Filled by the load callback of an API-driven state and read on the first Update after the
    /// response arrives; it keeps the last response until the next request overwrites it.
    /// </summary>
    private HashAccessor apiResponseCache_;

    /// <summary>
    /// Message table keys for the union raid windows: raid ended, start confirmation, and too
    /// little time left.
    /// </summary>
    private string unionRaidEndtitle = "WindowMsg_598_Title";
    private string unionRaidEndbody = "WindowMsg_598_Body";
    private string unionRaidStartTitle = "WindowMsg_599_Title";
    private string unionRaidStartBody = "WindowMsg_599_Body";
    private string unionRaidShortTitle = "WindowMsg_604_Title";
    private string unionRaidShortBody = "WindowMsg_604_Body";

    /// <summary>
    /// Read from the defines table in init. confirmUnionRaid adds it to the current unix time to
    /// decide whether a union raid still has enough time left.
    /// </summary>
    private long UnionBattleTime;

    ////////////////////////////////////////////////////////////
    // constructor & init

    public QuestSelectStateRaid()
    {
    }

    /// <summary>
    /// Must run before enter or any state: it builds the controllers, registers their callbacks and
    /// starts the first load.
    /// </summary>
    protected override void init()
    {
        this.rightScrollListPanel_ = this.objectHolder_.RightScrollListPanel;
        this.leftScrollListPanel_ = this.objectHolder_.LeftScrollListPanel;
        this.calledScrollListPanel_ = this.objectHolder_.RaidScrollListPanel;

        var table = DefinesTableAccessor.Instance;

        UnionBattleTime = (long)table.getValue("battleTimeLimit");
        this.searchListController_ = new QuestSelectRaidSearchListCtrl();
        this.searchListController_.init(this.objectHolder_);
        this.searchListController_.setup();

        this.calledListController_ = new QuestSelectCalledRaidListCtrl();
        this.calledListController_.init(this.objectHolder_);
        this.calledListController_.setup();
        // Result and reload requests raised from the called list come back to this class.
        this.calledListController_.OnResultCallback = this.onResultCallback;
        this.calledListController_.OnReloadCallback = this.reloadCalledListCallback;

        this.difficultyController_ = new QuestSelectRaidDifficultyListCtrl();
        this.difficultyController_.init(this.objectHolder_);
        this.difficultyController_.setup();
        // Difficulty taps open an expanded item, and the back action returns to the called list of
        // the current mode.
        this.difficultyController_.ItemChoiceCallback = this.difficultyItemChoiceCallback;
        this.difficultyController_.BackChoiceCallback = this.difficultyBackChoiceCallback;

        // The search list raises GlobalItemChoiceCallback for a global boss and ItemChoiceCallback
        // for a local one. Both callbacks update the same choice fields, keyed by raid type.
        this.searchListController_.GlobalItemChoiceCallback = this.globalBossChoiceCallback;
        this.searchListController_.ItemChoiceCallback = this.searchItemChoiceCallback;

        // Global difficulty taps go to globalDifficultItemChoiceCallback, and local ones go to
        // difficultyItemChoiceCallback.
        this.difficultyController_.GlobalItemChoiceCallback = this.globalDifficultItemChoiceCallback;
        this.difficultyController_.ItemChoiceCallback = this.difficultyItemChoiceCallback;

        // A joined global raid and a called local raid expand through separate callbacks, because
        // they look up different data types.
        this.calledListController_.GlobalItemChoiceCallback = this.globalItemChoiceCallback;
        this.calledListController_.ItemChoiceCallback = this.calledItemChoiceCallback;

        // Runs last, so every callback is registered before the first loading state can build a
        // list.
        this.setInitState();
    }

    /// <summary>
    /// Restarts from a fresh server load. Any Type other than LOCAL_RAID takes the global path,
    /// which loads both lists. It is used by init, the periodic reload, the reload callback and the
    /// close handlers of the result scenes.
    /// </summary>
    private void setInitState()
    {
        if (this.dataHolder_.RaidData.Type != QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID)
        {
            this.transition(new State(this.stateGlobalInit));
        }
        else
        {
            this.transition(new State(this.stateInit));
        }
    }

    /// <summary>
    /// Unlike setInitState, re-entering rebuilds the lists from the RaidData already held, with no
    /// server request.
    /// </summary>
    protected override void enter()
    {
        this.searchListController_.setup();
        this.calledListController_.setup();
        this.difficultyController_.setup();

        this.currentChoiceRaidbossId_ = 0;
        // ALL_RAID marks that no boss is chosen, so the next tap on any boss counts as a change of
        // boss.
        this.currentChoiceRaidType_ = QuestSelectDataHolder.RaidStateData.RaidType.ALL_RAID;
        this.currentChoiceDifficultyId_ = 0;
        this.currentChoiceBossManageId_ = 0;

        if (this.dataHolder_.RaidData.Type != QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID)
        {
            this.transition(new State(this.stateGlobalBossList));
        }
        else
        {
            this.transition(new State(this.stateCreateSearchList));
        }
    }

    /// <summary>
    /// Moving to idleState first stops stateUpdate from ticking activeRightController_ before the
    /// controllers are freed.
    /// </summary>
    protected override void exit()
    {
        this.transition(new State(this.idleState));
        this.searchListController_.free();
        this.calledListController_.free();
        this.difficultyController_.free();
    }

    /// <summary>
    /// searchListController_ serves as the sign that init has run; all three controllers are
    /// created together there, so the other two are freed along with it.
    /// </summary>
    public override void free()
    {
        if (this.searchListController_ != null)
        {
            this.searchListController_.free();
            this.calledListController_.free();
            this.difficultyController_.free();
        }
    }

    ////////////////////////////////////////////////////////////
    // state

    private int stateInit(int signal)
    {
        // Local loading state. Enter resets the choice and requests the raid list, and Update
        // waits until no response is pending, then fades the view in and builds the lists.
        switch (signal)
        {
            case Signal.Enter:
                // If Type is no longer LOCAL_RAID by the time this state is entered, the global
                // load runs instead.
                if (this.dataHolder_.RaidData.Type != QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID)
                {
                    this.transition(new State(this.stateGlobalInit));
                    break;
                }

                this.currentChoiceRaidbossId_ = 0;
                this.currentChoiceDifficultyId_ = 0;
                this.currentChoiceBossManageId_ = 0;

                // In local mode only the "basic" part of the response is stored.
                System.Action<HashAccessor> loadCallback = (dataHa) =>
                {
                    this.dataHolder_.RaidData.setDataList(dataHa.getHashAccessor("basic"));
                };
                this.loadRaidList(loadCallback);
                break;
            case Signal.Update:
                // Returning early keeps this state polling on every frame until the response has
                // been applied.
                if (this.apiManager_.isWaitingResponse)
                {
                    return 0;
                }
                // The fade-in waits for the data so the view appears with its lists already
                // filled.
                this.objectHolder_.ViewRoot.fadeIn();
                this.transition(new State(this.stateCreateSearchList));
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    private int stateGlobalInit(int signal)
    {
        // Global loading state. One request fills both the "basic" (local) list and the "union"
        // (global) list. Unlike stateInit, it also resets currentChoiceRaidType_.
        switch (signal)
        {
            case Signal.Enter:
                this.currentChoiceRaidbossId_ = 0;
                this.currentChoiceRaidType_ = QuestSelectDataHolder.RaidStateData.RaidType.ALL_RAID;
                this.currentChoiceDifficultyId_ = 0;
                this.currentChoiceBossManageId_ = 0;

                System.Action<HashAccessor> loadCallback = (dataHa) =>
                {
                    this.dataHolder_.RaidData.setDataList(dataHa.getHashAccessor("basic"));
                    this.dataHolder_.RaidData.setGlobalDataList(dataHa.getHashAccessor("union"));
                };
                this.loadGlobalRaidList(loadCallback);
                break;
            case Signal.Update:
                if (this.apiManager_.isWaitingResponse)
                {
                    return 0;
                }
                this.objectHolder_.ViewRoot.fadeIn();
                this.transition(new State(this.stateGlobalBossList));
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Builds the right panel from the joined global raids, then hands over to
    /// stateCreateDailyGlobalBossList within the same Enter.
    /// </summary>
    private int stateGlobalBossList(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                // Both right-hand controllers are freed because the right panel may be holding
                // either list.
                this.calledListController_.free();
                this.difficultyController_.free();

                this.calledListController_.setup();
                this.objectHolder_.showPanel(this.calledScrollListPanel_);

                List<QuestSelectDataHolder.ListItemData> calledDataList =
                    this.dataHolder_.RaidData.getGlobalRaidJoinedItemDataList(true);

                if (0 < calledDataList.Count)
                {
                    // createList returns an enumerator, and draining it here builds every item
                    // within this Enter, so UpdateCamera below sees the whole list.
                    IEnumerator itor = this.calledListController_.createList(calledDataList);
                    while (itor.MoveNext())
                    {
                    }
                }
                else
                {
                    // With no joined raids, the controller shows its empty text for the global
                    // type instead of building a list.
                    this.calledListController_.showEmptyText(
                        QuestSelectDataHolder.RaidStateData.RaidType.GLOBAL_RAID
                    );
                }

                // Both panels refresh their scroll cameras after their contents change.
                this.calledScrollListPanel_.ScrollList.UpdateCamera();
                this.leftScrollListPanel_.ScrollList.UpdateCamera();
                this.activeRightController_ = this.calledListController_;

                this.transition(new State(this.stateCreateDailyGlobalBossList));
                break;
            case Signal.Update:
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Fills the left search list with global bosses followed by local ones, then settles in
    /// stateUpdate.
    /// </summary>
    private int stateCreateDailyGlobalBossList(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                this.objectHolder_.showPanel(this.leftScrollListPanel_);

                this.searchListController_.free();
                this.searchListController_.setup();

                List<QuestSelectDataHolder.ListItemData> dataList = dataHolder_.RaidData.getGlobalRaidItemDataList();
                // Local entries are appended after the global ones. For example, 3 global and 2
                // local bosses give 5 items, with the global bosses at positions 0 to 2.
                dataList.AddRange(dataHolder_.RaidData.getRaidItemDataList());
                IEnumerator itor = this.searchListController_.createList(dataList);
                while (itor.MoveNext())
                {
                }

                this.leftScrollListPanel_.ScrollList.UpdateCamera();
                // The right side keeps the joined-raid list built by stateGlobalBossList, so it
                // stays the ticked controller.
                this.activeRightController_ = this.calledListController_;

                this.transition(new State(this.stateUpdate));
                // Shows the union-raid one-time guide after the switch to stateUpdate, passing
                // RaidData.IsOpen.
                this.objectHolder_.ViewRoot.openOnTimeGuide(OneTimeGuideManager.Type.UnionRaid, this.dataHolder_.RaidData.IsOpen);
                break;
            case Signal.Update:
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    private int stateCreateSearchList(int signal)
    {
        // Local mode: rebuilds the left search list from the local bosses. The called list is
        // freed here too because stateCreateCalledList rebuilds it next.
        switch (signal)
        {
            case Signal.Enter:
                this.objectHolder_.showPanel(this.leftScrollListPanel_);

                this.searchListController_.free();
                this.calledListController_.free();

                this.searchListController_.setup();
                List<QuestSelectDataHolder.ListItemData> dataList = dataHolder_.RaidData.getRaidItemDataList();
                IEnumerator itor = this.searchListController_.createList(dataList);
                while (itor.MoveNext())
                {
                }

                this.transition(new State(this.stateCreateCalledList));
                break;
            case Signal.Update:
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Local counterpart of stateGlobalBossList. It builds the called-raid list, or shows the empty
    /// text for LOCAL_RAID, then goes straight to stateUpdate with the raid-boss guide.
    /// </summary>
    private int stateCreateCalledList(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                this.calledListController_.free();
                this.difficultyController_.free();

                this.calledListController_.setup();
                this.objectHolder_.showPanel(this.calledScrollListPanel_);

                List<QuestSelectDataHolder.ListItemData> calledDataList =
                    dataHolder_.RaidData.getCalledRaidItemDataList();

                if (0 < calledDataList.Count)
                {
                    IEnumerator itor = this.calledListController_.createList(calledDataList);
                    while (itor.MoveNext())
                    {
                    }
                }
                else
                {
                    this.calledListController_.showEmptyText(
                        QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID
                    );
                }

                this.calledScrollListPanel_.ScrollList.UpdateCamera();
                this.leftScrollListPanel_.ScrollList.UpdateCamera();
                this.activeRightController_ = this.calledListController_;

                this.transition(new State(this.stateUpdate));
                this.objectHolder_.ViewRoot.openOnTimeGuide(OneTimeGuideManager.Type.RaidBoss, this.dataHolder_.RaidData.IsOpen);
                break;
            case Signal.Update:
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Replaces the right panel with the difficulties of currentChoiceRaidbossId_, which
    /// searchItemChoiceCallback sets before it moves to this state.
    /// </summary>
    private int stateCreateDifficultyList(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                this.calledListController_.free();
                this.difficultyController_.free();

                this.difficultyController_.setup();
                this.objectHolder_.showPanel(this.rightScrollListPanel_);

                QuestSelectDataHolder.RaidbossData raidbossData =
                    dataHolder_.RaidData.getRaidbossData(currentChoiceRaidbossId_, false);

                List<QuestSelectDataHolder.ListItemData> difficultyDataList =
                    raidbossData.getDifficultyItemDataList(false);

                IEnumerator itor = this.difficultyController_.createList(difficultyDataList);
                while (itor.MoveNext())
                {
                }

                this.rightScrollListPanel_.ScrollList.UpdateCamera();
                // From now on stateUpdate ticks the difficulty list instead of the called list.
                this.activeRightController_ = this.difficultyController_;

                this.transition(new State(this.stateUpdate));
                break;
            case Signal.Update:
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Global counterpart of stateCreateDifficultyList. It looks up the boss with the global
    /// accessor and passes true to both lookups.
    /// </summary>
    private int stateCreateGlobalDifficultyList(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                this.calledListController_.free();
                this.difficultyController_.free();

                this.difficultyController_.setup();
                this.objectHolder_.showPanel(this.rightScrollListPanel_);

                QuestSelectDataHolder.RaidbossData raidbossData =
                    dataHolder_.RaidData.getGlobalRaidbossData(currentChoiceRaidbossId_, true);

                List<QuestSelectDataHolder.ListItemData> difficultyDataList =
                    raidbossData.getDifficultyItemDataList(true);

                IEnumerator itor = this.difficultyController_.createList(difficultyDataList);
                while (itor.MoveNext())
                {
                }

                this.rightScrollListPanel_.ScrollList.UpdateCamera();
                this.activeRightController_ = this.difficultyController_;

                this.transition(new State(this.stateUpdate));
                break;
            case Signal.Update:
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    private int stateUpdate(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                break;
            // The frame delta is passed to whichever right-hand controller the last list-building
            // state chose.
            case Signal.Update:
                float realTimeDelta = UnityEngine.Time.deltaTime;
                this.activeRightController_.update(realTimeDelta);

                long reloadAt = this.dataHolder_.RaidData.ReloadAt;
                long serverTime = this.clockTimer_.ServerSec;
                // A ReloadAt of 0 or less turns the check off. For example, with ReloadAt 5000 the
                // screen stays as it is at server time 4999, and at 5000 setInitState reloads
                // everything.
                if (0 < reloadAt && reloadAt <= serverTime)
                {
                    this.setInitState();
                }
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Enter sends the call-boss request for the chosen boss and difficulty; Update handles the
    /// response once it has arrived.
    /// </summary>
    private int stateCallBoss(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                System.Action<HashAccessor> loadCallback = (dataHa) =>
                {
                    this.apiResponseCache_ = dataHa;
                };
                this.loadCallBoss(this.currentChoiceRaidbossId_, this.currentChoiceDifficultyId_, loadCallback);
                break;
            case Signal.Update:
                if (this.apiManager_.isWaitingResponse)
                {
                    return 0;
                }

                // A result of 0 is success; any other value shows the failure window.
                int result = this.apiResponseCache_.getInt("result");
                if (result == 0)
                {
                    HashAccessor resHa = this.apiResponseCache_.getHashAccessor("resources");
                    // The wallet gold is taken from the "resources" part of the response, and the
                    // new raid's manage id from "raid_boss_id".
                    UserDataHolder.Own.Status.WalletGold.Value = resHa.getInt("gold");
                    this.currentChoiceBossManageId_ = this.apiResponseCache_.getInt("raidboss_id");

                    // The chain runs as follows: the invite window opens first, the lobby opens
                    // once the invite window has loaded, and stateInit reloads the local lists
                    // after the lobby finishes.
                    System.Action finishBossCall = () =>
                    {
                        this.transition(new State(this.stateInit));
                    };
                    System.Action loadEndCallback = () =>
                    {
                        QuestSelectSceneChanger.openRaidLobby(
                            this.currentChoiceBossManageId_, finishBossCall
                        );
                    };
                    QuestSelectSceneChanger.openRaidInviteWnd(
                        this.currentChoiceBossManageId_, loadEndCallback
                    );
                }
                else
                {
                    // After the failure window, the OK button returns to stateInit for a fresh
                    // load.
                    var mesTable = MessageTableAccessor.Instance;
                    String titleText = mesTable.getMessage("WindowMsg_271_Title");
                    String bodyText = mesTable.getMessage("WindowMsg_271_Body");
                    String closeText = mesTable.getMessage("WindowMsg_OK");
                    commonWindow.pushOneButtonWindow(
                        titleText, bodyText, closeText, null,
                        (hash) => { this.transition(new State(this.stateInit)); },
                        0f, null, true, false
                    );
                }

                // Whichever branch ran, idleState keeps this Update from handling the same
                // response again on the next frame.
                this.transition(new State(this.idleState));
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Enter requests the close-reward result for currentChoiceBossManageId_, and Update opens the
    /// global result scene once the response is in.
    /// </summary>
    private int stateOpenGlobalResult(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                System.Action<HashAccessor> loadCallback = (dataHa) =>
                {
                    this.apiResponseCache_ = dataHa;
                };
                this.loadGlobalRaidResult(this.currentChoiceBossManageId_, loadCallback);
                break;
            case Signal.Update:
                if (this.apiManager_.isWaitingResponse)
                {
                    return 0;
                }

                // Passed to the result scene as "OnBack" so it can return through
                // HudBattle.onReturnMyMap.
                System.Action<System.Action> returnMyMapCallback = (callback) =>
                {
                    HudBattle.onReturnMyMap(callback);
                };

                // The response's own Hashtable is extended and passed to the scene as its
                // parameters; Hashtable.Add throws if the response already has one of these keys.
                Hashtable hash = this.apiResponseCache_.Hashtable;
                // The joined-raid data is looked up by manage id so the scene receives its
                // BossParamId under "bossMasterId".
                QuestSelectDataHolder.GlobalRaidbossData raidbossData =
                        dataHolder_.RaidData.getGlobalRaidbossData(currentChoiceBossManageId_);

                hash.Add("bossMasterId", raidbossData.BossParamId);

                hash.Add("OnBack", returnMyMapCallback);

                var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "globalRaidResult");
                var scMgr = ServiceLocator<SceneManager>.Instance;
                // The previous scene stays visible under the result scene. When the result scene
                // closes, setInitState reloads the lists.
                scMgr.pushScenePrefab_visiblePrev(
                    prefab, hash, null, (h) =>
                    {
                        this.setInitState();
                    }
                );

                this.transition(new State(this.idleState));
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    /// <summary>
    /// Local counterpart of stateOpenGlobalResult. It requests raidFinish, marks the parameters
    /// with "raid_finishboss_id" and opens the "raidResult" prefab.
    /// </summary>
    private int stateOpenResult(int signal)
    {
        switch (signal)
        {
            case Signal.Enter:
                System.Action<HashAccessor> loadCallback = (dataHa) =>
                {
                    this.apiResponseCache_ = dataHa;
                };
                this.loadRaidFinish(this.currentChoiceBossManageId_, loadCallback);
                break;
            case Signal.Update:
                if (this.apiManager_.isWaitingResponse)
                {
                    return 0;
                }

                System.Action<System.Action> returnMyMapCallback = (callback) =>
                {
                    HudBattle.onReturnMyMap(callback);
                };

                Hashtable hash = this.apiResponseCache_.Hashtable;

                hash.Add("raidfinishboss_id", true);

                hash.Add("OnBack", returnMyMapCallback);

                var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "raidResult");
                var scMgr = ServiceLocator<SceneManager>.Instance;
                scMgr.pushScenePrefab_visiblePrev(
                    prefab, hash, null, (h) =>
                    {
                        this.setInitState();
                    }
                );

                this.transition(new State(this.idleState));
                break;
            case Signal.Exit:
                // none.
                break;
        }

        return 0;
    }

    ////////////////////////////////////////////////////////////
    // api method

    private void loadRaidList(System.Action<HashAccessor> callback)
    {
        // Thin wrappers over apiManager_ that pass the callback straight through; the calling
        // state waits on isWaitingResponse instead of acting inside the callback.
        this.apiManager_.getRaidList(callback);
    }

    private void loadGlobalRaidList(System.Action<HashAccessor> callback)
    {
        this.apiManager_.getGlobalRaidList(callback);
    }

    private void loadCallBoss(Int32 raidbossId, Int32 difficultyId, System.Action<HashAccessor> callback)
    {
        this.apiManager_.callRaidBoss(raidbossId, difficultyId, callback);
    }

    private void loadRaidFinish(Int32 bossManageId, System.Action<HashAccessor> callback)
    {
        this.apiManager_.raidFinish(bossManageId, callback);
    }

    private void loadGlobalRaidResult(Int32 bossManageId, System.Action<HashAccessor> callback)
    {
        this.apiManager_.globalRaidCloseRewardResult(bossManageId, callback);
    }

    ////////////////////////////////////////////////////////////
    // callback

    private void searchItemChoiceCallback(String raidbossId)
    {
        // When canCallRaidboss is false, only a notice window opens, and the choice fields and the
        // right panel stay as they were.
        bool canCall = this.dataHolder_.RaidData.canCallRaidboss();
        // Int32.Parse throws on text that is not numeric; the ids come from the list items as
        // strings.
        Int32 choiceRaidbossId = Int32.Parse(raidbossId);
        bool isSameChoiceRaidboss = choiceRaidbossId == this.currentChoiceRaidbossId_;

        if (canCall)
        {
            // For example, if global boss 7 is chosen and local boss 7 is tapped, the lists
            // switch. If local boss 7 is tapped while local 7 is already chosen, nothing happens.
            if (!isSameChoiceRaidboss ||
                this.currentChoiceRaidType_ == QuestSelectDataHolder.RaidStateData.RaidType.GLOBAL_RAID)
            {
                // 違うボスか、前回はグローバルボスの場合はボスを切り替える。
                this.currentChoiceRaidType_ = QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID;
                this.currentChoiceRaidbossId_ = choiceRaidbossId;
                this.transition(new State(stateCreateDifficultyList));
            }
        }
        else
        {
            MessageTableAccessor mesTable = MessageTableAccessor.Instance;
            commonWindow.pushOneButtonWindow(
                mesTable.getMessage("WindowMsg_536_Title"),
                mesTable.getMessage("WindowMsg_536_Body"),
                mesTable.getMessage("WindowMsg_OK")
            );
        }
    }

    private void globalItemChoiceCallback(String bossManageId)
    {
        // The string is a manage id of a joined global raid, not a boss id.
        Int32 choiceBossManageId = Int32.Parse(bossManageId);
        QuestSelectDataHolder.GlobalRaidbossData data =
            this.dataHolder_.RaidData.getGlobalRaidbossData(choiceBossManageId);

        // The local boss record is looked up through data.BossId with false, and the expanded item
        // is given both records.
        QuestSelectDataHolder.RaidbossData raidbossData = this.dataHolder_.RaidData.getRaidbossData(data.BossId, false);

        // The expanded item receives startGlobalRaidFromCalledCallback to run when the user starts
        // the raid.
        this.calledListController_.setGlobalRaidDataToItemExpand(
            data, raidbossData, this.startGlobalRaidFromCalledCallback
        );
    }

    private void globalDifficultItemChoiceCallback(String difficultyId)
    {
        // Uses the boss chosen in globalBossChoiceCallback together with the tapped difficulty to
        // find the matching global raid.
        Int32 choiceDifficultId = Int32.Parse(difficultyId);

        QuestSelectDataHolder.RaidbossData raidbossData =
            this.dataHolder_.RaidData.getGlobalRaidbossData(this.currentChoiceRaidbossId_, true);

        QuestSelectDataHolder.GlobalRaidbossData data =
            this.dataHolder_.RaidData.getGlobalRaidbossDataByDifficultyId(this.currentChoiceRaidbossId_, choiceDifficultId);

        // Starting from this item goes through the same global start flow as a joined raid.
        this.difficultyController_.setGlobalDifficultyDataToItemExpand(data, raidbossData, this.startGlobalRaidFromCalledCallback);
    }

    private bool isUnionRaidTimeOver(long endAt)
    {
        // Returns false while EndAt is still ahead of server time. Otherwise it shows the
        // raid-ended window, whose close reloads the global lists, and returns true. For example,
        // with EndAt 1000, server time 999 gives false and 1000 gives true.
        if (endAt > ServiceLocator<ClockTimer>.Instance.ServerSec)
        {
            return false;
        }
        else
        {
            var mesTable = MessageTableAccessor.Instance;

            commonWindow.pushOneButtonWindow(
                mesTable.getMessage(unionRaidEndtitle),
                mesTable.getMessage(unionRaidEndbody),
                mesTable.getMessage("WindowMsg_OK"),
                null,
                (h) => { this.transition(new State(stateGlobalInit)); },
                0f, null, true, false
                );

            return true;
        }
    }

    private void confirmUnionRaidShort(System.Action callback, int useBp)
    {
        // Asks whether to continue with little time left. A No answer, or a null hash, reloads
        // through stateGlobalInit.
        var mesTable = MessageTableAccessor.Instance;

        commonWindow.pushYesNoWindow(
            mesTable.getMessage(unionRaidShortTitle),
            mesTable.getMessage(unionRaidShortBody),
            null,
            (hash) =>
            {
                if (hash == null || commonWindow_ContentYesNo.isResultNo(hash))
                {
                    this.transition(new State(this.stateGlobalInit));
                }
                else
                {
                    // Yes calls confirmUnionRaid again with an end time of now plus twice
                    // UnionBattleTime. That value passes the short-time test there, so the user is
                    // not asked again and the flow goes on to the BP check.
                    this.confirmUnionRaid(callback, ClockTimer.getUnixTime(DateTime.Now) + UnionBattleTime * 2, useBp);
                }
            },
            0f, null, string.Empty, string.Empty
        );
    }

    private void confirmUnionRaid(System.Action callback, long endAt, int useBp)
    {
        // Times here are in the units of ClockTimer.getUnixTime. For example, with UnionBattleTime
        // 600 at now 1000, an EndAt of 1500 is below 1600, so the short-time window opens; after
        // Yes the new end time of 2200 passes.
        if (endAt < ClockTimer.getUnixTime(DateTime.Now) + UnionBattleTime)
        {
            this.confirmUnionRaidShort(callback, useBp);
            return;
        }

        // With no BP cost the start confirmation is skipped, and the checks begin at once.
        if (useBp == 0)
        {
            QuestSelectSafeChecker.checkTableVersion(callback);
            return;
        }

        var mesTable = MessageTableAccessor.Instance;

        // Otherwise the user confirms the start first. Yes runs the checks, and No or a null hash
        // reloads the global lists.
        commonWindow.pushYesNoWindow(
            mesTable.getMessage(unionRaidStartTitle),
            mesTable.getMessage(unionRaidStartBody),
            null,
            (hash) =>
            {
                if (hash == null || commonWindow_ContentYesNo.isResultNo(hash))
                {
                    this.transition(new State(this.stateGlobalInit));
                }
                else
                {
                    QuestSelectSafeChecker.checkTableVersion(callback);
                }
            },
            0f, null, string.Empty, string.Empty
        );

    }

    private void globalBossChoiceCallback(String bossId)
    {
        // Mirrors searchItemChoiceCallback for global bosses but has no canCallRaidboss gate.
        Int32 choiceRaidbossId = Int32.Parse(bossId);
        bool isSameChoiceRaidboss = choiceRaidbossId == this.currentChoiceRaidbossId_;

        // For example, if local boss 4 is chosen and global boss 4 is tapped, the list switches to
        // the global difficulties.
        if (!isSameChoiceRaidboss ||
            this.currentChoiceRaidType_ == QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID)
        {
            // 違うボスか、前回はローカルボスの場合はボスを切り替える。
            this.currentChoiceRaidType_ = QuestSelectDataHolder.RaidStateData.RaidType.GLOBAL_RAID;
            this.currentChoiceRaidbossId_ = choiceRaidbossId;
            this.transition(new State(stateCreateGlobalDifficultyList));
        }
    }

    private void calledItemChoiceCallback(String bossManageId)
    {
        // Int32.Parse throws on text that is not numeric; the value is the manage id of a called
        // local raid.
        Int32 choiceBossManageId = Int32.Parse(bossManageId);
        QuestSelectDataHolder.CalledRaidbossData data =
            this.dataHolder_.RaidData.getCalledRaidbossData(choiceBossManageId);

        QuestSelectDataHolder.RaidbossData raidbossData = this.dataHolder_.RaidData.getRaidbossData(data.BossId, false);

        // The expanded item receives startRaidFromCalledCallback to run when the user joins the
        // raid.
        this.calledListController_.setCalledRaidDataToItemExpand(
            data, raidbossData, this.startRaidFromCalledCallback
        );

        // The quest settings are only updated when the boss record exists. A missing difficulty
        // level still reaches setDifficultyLevelRangeToQuestSettings, which writes 0 for a null
        // record.
        if (raidbossData != null)
        {
            PoliticQuestSettings questSettings = PoliticQuestSettings.Instance;
            questSettings.RaidFindReward = raidbossData.GetFirstWinRewardHa;

            var difficultData = raidbossData.getDifficultyDataByLevel(data.Level);
            setDifficultyLevelRangeToQuestSettings(difficultData);
        }
    }

    private void startRaidFromCalledCallback(QuestSelectDataHolder.CalledRaidbossData calledRaidbossData)
    {
        // Recorded first, because the lobby callback below reads the field rather than the
        // argument.
        this.currentChoiceBossManageId_ = calledRaidbossData.ManageId;

        PoliticQuestSettings questSettings = PoliticQuestSettings.Instance;

        System.Action lobbyClosedCallback = null;

        // The lobby's close handler reloads the lists of the current mode: global types use
        // stateGlobalInit, and local mode uses stateInit.
        if (this.dataHolder_.RaidData.Type != QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID)
        {
            lobbyClosedCallback = () =>
            {
                this.transition(new State(stateGlobalInit));
            };
        }
        else
        {
            lobbyClosedCallback = () =>
            {
                this.transition(new State(this.stateInit));
            };
        }

        System.Action loadEndCallback = () =>
        {
            QuestSelectSceneChanger.openRaidLobby(
                this.currentChoiceBossManageId_, lobbyClosedCallback
            );
        };

        // Marks the quest settings as a local raid before the lobby opens.
        questSettings.IsGlobalRaid = false;

        // Continuations built in reverse: the table-version check runs first, then maintenance,
        // then the inbox-battle check, and finally the lobby opens.
        System.Action callRaidTimeCallback = () =>
        {
            QuestSelectSafeChecker.checkInboxBattle(loadEndCallback);
        };

        System.Action tableVersionCheckCallback = () =>
        {
            QuestSelectSafeChecker.checkMaintenanceByGameRestarter(MainteAnnounce.MainteType.Raid, callRaidTimeCallback);
        };

        QuestSelectSafeChecker.checkTableVersion(tableVersionCheckCallback);

        // Moves to idleState at once, while the checks carry on through their callbacks.
        this.transition(new State(this.idleState));
    }

    private void startGlobalRaidFromCalledCallback(QuestSelectDataHolder.GlobalRaidbossData calledRaidbossData)
    {
        // Recorded before the time check, so the lobby callback later reads this raid's manage id.
        this.currentChoiceBossManageId_ = calledRaidbossData.ManageId;
        PoliticQuestSettings questSettings = PoliticQuestSettings.Instance;

        // If the raid has ended, the ended window handles the reload, and nothing is started here.
        if (this.isUnionRaidTimeOver(calledRaidbossData.EndAt))
        {
            return;
        }

        System.Action lobbyClosedCallback = () =>
        {
            this.transition(new State(stateGlobalInit));
        };

        System.Action loadEndCallback = () =>
        {
            // The joined-raid data is looked up again when the lobby opens, using the stored
            // manage id.
            QuestSelectSceneChanger.openGlobalRaid(
                this.dataHolder_.RaidData.getGlobalRaidbossData(this.currentChoiceBossManageId_),
                lobbyClosedCallback
            );
        };

        // Marks the quest settings as a global raid before any check runs.
        questSettings.IsGlobalRaid = true;

        System.Action callRaidTimeCallback = () =>
        {
            QuestSelectSafeChecker.checkInboxBattle(loadEndCallback);
        };

        System.Action tableVersionCheckCallback = () =>
        {
            QuestSelectSafeChecker.checkMaintenanceByGameRestarter(MainteAnnounce.MainteType.Raid, callRaidTimeCallback);
        };

        // confirmUnionRaid runs first. Once it is confirmed, the table-version check, maintenance,
        // the inbox-battle check and openGlobalRaid follow in order.
        this.confirmUnionRaid(tableVersionCheckCallback, calledRaidbossData.EndAt, calledRaidbossData.UseBp);
        this.transition(new State(this.idleState));
    }

    private void onResultCallback(String bossManageId, bool isGlobal)
    {
        // The manage id is stored for the result state to read in its Enter.
        Int32 choiceBossManageId = Int32.Parse(bossManageId);
        this.currentChoiceBossManageId_ = choiceBossManageId;

        // isGlobal chooses between the close-reward result for global raids and the raid-finish
        // result for local ones.
        if (isGlobal)
        {
            transition(new State(this.stateOpenGlobalResult));
        }
        else
        {
            transition(new State(this.stateOpenResult));
        }
    }

    private void difficultyItemChoiceCallback(String difficultyId)
    {
        // The difficulty belongs to the boss stored in currentChoiceRaidbossId_, which was set
        // before this list was built.
        Int32 choiceDifficultId = Int32.Parse(difficultyId);

        QuestSelectDataHolder.RaidbossData raidbossData =
            this.dataHolder_.RaidData.getRaidbossData(this.currentChoiceRaidbossId_, false);

        QuestSelectDataHolder.RaidbossDifficultyData data =
            raidbossData.getDifficultyData(choiceDifficultId, false);

        // The expanded item receives startRaidFromDifficultyCallback to run when the user calls
        // the boss.
        this.difficultyController_.setDifficultyDataToItemExpand(
            data, raidbossData, this.startRaidFromDifficultyCallback
        );

        // The first-win reward and the level range of this difficulty are stored for the quest
        // that follows.
        PoliticQuestSettings questSettings = PoliticQuestSettings.Instance;
        questSettings.RaidFindReward = raidbossData.GetFirstWinRewardHa;
        setDifficultyLevelRangeToQuestSettings(data);
    }

    private void startRaidFromDifficultyCallback(QuestSelectDataHolder.RaidbossDifficultyData difficultyData)
    {
        // stateCallBoss reads this field when it sends its request.
        this.currentChoiceDifficultyId_ = difficultyData.DifficultyId;

        // Continuations built in reverse: table version, maintenance, inbox battle, call
        // acceptance for UseGold, gold resource check, and then stateCallBoss sends the request.
        System.Action callBossCallback = () =>
        {
            this.transition(new State(stateCallBoss));
        };

        System.Action goldResourceCheckCallback = () =>
        {
            QuestSelectSafeChecker.checkResource(DataModel.MoneyType.Gold, difficultyData.UseGold, callBossCallback);
        };

        System.Action callRaidTimeCheckCallback = () =>
        {
            QuestSelectSafeChecker.checkAcceptCallRaid(difficultyData.UseGold, goldResourceCheckCallback);
        };

        System.Action callRaidineCallback = () =>
        {
            QuestSelectSafeChecker.checkInboxBattle(callRaidTimeCheckCallback);
        };

        System.Action tableVersionCheckCallback = () =>
        {
        
            QuestSelectSafeChecker.checkMaintenanceByGameRestarter(MainteAnnounce.MainteType.Raid, callRaidineCallback);
        };

        // Nothing changes state here; the raid is only called if every check reaches
        // callBossCallback.
        QuestSelectSafeChecker.checkTableVersion(tableVersionCheckCallback);
    }

    private void difficultyBackChoiceCallback()
    {
        // Clears the boss choice so the next tap on any boss counts as a change.
        this.currentChoiceRaidbossId_ = 0;
        this.currentChoiceRaidType_ = QuestSelectDataHolder.RaidStateData.RaidType.ALL_RAID;
        this.searchListController_.releaseChoiceItem();

        // Returns to the called list of the current mode from the data already held, without a
        // server request.
        if (this.dataHolder_.RaidData.Type != QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID)
        {
            this.transition(new State(stateGlobalBossList));
        }
        else
        {
            this.transition(new State(stateCreateCalledList));
        }
    }

    private void reloadCalledListCallback()
    {
        // The called list asks for a reload, which goes through the same full reload as the
        // periodic ReloadAt check.
        this.setInitState();
    }

    private void setDifficultyLevelRangeToQuestSettings(QuestSelectDataHolder.RaidbossDifficultyData data)
    {
        // A null record writes 0 to both values, which clears any range left from an earlier
        // choice. For example, StartLevel 10 and EndLevel 20 are copied unchanged.
        int startLevel = 0;
        int endLevel = 0;

        if (data != null)
        {
            startLevel = data.StartLevel;
            endLevel = data.EndLevel;
        }

        PoliticQuestSettings questSettings = PoliticQuestSettings.Instance;
        questSettings.RaidStartLevel = startLevel;
        questSettings.RaidEndLevel = endLevel;
    }
}
