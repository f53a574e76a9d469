/// <summary>
/// Moves the player between the quest-selection screens and the home, map, raid and ranking flows.
/// Five openers (stage map, co-op deck edit, raid lobby, mini ranking, champion vote) share one
/// pattern: push the "none" HUD layout, fill a Hashtable of parameters, load a prefab through
/// SceneResources and push it on the SceneManager with an end callback that pops the layout and
/// then runs the caller's finishCallback. Map changes go through PoliticMapLoader, and their
/// success callbacks switch or reset the HUD. The only instance state is the scene-delete delegate,
/// which loadRandomPvpMap invokes after a successful random PvP load, so it must be set before that
/// load succeeds.
/// </summary>
public class QuestSelectSceneChanger
{
    /// <summary>
    /// Set by setSceneDeleteDelegate and invoked with a null Hashtable, without a null check, once
    /// a random PvP map has loaded.
    /// </summary>
    private global::System.Action<global::System.Collections.Hashtable> sceneDelete_;

    public QuestSelectSceneChanger()
    {
    }

    public void setSceneDeleteDelegate(global::System.Action<global::System.Collections.Hashtable> inSceneDelete)
    {
        sceneDelete_ = inSceneDelete;
    }

    /// <summary>
    /// If the politic map is already in Edit mode, the HUD switches home at once; otherwise the
    /// player's own map is loaded in Edit mode first, and the HUD switches only from the loader's
    /// success callback.
    /// </summary>
    public static void toHome()
    {
        PoliticMap instance = PoliticMap.Instance;
        if (instance.IsModeEdit)
        {
            switchToHomeHud();
            return;
        }
        PoliticMapLoader politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
        string userId = UserDataHolder.Own.Status.UserId;
        // switchToHomeHud is the success callback, so the HUD stays as it is until the load
        // reports success.
        politicMapLoader.loadFromPlayer(userId, switchToHomeHud, null, PoliticMap.MapMode.Edit, false, -1);
    }

    /// <summary>
    /// Resets shared state on arrival at home: the HUD goes home, shop new-item markers are
    /// reloaded and the PoliticQuestSettings singleton is cleared.
    /// </summary>
    private static void switchToHomeHud()
    {
        HudMain.Instance.Generic.goHome();
        Singleton<HudNewMarkerManager>.Instance.loadShopNewItem(null);
        Singleton<PoliticQuestSettings>.Instance.clear();
    }

    /// <summary>
    /// "areaData" is always passed; empty or null stageId and coopEntrantId are left out of the
    /// table, so the stage map view sees no key rather than an empty string.
    /// </summary>
    public static void openStageMap(QuestSelectDataHolder.AreaData areaData, string stageId = "", string coopEntrantId = "", global::System.Action finishCallback = null)
    {
        global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
        hashtable.Add("areaData", areaData);
        if (!string.IsNullOrEmpty(stageId))
        {
            hashtable.Add("stageId", stageId);
        }
        if (!string.IsNullOrEmpty(coopEntrantId))
        {
            hashtable.Add("entrantId", coopEntrantId);
        }
        // The pushed layout is popped only in prefabEndCallback, so the "none" layout stays active
        // until the stage map scene ends.
        HudMain.Instance.pushLayout("none");
        SceneManager.PrefabEndCallback prefabEndCallback = delegate(global::System.Collections.Hashtable hash)
        {
            HudMain.Instance.popLayout(null);
            if (finishCallback != null)
            {
                finishCallback();
            }
        };
        global::UnityEngine.GameObject prefab = SceneResources.load<global::UnityEngine.GameObject>("questSelectStageMapView");
        // The previous scene is hidden while the stage map is shown; finishCallback runs after the
        // layout is popped.
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, hashtable, null, prefabEndCallback);
    }

    /// <summary>
    /// Loads the assistant list for PvP battle with LockOnly, and only in that callback clears the
    /// quest settings and asks for a random opponent's map.
    /// </summary>
    public void loadRandomPvpMap()
    {
        ServiceLocator<AssistantListManager>.Instance.loadAssistantList(PoliticMap.MapMode.PvpBattle, delegate
        {
            Singleton<PoliticQuestSettings>.Instance.clear();
            global::System.Action success = delegate
            {
                // On success the battle menu end callback runs first and the scene-delete delegate
                // second.
                HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
                sceneDelete_.Invoke(null);
            };
            ServiceLocator<PoliticMapLoader>.Instance.loadFromRandomPlayer(success, null, PoliticMap.MapMode.PvpBattle, false);
        }, AssistantListManager.LockType.LockOnly);
    }

    /// <summary>
    /// Builds the success and failed callbacks once and shares them between both branches below, so
    /// the map load behaves the same with or without an opening event.
    /// </summary>
    public static void loadPresetQuestMap(PoliticQuestSettings questSettings)
    {
        PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
        global::System.Action success = delegate
        {
            // A successful preset load removes every pushed scene and resets the battle menu and
            // building-event buttons.
            ServiceLocator<SceneManager>.Instance.removeAll();
            HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
            HudMain.Instance.BldgEventMenu.clearButtons();
        };
        // A failed load maps the quest type to a maintenance type and lets the game restarter
        // check for maintenance.
        global::System.Action failed = delegate
        {
            MainteAnnounce.MainteType mainteAnnounceType = QuestSelectSafeChecker.getMainteType(questSettings.QType);
            QuestSelectSafeChecker.checkMaintenanceByGameRestarter(mainteAnnounceType, null);
        };
        int stageOpenEpisodeId = questSettings.StageOpenEpisodeId;
        // A positive StageOpenEpisodeId plays that quest insert event first and starts the map
        // load from its completion callback; zero or a negative value loads at once.
        if (stageOpenEpisodeId > 0)
        {
            InsertEventManager instance = ServiceLocator<InsertEventManager>.Instance;
            instance.play(InsertEventManager.EventType.Quest, stageOpenEpisodeId, delegate
            {
                loader.loadFromPresetMap(questSettings, success, failed);
            }, true);
        }
        else
        {
            loader.loadFromPresetMap(questSettings, success, failed);
        }
    }

    public static void openCoopDeckEdit(global::System.Action finishCallback)
    {
        HudMain.Instance.pushLayout("none");
        SceneManager.PrefabEndCallback prefabEndCallback = delegate(global::System.Collections.Hashtable hash)
        {
            HudMain.Instance.popLayout(null);
            if (finishCallback != null)
            {
                finishCallback();
            }
        };
        // The exit callback ignores the action it is given and always returns home through toHome.
        global::System.Action<global::System.Action> exitCallback = delegate(global::System.Action del)
        {
            toHome();
        };
        global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
        hashtable.Add("exitCallback", exitCallback);
        global::UnityEngine.GameObject prefab = SceneResources.load<global::UnityEngine.GameObject>("globalAssets.unity3d", "summonCoopDeckEdit");
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, hashtable, null, prefabEndCallback);
    }

    /// <summary>
    /// canUsedDeck is read immediately after checkCanUsedDeckAnyOne returns, so only a callback
    /// that has already run by then lets the raid connection start; otherwise finishCallback runs
    /// at once and nothing is created.
    /// </summary>
    public static void openGlobalRaid(QuestSelectDataHolder.GlobalRaidbossData data, global::System.Action finishCallback)
    {
        bool canUsedDeck = false;
        QuestSelectSafeChecker.checkCanUsedDeckAnyOne(delegate
        {
            canUsedDeck = true;
        });
        if (!canUsedDeck)
        {
            if (finishCallback != null)
            {
                finishCallback();
            }
            return;
        }
        // A new GameObject hosts BattleQuestRaidConnect, which receives the boss data and
        // finishCallback.
        global::UnityEngine.GameObject gameObject = new global::UnityEngine.GameObject();
        BattleQuestRaidConnect battleQuestRaidConnect = gameObject.AddComponent<BattleQuestRaidConnect>();
        battleQuestRaidConnect.setup(data, finishCallback);
    }

    /// <summary>
    /// Passes the boss management id to the raid lobby view under "bossManageId" and hides the
    /// previous scene until the lobby ends.
    /// </summary>
    public static void openRaidLobby(int bossManageId, global::System.Action finishCallback)
    {
        HudMain.Instance.pushLayout("none");
        SceneManager.PrefabEndCallback prefabEndCallback = delegate(global::System.Collections.Hashtable hash)
        {
            HudMain.Instance.popLayout(null);
            if (finishCallback != null)
            {
                finishCallback();
            }
        };
        global::UnityEngine.GameObject prefab = SceneResources.load<global::UnityEngine.GameObject>("globalAssets.unity3d", "questSelectRaidLobbyWrapView");
        global::System.Collections.Hashtable param = new global::System.Collections.Hashtable
        {
            {
                "bossManageId",
                bossManageId
            }
        };
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, param, null, prefabEndCallback);
    }

    /// <summary>
    /// Unlike the other openers it pushes no HUD layout and keeps the previous scene visible, so
    /// the invite window appears over it.
    /// </summary>
    public static void openRaidInviteWnd(int bossManageId, global::System.Action finishCallback)
    {
        global::UnityEngine.GameObject prefab = BattleQuestRaidCallMemberWindow.createPrefab();
        global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
        hashtable.Add("bossManagedId", bossManageId);
        global::System.Collections.Hashtable param = hashtable;
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, param, null, delegate(global::System.Collections.Hashtable hash)
        {
            if (finishCallback != null)
            {
                finishCallback();
            }
        });
    }

    /// <summary>
    /// Shows the first-win reward list for the boss, using two message-table strings for the title
    /// and body.
    /// </summary>
    public static void openFirstWinRewardDetailWnd(QuestSelectDataHolder.RaidbossData bossData)
    {
        MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
        string listTitle = messageTableAccessor.getMessage("SystemMsg_RewardFirstFindList");
        string listBody = messageTableAccessor.getMessage("SystemMsg_RewardFirstFindBody");
        commonWindow.pushRaidRewardList(listTitle, listBody, null, null, bossData.BossId, bossData.GetFirstWinRewardLevelList);
    }

    /// <summary>
    /// The home delegate is stored under MiniRankingRoot's key, and it returns home through toHome.
    /// </summary>
    public static void openMiniRanking(global::System.Action finishCallback)
    {
        HudMain.Instance.pushLayout("none");
        SceneManager.PrefabEndCallback prefabEndCallback = delegate(global::System.Collections.Hashtable hash)
        {
            HudMain.Instance.popLayout(null);
            if (finishCallback != null)
            {
                finishCallback();
            }
        };
        global::System.Action homeDelegate = delegate
        {
            toHome();
        };
        global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
        hashtable.Add(MiniRankingRoot.homeDelegateKey_g, homeDelegate);
        global::UnityEngine.GameObject prefab = SceneResources.load<global::UnityEngine.GameObject>("globalAssets.unity3d", "miniRankingRoot");
        // Uses the general push with BeforeInvisible visibility rather than the invisiblePrev
        // shortcut; the end callback again pops the layout before finishCallback.
        ServiceLocator<SceneManager>.Instance.pushScenePrefab(SceneManager.PrevSceneVisibilityType.BeforeInvisible, prefab, hashtable, null, prefabEndCallback);
    }

    /// <summary>
    /// Same flow as openMiniRanking, including the MiniRankingRoot home key, but loads the champion
    /// league vote prefab.
    /// </summary>
    public static void openChampVote(global::System.Action finishCallback)
    {
        HudMain.Instance.pushLayout("none");
        SceneManager.PrefabEndCallback prefabEndCallback = delegate(global::System.Collections.Hashtable hash)
        {
            HudMain.Instance.popLayout(null);
            if (finishCallback != null)
            {
                finishCallback();
            }
        };
        global::System.Action homeDelegate = delegate
        {
            toHome();
        };
        global::System.Collections.Hashtable hashtable = new global::System.Collections.Hashtable();
        hashtable.Add(MiniRankingRoot.homeDelegateKey_g, homeDelegate);
        global::UnityEngine.GameObject prefab = SceneResources.load<global::UnityEngine.GameObject>("globalAssets.unity3d", "championLeagueVoteRoot");
        ServiceLocator<SceneManager>.Instance.pushScenePrefab(SceneManager.PrevSceneVisibilityType.BeforeInvisible, prefab, hashtable, null, prefabEndCallback);
    }

    public static void openHelpWindow()
    {
        HudMain.Instance.Generic.openHelpWindow("Html_Guide01");
    }

    /// <summary>
    /// Pushes the PvP drop list with no parameters or callbacks over the visible current scene.
    /// </summary>
    public static void openPvpDropListWindow()
    {
        global::UnityEngine.GameObject prefab = SceneResources.load<global::UnityEngine.GameObject>("globalAssets.unity3d", "questSelectPvpDropWrapView");
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, null, null, null);
    }
}
