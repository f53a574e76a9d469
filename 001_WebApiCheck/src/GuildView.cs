/*
 * Runs the guild screen, a scene prefab that reads its init hash on start and then shows one of
 * three layouts: the player's own guild, another guild passed in by a caller, or the menus for a
 * player with no guild. It then wires four tabs to panels to match that layout. Static helpers let
 * other screens push this view for another guild, write guild info into the player's status, and
 * run the invite flow through the RPC queue. Child views report user actions to eventCallback as
 * an EventId plus a hash. That handler reloads panels, pushes a nested copy of this view, or
 * closes the view with a result string for the caller's end callback. getSceneConditions saves the
 * current tab, the init hash and the member list scroll position, and onStart reads them back from
 * a "sceneConditions" entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildView : HudScenePrefab
{
    /// <summary>
    /// Actions that child views send to eventCallback. Join, Apply and MergerAccept always close
    /// this view with a result string, and ApplyCancel does so only in other-view mode; the
    /// pusher's end callback reads that string.
    /// </summary>
    public enum EventId
    {
        ToOther,
        Join,
        Leave,
        Apply,
        ApplyCancel,
        Search,
        Promote,
        Reset,
        ShowSetting,
        ShowDetail,
        Close,
        MergerAccept,
    }

    /// <summary>
    /// eventCallback itself calls this with a null hash for ShowDetail, so an event id cannot be
    /// assumed to always carry data.
    /// </summary>
    public delegate void GuildViewEventCallback(EventId eventId, Hashtable hash);

    /// <summary>
    /// initView assigns these as the panels' GameObject names, and the tab setup code passes them
    /// to panelManager_.BringIn to select a panel by name.
    /// </summary>
    public const string detailPanelName_g = "detailPanel";
    public const string memberListPanelName_g = "memberPanel";
    public const string listPanelName_g = "listPanel";
    public const string searchPanelName_g = "searchPanel";
    public const string createAndSettingPanelName_g = "createAndSettingPanel";
    public const string amenityPanelName_g = "amenityPanel";

    /// <summary>
    /// Keys of the init hash read by onStart. guildDataKey_g holds a GuildDataHolder. Only the
    /// presence of otherViewModeKey_g is checked, not its value. acceptInvitationKey_g holds a
    /// bool.
    /// </summary>
    public const string guildDataKey_g = "guildData";
    public const string otherViewModeKey_g = "ohterViewMode";
    public const string acceptInvitationKey_g = "acceptInviteation";

    /// <summary>
    /// Keys inside the scene conditions hash: getSceneConditions writes them, and onStart and
    /// setupJoinPanels read them back when the scene is restored.
    /// </summary>
    private const string sceneConditions_tabId = "sceneConditions_tabId";
    private const string sceneConditions_guildId = "sceneConditions_guildId";
    private const string sceneConditions_initHash = "sceneConditions_initHash";
    private const string sceneConditions_scrollPos = "sceneConditions_scrollPos";

    #region SERIALIZE
    /// <summary>
    /// Its CurrentPanel is compared against a target panel to decide whether to bring that panel in
    /// directly or through the manager.
    /// </summary>
    [SerializeField]
    // 各パネルの切り替え
    private UIPanelManager panelManager_;

    [SerializeField]
    // ボタンのルート
    private Transform tabRoot_ = null;

    [SerializeField]
    // 一覧パネルを開くボタン
    private UIPanelTab tab1Button_;
    [SerializeField]
    // ギルド詳細パネルを開くボタン
    private UIPanelTab tab2Button_;
    [SerializeField]
    // メンバー一覧パネルを開くボタン
    private UIPanelTab tab3Button_;
    [SerializeField]
    // 検索パネルを開くボタン
    private UIPanelTab tab4Button_;

    [SerializeField]
    // ギルド詳細パネル
    private UIPanel detailPanel_;
    [SerializeField]
    // メンバー一覧パネル
    private UIPanel memberListPanel_;
    [SerializeField]
    // ギルド一覧パネル
    private UIPanel listPanel_;
    [SerializeField]
    // ギルド検索パネル
    private UIPanel searchPanel_;
    [SerializeField]
    // ギルド作成、情報変更パネル
    private UIPanel createAndSettingPanel_;
    [SerializeField]
    // アメニティパネル
    private UIPanel amenityPanel_;

    [SerializeField]
    // ギルド詳細View
    GuildDetail detailView_;
    [SerializeField]
    // メンバー一覧View
    GuildMemberList memberListView_;
    [SerializeField]
    // ギルド一覧View
    GuildList listView_;
    [SerializeField]
    // ギルド検索View
    GuildSearch searchView_;
    [SerializeField]
    // ギルド作成、情報変更View
    GuildCreateAndSetting createAndSettingView_;
    [SerializeField]
    // アメニティView
    GuildAmenity amenityView_;

    [SerializeField]
    // オレンジ背景パネル
    GuildBgPanel orangeBgPanel_;
    [SerializeField]
    SpriteText emptyText_;

    [SerializeField]
    // ビルボード背景
    private BTButton bg_;

    /// <summary>
    /// タブ開閉演出用のオブジェクトリスト
    /// </summary>
    [SerializeField]
    private GameObject[] tabs_;
    #endregion

    private bool isJoin_ = false;  // ギルドに所属しているかどうか

    /// <summary>
    /// The selected tab. Join-mode handlers compare against it so the select sound plays only when
    /// the tab actually changes, and getSceneConditions turns it into an index from 0 to 3.
    /// </summary>
    private UIPanelTab curTab_;  // 現在開いているタブ
    /// <summary>
    /// Cache for the recommended list, fetched only once. Null means the next setupRecommendList
    /// fetches it again, and the "empty" result from a nested guild view clears it.
    /// </summary>
    private Hashtable recommendHash_;  // おすすめギルドの情報

    private SoundPlayer soundPlayer_;
    private MessageTableAccessor msgTA_;

    private bool isOtherViewMode_ = false;  // 他人のギルドを見ているかどうか
    /// <summary>
    /// Set just before a nested other-guild view is pushed and cleared in that view's end callback,
    /// so repeated ToOther events cannot push a second view on top.
    /// </summary>
    private bool isOpenOtherView_ = false;
    private bool acceptInvitation_ = false;  // 招待を受けるために開いているかどうか

    private bool isFromGuildSearch_ = false;

    /// <summary>
    /// Non-null only when the scene starts from saved conditions. It then picks the initial tab and
    /// makes the Android back key go home instead of back.
    /// </summary>
    private Hashtable conditionsHash_ = null;
    /// <summary>
    /// The init hash that getSceneConditions saves. It is stored only when non-empty, or when it is
    /// restored from saved conditions.
    /// </summary>
    private Hashtable initHash_ = null;

    /// <summary>
    /// Mirrors a guild into the player's status, where null means "no guild". Reinforcement caches
    /// reload only when membership changes. For example, with status id 12, an info with id 12
    /// reloads nothing, while an info with id 15 reloads the caches and the id becomes 15.
    /// </summary>
    public static void setGuildInfoToUserData(GuildInfo info, int authority)
    {
        if (info == null)
        {
            // The reload runs only when leaving a real guild; a status that is already 0 skips it.
            if (UserDataHolder.Own.Status.GuildId != 0)
            {
                summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
                cache.guildReinforceReload();
                cache.guildTournamentReinforceReload();
            }

            // GuildTournamentRank and GuildTournamentPoint are not touched in this branch and keep
            // their previous values.
            UserDataHolder.Own.Status.GuildId = 0;
            UserDataHolder.Own.Status.GuildName = string.Empty;
            UserDataHolder.Own.Status.GuildFlagId = string.Empty;
            UserDataHolder.Own.Status.GuildMemberAuthority = 0;
            UserDataHolder.Own.Status.GuildAdmissionProcedure = 0;
            UserDataHolder.Own.Status.GuildLevel = 0;
            UserDataHolder.Own.Status.IsRankerGuild = false;
        }
        else
        {
            if (info.GuildId != UserDataHolder.Own.Status.GuildId)
            {
                summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
                cache.guildReinforceReload();
                cache.guildTournamentReinforceReload();
            }

            UserDataHolder.Own.Status.GuildId = info.GuildId;
            UserDataHolder.Own.Status.GuildName = info.Name;
            UserDataHolder.Own.Status.GuildFlagId = info.FlagId;
            UserDataHolder.Own.Status.GuildMemberAuthority = authority;
            UserDataHolder.Own.Status.GuildAdmissionProcedure = info.ConsentId;
            UserDataHolder.Own.Status.GuildLevel = info.Level;
            UserDataHolder.Own.Status.IsRankerGuild = info.IsRankerGuild;
            UserDataHolder.Own.Status.GuildTournamentRank = info.GuildTournamentRank;
            UserDataHolder.Own.Status.GuildTournamentPoint = info.GuildTournamentPoint;
            // onStart treats a positive CacheGuildId as a guild id that overrides the status, so
            // clearing it here leaves the status id just written in charge.
            GuildDataHolder.Own.CacheGuildId = 0;
        }
    }

    /// <summary>
    /// A static caller has no MonoBehaviour, so the loading coroutine runs on HudMain's coroutine
    /// host and this method returns at once.
    /// </summary>
    public static void pushOtherGuildView(
        int guildId,
        SceneManager.PrefabStartCallback startCallback = null,
        SceneManager.PrefabEndCallback endCallback = null,
        bool acceptInvitation = false)
    {
        HudMain.Instance.HudCoroutines.startCoroutine(
            pushOtherGuildViewRoutine(guildId, startCallback, endCallback, acceptInvitation));
    }

    /// <summary>
    /// Input is locked before the load. The error window that follows unlocks it when it starts;
    /// the pushed view's start unlocks it here.
    /// </summary>
    private static IEnumerator pushOtherGuildViewRoutine(
        int guildId,
        SceneManager.PrefabStartCallback startCallback,
        SceneManager.PrefabEndCallback endCallback,
        bool acceptInvitation)
    {
        // A fresh holder is used, not GuildDataHolder.Own, so loading another guild goes into a
        // separate object.
        GuildDataHolder gdh = new GuildDataHolder();

        UIManager.instance.LockInput();
        // Steps the loader with one MoveNext per frame until it reports completion.
        IEnumerator routine = gdh.loadInfo(guildId);
        while (routine.MoveNext())
        {
            yield return null;
        }

        // The unlock is added only when info was loaded. Adding to a null delegate yields just the
        // new delegate, so this also works when no startCallback was given.
        if (!gdh.IsEmptyInfo) startCallback += delegate { UIManager.instance.UnlockInput(); };
        pushOtherGuildView(gdh, startCallback, endCallback, acceptInvitation);
    }

    public static void pushOtherGuildView(
        GuildDataHolder gdh,
        SceneManager.PrefabStartCallback startCallback,
        SceneManager.PrefabEndCallback endCallback,
        bool acceptInvitation = false,
        bool fromSearch = false)
    {
        // Empty info shows a one-button window instead of the view. Closing it reports "result" =
        // "empty", which the ToOther handler uses to refetch the recommended list.
        if (gdh.IsEmptyInfo)
        {
            MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

            commonWindow.pushOneButtonWindow(
                msgTa.getMessage("WindowMsg_226_Title"),
                msgTa.getMessage("WindowMsg_226_Body"),
                msgTa.getMessage("WindowMsg_OK"),
                startCallback,
                (Hashtable hash) =>
                {
                    Hashtable result = new Hashtable();
                    result.Add("result", "empty");
                    if (endCallback != null)
                    {
                        endCallback(result);
                    }
                });
        }
        else
        {
            // 先にHudを操作する
            HudMain.Instance.pushLayout("none", null);

            // The guild data is passed only for a guild other than the player's own. For example,
            // with own id 12 and gdh id 12, no data is passed and onStart falls back to
            // loadAndPanelSetting, which loads the own guild, with other-view mode still on.
            Hashtable initHash = new Hashtable();
            if (UserDataHolder.Own.Status.GuildId != gdh.Info.GuildId)
            {
                initHash.Add(guildDataKey_g, gdh);
            }
            // onStart checks only whether this key exists, so any value turns on other-view mode.
            initHash.Add(otherViewModeKey_g, true);
            initHash.Add(acceptInvitationKey_g, acceptInvitation);

            GameObject prefab = SceneResources.load<GameObject>(
                "globalAssets.unity3d",
                "guildView");
            // The previous scene becomes invisible. The end callback pops the "none" layout pushed
            // above and then forwards the result hash to the caller.
            ServiceLocator<SceneManager>.Instance.pushScenePrefab(
                SceneManager.PrevSceneVisibilityType.BeforeInvisible,
                prefab,
                initHash,
                startCallback,
                (Hashtable result) =>
                {
                    // 開始側に任せるとhudsceneが表示される場合があるので自分から積んでおく
                    HudMain.Instance.popLayout(null);
                    if (endCallback != null)
                    {
                        endCallback(result);
                    }
                });
        }
    }

    /// <summary>
    /// Shows a loading panel and locks input, then fetches the target player's info through the RPC
    /// queue and opens the invite editor prefilled with a random default message. A negative result
    /// calls notFoundCallback with the userId. A null result only hides the panel and unlocks
    /// input.
    /// </summary>
    public static void openInviteWindow(int userId, System.Action<int> notFoundCallback = null)
    {
        MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
        ConnectingPanel conPanel = ServiceLocator<ConnectingPanel>.Instance;
        conPanel.onEnable(ConnectingPanel.PanelType.Loading);
        UIManager.instance.LockInput();

        ArrayList targetIdList = new ArrayList();
        targetIdList.Add(userId);

        ServiceLocator<RpcQueue>.Instance.sequential(
            delegate (object sender)
            {
                // 相手の情報を取得
                WebApiClient webTa = (WebApiClient)sender;

                webTa.getTargetInfo(
                    targetIdList,
                    (object result) =>
                    {
                        // 返却値を受けて処理を分岐
                        conPanel.onDisable();
                        UIManager.instance.UnlockInput();

                        // No window follows here; the panel is already hidden and input unlocked,
                        // so the flow just ends.
                        if (result == null)
                        {
                            return;
                        }

                        HashAccessor ha = new HashAccessor((Hashtable)result);

                        if (ha.getInt("result") < 0)  // ユーザ情報の取得に失敗
                        {
                            if (notFoundCallback != null)
                            {
                                notFoundCallback.Invoke(userId);
                            }
                            return;
                        }

                        // 返却値から情報を抜き出し
                        PlayerInfo targetInfo = new PlayerInfo(userId.ToString(), ha["target_info"][userId.ToString()]);

                        // デフォルトの文章を決定
                        uint xorshiftSeed = (uint)(System.DateTime.Now.Ticks & 0xffffffff);
                        // The seed is the low 32 bits of DateTime.Now.Ticks, so repeated opens
                        // differ by time. The value from Range(0, 4) becomes a key suffix, e.g. 2
                        // gives "SystemMsg_GuildInviteDefault2". That template is formatted with
                        // the own guild name and passed through StringUtil.GetWraptext with 20 and
                        // 3.
                        Xorshift xorshift = new Xorshift(xorshiftSeed);
                        int random = xorshift.Range(0, 4);
                        string defaultText = msgTa.getMessage(StringUtil.format("SystemMsg_GuildInviteDefault{0}", random));
                        defaultText = StringUtil.format(defaultText, UserDataHolder.Own.Status.GuildName);
                        defaultText = StringUtil.GetWraptext(defaultText, 20, 3);

                        // 招待メールを編集
                        editAndSendInviteMail(targetInfo, defaultText);
                    });
            });
    }

    /// <summary>
    /// Opens the invite editor and, when the user confirms, sends the edited text via guildInvite.
    /// A negative result code picks a title and body message pair. The two RoleUser and RoleBot
    /// codes reopen this same editor with the sent text so the user can revise it; any other
    /// outcome ends with a one-button window.
    /// </summary>
    private static void editAndSendInviteMail(PlayerInfo targetInfo, string defaultText)
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        commonWindow.pushGuildInviteWindow(
            targetInfo,
            null,
            delegate (Hashtable confirmHash)
            {
                // A null confirm hash, or any answer other than Yes, ends the flow without
                // sending.
                if (confirmHash == null)
                {
                    return;
                }
                HashAccessor confirmHA = new HashAccessor(confirmHash);

                if (commonWindow_ContentYesNo.isResultYes(confirmHash))
                {
                    ConnectingPanel conPanel = ServiceLocator<ConnectingPanel>.Instance;
                    conPanel.onEnable(ConnectingPanel.PanelType.Loading);
                    UIManager.instance.LockInput();

                    // This edited text is both what is sent and what a re-edit puts back into the
                    // editor.
                    string message = confirmHA.getString(commonWindow.messageKey_g);
                    ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
                    {
                        WebApiClient webTa = (WebApiClient)sender;

                        // 招待メール送信
                        webTa.guildInvite(
                            int.Parse(targetInfo.UserId),
                            message,
                            (object result) =>
                            {
                                conPanel.onDisable();
                                UIManager.instance.UnlockInput();

                                HashAccessor resultHA = new HashAccessor((Hashtable)result);

                                int resultInt = resultHA.getInt("result");
                                if (resultInt < 0)  // 招待に失敗
                                {
                                    // Only the RoleUser and RoleBot cases set this, and they are
                                    // the only failures that reopen the editor after the notice.
                                    bool reEdit = false;

                                    string titleKey = string.Empty;
                                    string bodyKey = string.Empty;
                                    switch (resultInt)
                                    {
                                    case (int)WebApiClient.GuildResult.InviteFailedMessageBlank:
                                        titleKey = "WindowMsg_300_Title";
                                        bodyKey = "WindowMsg_300_Body";
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedMessageLong:
                                        titleKey = "WindowMsg_301_Title";
                                        bodyKey = "WindowMsg_301_Body";
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedMessageMatch_RoleUser:
                                        titleKey = "WindowMsg_302_Title";
                                        bodyKey = "WindowMsg_302_Body";
                                        reEdit = true;
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedMessageMatch_RoleBot:
                                        titleKey = "WindowMsg_303_Title";
                                        bodyKey = "WindowMsg_303_Body";
                                        reEdit = true;
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedMessageTimeout:
                                        titleKey = "WindowMsg_304_Title";
                                        bodyKey = "WindowMsg_304_Body";
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedSameGuild:
                                        titleKey = "WindowMsg_305_Title";
                                        bodyKey = "WindowMsg_305_Body";
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedInviteeLv:
                                        titleKey = "WindowMsg_324_Title";
                                        bodyKey = "WindowMsg_324_Body";
                                        break;
                                    case (int)WebApiClient.GuildResult.InviteFailedOwnGuildLv:
                                        titleKey = "WindowMsg_325_Title";
                                        bodyKey = "WindowMsg_325_Body";
                                        break;
                                    }

                                    commonWindow.pushOneButtonWindow(
                                        msgTA.getMessage(titleKey),
                                        msgTA.getMessage(bodyKey),
                                        msgTA.getMessage("SystemMsg_Confirmation"),
                                        null,
                                        delegate (Hashtable hash)
                                        {
                                            // Reopens with the user's last message rather than a
                                            // fresh default, and calls this method again for
                                            // another attempt.
                                            if (reEdit)
                                            {
                                                editAndSendInviteMail(targetInfo, message);
                                            }
                                        });
                                }
                                else  // 招待に成功
                                {
                                    commonWindow.pushOneButtonWindow(
                                        msgTA.getMessage("WindowMsg_307_Title"),
                                        msgTA.getMessage("WindowMsg_307_Body"),
                                        msgTA.getMessage("WindowMsg_OK"),
                                        null,
                                        null);
                                }
                            });
                    });
                }
            },
            defaultText,
            msgTA.getMessage("WindowMsg_Send"),
            msgTA.getMessage("WindowMsg_Cancel"));
    }

    /// <summary>
    /// True only when all three hold: in a guild (id above 0), authority not Client, and admission
    /// not InviteOnly. For example, GuildId 0 gives false whatever the other fields are.
    /// </summary>
    public static bool canInvite()
    {
        UserDataHolder userData = UserDataHolder.Own;
        if (0 < userData.Status.GuildId 
            && userData.Status.GuildMemberAuthority != (int)GuildMemberAuthority.Client
            && userData.Status.GuildAdmissionProcedure != (int)GuildAdmissionProcedure.InviteOnly)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Order matters here. Panels are reset first, saved conditions replace the init hash, child
    /// views are initialized, and then the chosen data path loads and wires the tabs before the
    /// header, the tab animation and the back key are set up.
    /// </summary>
    protected override IEnumerator onStart(Hashtable initHash)
    {
        initView();
        isOpenOtherView_ = false;

        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
        msgTA_ = Singleton<MessageTableAccessor>.Instance;

        // コネクティングパネルを表示しておく
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        // Stays visible through the whole load and is hidden only after the header and tabs are
        // set up.
        connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);

        if (initHash != null)
        {
            // An empty hash is not kept, so getSceneConditions leaves out the init hash entry in
            // that case.
            if (0 < initHash.Count)
            {
                initHash_ = initHash;
            }

            // For a restored scene, input is unlocked and the saved original init hash replaces
            // the incoming one, so the later branch sees the original keys.
            if (initHash.ContainsKey("sceneConditions"))
            {
                UIManager.instance.UnlockInput();

                conditionsHash_ = (Hashtable)initHash["sceneConditions"];
                if (conditionsHash_.ContainsKey(sceneConditions_initHash))
                {
                    initHash = (Hashtable)conditionsHash_[sceneConditions_initHash];
                    initHash_ = initHash;
                }

                if (conditionsHash_.ContainsKey(sceneConditions_scrollPos))
                {
                    float scrollPos = (float)conditionsHash_[sceneConditions_scrollPos];
                    // A saved position of 0 is skipped, which leaves the member list at its
                    // default scroll.
                    if (scrollPos != 0.0f)
                    {
                        memberListView_.setInitScrollPos(scrollPos);
                    }
                }
            }
        }

        // 初期化
        detailView_.init();
        memberListView_.init();
        amenityView_.init();

        orangeBgPanel_.setMask();

        // ビルボードの大きさを画面サイズに合わせる
        HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
        // The half sizes are doubled to cover the full screen; for example, halves of 480 and 320
        // give a 960 by 640 billboard.
        bg_.SetSize(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);
        bg_.CalcSize();

        // With a null init hash neither branch runs, so no guild data is loaded and no tab is
        // wired.
        if (initHash != null)
        {
            HashAccessor initHA = new HashAccessor(initHash);

            // 招待の受理による表示かどうか
            acceptInvitation_ = initHA.getBool(acceptInvitationKey_g);

            // 他人のギルドを見ているかどうか
            isOtherViewMode_ = initHA.hasKey(otherViewModeKey_g);

            // 画面遷移によるデータの受け渡し
            if (initHA.hasKey(guildDataKey_g))
            {
                GuildDataHolder gdh = initHA.get<GuildDataHolder>(guildDataKey_g);
                // setupJoinPanels reads gdh.LeaderMemberInfo and hands gdh to the member views, so
                // members are loaded first.
                yield return StartCoroutine(gdh.loadMember(gdh.Info.GuildId));  // 先にメンバー情報を取得する
                setupJoinPanels(gdh);
            }
            else
            {
                // A positive cached id overrides the status guild id once and is then cleared, so
                // loadAndPanelSetting loads that guild.
                int cacheGuildId = GuildDataHolder.Own.CacheGuildId;
                if (cacheGuildId > 0)
                {
                    UserDataHolder.Own.Status.GuildId = cacheGuildId;
                    GuildDataHolder.Own.CacheGuildId = 0;
                }

                yield return StartCoroutine("loadAndPanelSetting");
            }
        }

        HudMain.Instance.pushLayout("header", null);
        // The header's back action closes with no result, the second action goes home, and the
        // third opens the guild help page.
        HudMain.Instance.Generic.setupHeader(
            msgTA_.getMessage("HeaderMsg_019"),
            delegate ()
            {
                toBack(null);
            },
            delegate ()
            {
                QuestSelectSceneChanger.toHome();
            },
            delegate ()
            {
                HudMain.Instance.Generic.openHelpWindow("Html_Guide16");
            }
        );

        //タブの出現演出を開始
        StartCoroutine(TabUtil.InitTabs(tabs_));

        // 接続中パネルを消す
        connectingPanel.onDisable();

        StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.Guild, null, null));

        // 戻るボタンに対する処理を積む
        if (conditionsHash_ == null)
        {
            // A normal start returns to the pusher. A scene restored from conditions has no pusher
            // to return to, so back goes home. onClose pops this action by the stored id.
            androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => toBack(null));
        }
        else
        {
            androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => QuestSelectSceneChanger.toHome());
        }
    }

    /// <summary>
    /// Runs before any setup, so both layouts start from named, dismissed panels and unpressed,
    /// blank tabs. Name-based BringIn depends on these names being set.
    /// </summary>
    void initView()
    {
        // 各View名を設定
        detailPanel_.name = detailPanelName_g;
        memberListPanel_.name = memberListPanelName_g;
        listPanel_.name = listPanelName_g;
        searchPanel_.name = searchPanelName_g;
        createAndSettingPanel_.name = createAndSettingPanelName_g;
        amenityPanel_.name = amenityPanelName_g;

        // ボタンの名前を空に
        tab1Button_.Text = string.Empty;
        tab2Button_.Text = string.Empty;
        tab3Button_.Text = string.Empty;
        tab4Button_.Text = string.Empty;

        // 一度下げておく
        detailPanel_.Dismiss();
        memberListPanel_.Dismiss();
        listPanel_.Dismiss();
        searchPanel_.Dismiss();
        createAndSettingPanel_.Dismiss();
        amenityPanel_.Dismiss();

        // ボタンの状態を"押されていない"に戻しておく
        tab1Button_.Value = false;
        tab2Button_.Value = false;
        tab3Button_.Value = false;
        tab4Button_.Value = false;
    }

    // ギルドに加入しているかどうか確認し、タブの初期化とそれぞれの情報のセットアップを行う
    IEnumerator loadAndPanelSetting()
    {
        // Resets the own holder and loads members only when the status has a guild id. The joined
        // or unjoined branch then follows whatever IsOwn reports.
        GuildDataHolder.Own.init();
        int ownGuildId = UserDataHolder.Own.Status.GuildId;

        if (ownGuildId != 0)
        {
            yield return StartCoroutine(GuildDataHolder.Own.loadMember(ownGuildId));
        }

        // The joined branch loads info and the announcement, then syncs the status with the
        // player's own authority. Otherwise the status is cleared to "no guild".
        if (GuildDataHolder.Own.IsOwn)
        {
            yield return StartCoroutine(GuildDataHolder.Own.loadInfo(ownGuildId));
            yield return StartCoroutine(GuildDataHolder.Own.loadAnnounce());

            setGuildInfoToUserData(GuildDataHolder.Own.Info, GuildDataHolder.Own.SelfMemberInfo.Authority);
            setupJoinPanels(GuildDataHolder.Own);
        }
        else
        {
            setGuildInfoToUserData(null, 0);
            yield return StartCoroutine(setupUnjoinedPanels());
        }
    }

    // 未加入の状態に関する設定をする
    IEnumerator setupUnjoinedPanels()
    {
        // The unjoined layout uses three tabs (recommended list, create, search), so the fourth
        // tab is hidden.
        tab4Button_.gameObject.SetActive(false);

        tab1Button_.Text = msgTA_.getMessage("SystemMsg_GuildRecommend");
        tab2Button_.Text = msgTA_.getMessage("SystemMsg_GuildCreate");
        tab3Button_.Text = msgTA_.getMessage("SystemMsg_GuildSearch");

        GuildDataHolder.Own.init();

        tab1Button_.panel = listPanel_;
        tab2Button_.panel = createAndSettingPanel_;
        tab3Button_.panel = searchPanel_;

        // ギルド作成、情報変更Viewのセットアップ
        createAndSettingView_.init(
            GuildCreateAndSetting.Mode.Create,
            new GuildViewEventCallback(eventCallback));

        // 一覧パネルを開くボタンが選ばれた時の処理
        tab1Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                // Reruns on every selection, but after the first fetch it reuses recommendHash_.
                // The sound plays only when the tab actually changes.
                StartCoroutine("setupRecommendList");
                if (curTab_ != thisButton)
                {
                    curTab_ = thisButton;
                    soundPlayer_.sePlay("nt_sys_000");
                }
            }
        });

        // ギルド作成、情報変更パネルを開くボタンが選ばれた時の処理
        tab2Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                // The create view is reinitialized each time this tab is chosen, and the sound
                // plays on every selection.
                createAndSettingView_.init(
                    GuildCreateAndSetting.Mode.Create,
                    new GuildViewEventCallback(eventCallback));
                curTab_ = thisButton;
                soundPlayer_.sePlay("nt_sys_000");
            }
        });

        // 検索パネルを開くボタンが選ばれた時の処理
        tab3Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                searchView_.init(
                    new GuildViewEventCallback(eventCallback));
                curTab_ = thisButton;
                soundPlayer_.sePlay("nt_sys_000");
            }
            else
            {
                thisButton.panel = searchPanel_;
            }
        });

        // 初期値
        tab1Button_.SetState(0);
        tab2Button_.SetState(1);
        tab3Button_.SetState(1);

        curTab_ = tab1Button_;

        // When the list panel is already current, it is brought in directly; otherwise the manager
        // switches to it by name.
        if (listPanel_ == panelManager_.CurrentPanel)
        {
            listPanel_.BringIn();
        }
        else
        {
            panelManager_.BringIn(listPanelName_g);
        }

        // Also dismisses the joined-layout panels, which matters when this runs after leaving a
        // guild through resetUnjoinedRoutine.
        createAndSettingPanel_.Dismiss();
        searchPanel_.Dismiss();
        detailPanel_.Dismiss();
        memberListPanel_.Dismiss();
        amenityPanel_.Dismiss();

        // おすすめギルドリストの取得
        yield return StartCoroutine("setupRecommendList");
    }

    // 加入済みの状態に関する設定をする
    void setupJoinPanels(GuildDataHolder gdh)
    {
        // Sets up the joined layout for gdh, which may be the own guild or another one: tab
        // labels, tab-to-panel links, handlers, the initial tab and the child views, in that
        // order.
        tab4Button_.gameObject.SetActive(true);

        tab1Button_.Text = msgTA_.getMessage("SystemMsg_GuildDetail");
        tab2Button_.Text = msgTA_.getMessage("SystemMsg_GuildMemberList");
        tab3Button_.Text = msgTA_.getMessage("SystemMsg_GuildAmenity");
        tab4Button_.Text = msgTA_.getMessage("SystemMsg_GuildSearch");

        tab1Button_.panel = detailPanel_;
        tab2Button_.panel = memberListPanel_;
        tab3Button_.panel = amenityPanel_;
        tab4Button_.panel = searchPanel_;

        // ギルド詳細パネルを開くボタンが選ばれた時の処理
        tab1Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                if (curTab_ != thisButton)
                {
                    curTab_ = thisButton;
                    soundPlayer_.sePlay("nt_sys_000");
                }
            }
        });

        // メンバー一覧パネルを開くボタンが選ばれた時の処理
        tab2Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                // The member list is rebuilt from gdh each time this tab is chosen.
                memberListView_.setup(gdh);
                if (curTab_ != thisButton)
                {
                    curTab_ = thisButton;
                    soundPlayer_.sePlay("nt_sys_000");
                }
            }
        });

        // アメニティパネルを開くボタンが選ばれた時の処理
        tab3Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                if (curTab_ != thisButton)
                {
                    curTab_ = thisButton;
                    soundPlayer_.sePlay("nt_sys_000");
                }
            }
        });

        // 検索パネルを開くボタンが選ばれた時の処理
        tab4Button_.SetValueChangedDelegate((IUIObject obj) =>
        {
            UIPanelTab thisButton = (UIPanelTab)obj;
            if (thisButton.Value)
            {
                searchView_.init(
                    new GuildViewEventCallback(eventCallback));
                curTab_ = thisButton;
                soundPlayer_.sePlay("nt_sys_000");
            }
            else
            {
                thisButton.panel = searchPanel_;
            }
        });

        // The tab index comes from saved conditions when restoring and defaults to 0, the detail
        // tab.
        int tabId = 0;
        if (conditionsHash_ != null)
        {
            tabId = (int)conditionsHash_[sceneConditions_tabId];
        }

        // 初期値
        UIPanelTab[] tabs = { tab1Button_, tab2Button_, tab3Button_, tab4Button_ };
        UIPanel[] panels = { detailPanel_, memberListPanel_, amenityPanel_, searchPanel_ };
        string[] panelNames = { detailPanelName_g, memberListPanelName_g, amenityPanelName_g, searchPanelName_g };

        // The three arrays line up by index. For example, tabId 1 selects tab2Button_, brings in
        // memberListPanel_ and dismisses the other three.
        for (int i = 0; i < tabs.Length; ++i)
        {
            if (i == tabId)
            {
                tabs[i].SetState(0);
                curTab_ = tabs[i];
                panels[i].BringIn();
                panelManager_.BringIn(panelNames[i]);
            }
            else
            {
                tabs[i].SetState(1);
                panels[i].Dismiss();
            }
        }

        // ギルド詳細Viewのセットアップ
        detailView_.setup(gdh, new GuildViewEventCallback(eventCallback), isOtherViewMode_, acceptInvitation_);
        GuildMemberInfo leaderInfo = gdh.LeaderMemberInfo;
        detailView_.setupLeader(leaderInfo);

        // メンバー一覧Viewのセットアップ
        memberListView_.setup(gdh, new GuildViewEventCallback(eventCallback));


        // アメニティViewのセットアップ
        amenityView_.setup(gdh);

        // 自身の所属するギルドでない場合は一部タブを非表示にする
        if (!gdh.IsOwn)
        {
            // For a guild that is not the player's own, only the detail and member tabs remain,
            // and the unjoined-layout panels are deactivated.
            tab3Button_.gameObject.SetActive(false);
            tab4Button_.gameObject.SetActive(false);
            listPanel_.gameObject.SetActive(false);
            createAndSettingPanel_.gameObject.SetActive(false);
            searchPanel_.gameObject.SetActive(false);
        }
    }

    // おすすめギルドの表示をする
    IEnumerator setupRecommendList()
    {
        // The RPC callback clears isLoad, and the loop below polls it each frame. recommendHash_
        // is set before the request finishes, so later calls skip the fetch.
        bool isLoad = true;

        // 一度おすすめギルドの一覧を取得したらその後は再利用する
        if (recommendHash_ == null)
        {
            recommendHash_ = new Hashtable();

            ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
                {
                    // おすすめギルドの取得
                    WebApiClient webTa = (WebApiClient)sender;

                    webTa.getReccomendGuildList((object result) =>
                    {
                        HashAccessor resultHA = new HashAccessor((Hashtable)result);

                        // The list is stored under GuildList.listHashKey_g, the key instantSetup
                        // is given with this hash.
                        recommendHash_.Add(GuildList.listHashKey_g, resultHA.getHash("guild_list"));

                        isLoad = false;
                    });
                });
        }
        else
        {
            isLoad = false;
        }

        while (isLoad)
        {
            yield return null;
        }

        listView_.instantSetup(recommendHash_, new GuildViewEventCallback(eventCallback));

        // The empty-list message appears only when the list view reports no entries.
        if (listView_.IsEmpty())
        {
            emptyText_.Text = msgTA_.getMessage("SystemMsg_Empty_GuildRecommend");
        }
        else
        {
            emptyText_.Text = string.Empty;
        }
    }

    // 加入済みの状態でやり直し
    IEnumerator resetRoutine()
    {
        // Rebuilds from the player's status with a loading panel; it runs after join, apply,
        // cancel, merger and Reset.
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);

        yield return StartCoroutine("loadAndPanelSetting");

        connectingPanel.onDisable();
    }

    // 未加入の状態でやり直し
    IEnumerator resetUnjoinedRoutine()
    {
        // Switches to the unjoined layout without reloading own guild data. The recommended list
        // is fetched only if its cache is null.
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);

        yield return StartCoroutine(setupUnjoinedPanels());

        connectingPanel.onDisable();
    }

    // どこかのボタンが押された時の処理が書かれたイベントのコールバック
    void eventCallback(EventId eventId, Hashtable hash)
    {
        // Dispatches child-view actions to panel switches, reloads, nested guild views or closing
        // this view.
        HashAccessor ha = new HashAccessor(hash);

        switch (eventId)
        {
        case EventId.ToOther:
            {
                // Ignores the request while a nested guild view is already open.
                if (isOpenOtherView_)
                {
                    return;
                }

                // Undoes the 300-unit forward shift made at push. The listed results rebuild the
                // layout, "empty" also drops the cached list first, and other results only clear
                // the open flag.
                SceneManager.PrefabEndCallback endCallback = (Hashtable resHash) =>
                {
                    transform.localPosition += Vector3.back * 300;
                    if (resHash != null
                        && resHash.Contains("result"))
                    {
                        HashAccessor resHA = new HashAccessor(resHash);
                        string type = resHA.getString("result");

                        switch (type)
                        {
                        case "join":
                        case "apply":
                        case "cansel":
                        case "merger":
                            StartCoroutine("resetRoutine");
                            break;
                        case "empty":
                            // ギルド情報が取得できなかったときはリストを取り直す
                            recommendHash_ = null;
                            StartCoroutine("resetRoutine");
                            break;
                        }
                    }
                    isOpenOtherView_ = false;
                };

                if (ha.hasKey(guildDataKey_g))
                {
                    GuildDataHolder gdh = ha.get<GuildDataHolder>(guildDataKey_g);

                    // The player's own guild is shown in the detail panel here instead of pushing
                    // another view.
                    if (UserDataHolder.Own.Status.GuildId == gdh.Info.GuildId)
                    {
                        eventCallback(EventId.ShowDetail, null);
                    }
                    else
                    {
                        isOpenOtherView_ = true;
                        transform.localPosition += Vector3.forward * 300;

                        pushOtherGuildView(gdh, null, endCallback);
                    }
                }
                else
                {
                    // Without a holder, the hash must carry "guild_id" as a boxed int. The push by
                    // id loads the guild info first.
                    int guildId = (int)hash["guild_id"];
                    if (UserDataHolder.Own.Status.GuildId == guildId)
                    {
                        eventCallback(EventId.ShowDetail, null);
                    }
                    else
                    {
                        isOpenOtherView_ = true;
                        transform.localPosition += Vector3.forward * 300;

                        pushOtherGuildView(guildId, null, endCallback);
                    }
                }
            }
            break;
        case EventId.Join:
            {
                Hashtable h = new Hashtable();
                h.Add("result", "join");
                toBack(h);
            }
            break;
        case EventId.Leave:
            {
                // The status is cleared first. In other-view mode the view closes with no result,
                // so the pusher's end callback skips any reset; otherwise this view rebuilds as
                // unjoined.
                setGuildInfoToUserData(null, 0);

                if (isOtherViewMode_)
                {
                    toBack(null);
                }
                else
                {
                    StartCoroutine(resetUnjoinedRoutine());
                }
            }
            break;
        case EventId.Apply:
            {
                Hashtable h = new Hashtable();
                h.Add("result", "apply");
                toBack(h);
            }
            break;
        case EventId.ApplyCancel:
            {
                // Same as Leave, except that other-view mode reports "cansel" so the pusher
                // rebuilds its layout.
                setGuildInfoToUserData(null, 0);

                if (isOtherViewMode_)
                {
                    Hashtable h = new Hashtable();
                    h.Add("result", "cansel");
                    toBack(h);
                }
                else
                {
                    StartCoroutine(resetUnjoinedRoutine());
                }
            }
            break;
        // 検索結果からのギルド情報表示要求
        case EventId.Search:
            // The hash is the search result handed straight to the list view, and the empty
            // message is cleared whatever that result holds.
            if (listPanel_ == panelManager_.CurrentPanel)
            {
                listPanel_.BringIn();
            }
            else
            {
                panelManager_.BringIn(listPanel_);
            }
            listView_.instantSetup(hash, new GuildViewEventCallback(eventCallback));
            emptyText_.Text = string.Empty;
            break;
        case EventId.Promote:
            {
                // Copies the player's current authority from the own holder into the status, then
                // refreshes the leader shown in the detail view.
                UserDataHolder.Own.Status.GuildMemberAuthority
                    = GuildDataHolder.Own.SelfMemberInfo.Authority;
                GuildMemberInfo targetInfo = GuildDataHolder.Own.LeaderMemberInfo;
                detailView_.setupLeader(targetInfo);
            }
            break;
        case EventId.Reset:
            StartCoroutine("resetRoutine");
            break;
        case EventId.ShowSetting:
            // Opens the same create panel as the unjoined layout, but in Setting mode for editing
            // the current guild.
            if (createAndSettingPanel_ == panelManager_.CurrentPanel)
            {
                createAndSettingPanel_.BringIn();
            }
            else
            {
                panelManager_.BringIn(createAndSettingPanel_);
            }

            // ギルド作成、情報変更Viewのセットアップ
            createAndSettingView_.init(
                GuildCreateAndSetting.Mode.Setting,
                new GuildViewEventCallback(eventCallback));
            break;
        case EventId.ShowDetail:
            if (detailPanel_ == panelManager_.CurrentPanel)
            {
                detailPanel_.BringIn();
            }
            else
            {
                panelManager_.BringIn(detailPanel_);
            }

            // Always shows GuildDataHolder.Own, the player's own guild, with the current mode
            // flags.
            detailView_.setup(
                GuildDataHolder.Own,
                new GuildViewEventCallback(eventCallback),
                isOtherViewMode_,
                acceptInvitation_);
            
            // curTab_ is set first, so if setting Value fires tab1's join-mode handler, its
            // curTab_ check skips the sound.
            curTab_ = tab1Button_;
            tab1Button_.Value = true;

            // Passes the own guild's name on to the amenity view.
            setNewGuildName(GuildDataHolder.Own.Info.Name);

            break;
        case EventId.Close:
            toBack(hash);
            break;
        case EventId.MergerAccept:
            {
                Hashtable h = new Hashtable();
                h.Add("result", "merger");
                toBack(h);
            }
            break;
        }
    }

    /// <summary>
    /// Reaches the GuildAmenity component through the amenity panel object, not through the
    /// amenityView_ field.
    /// </summary>
    public void setNewGuildName(string newName)
    {
        if (amenityPanel_ != null)
        {
            amenityPanel_.GetComponent<GuildAmenity>().setNewGuildName(newName);
        }
    }

    /// <summary>
    /// Ignored unless this is the front scene and not already being deleted, so repeated back
    /// presses act once. The header layout pop runs first, and hash is passed to onDelete when the
    /// layout switch ends.
    /// </summary>
    private void toBack(Hashtable hash)
    {
        if (!IsFowardScene || isDeleting)
        {
            return;
        }
        HudMain.Instance.popLayout(delegate (HudLayoutSwitcher.LayoutEndEvent eve)
        {
            onDelete(hash);
        });
    }

    /// <summary>
    /// Releases the child views' list objects and pops the back key action pushed in onStart, then
    /// closes through the base class.
    /// </summary>
    protected override IEnumerator onClose()
    {
        // リストの追従を停止する
        detailView_.freeObject();

        // リストの追従を停止する
        memberListView_.freeObject();
        // チャットメニューが自動で消えない不具合の修正用
        amenityView_.destroyListObject();

        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        return base.onClose();
    }

    private void SetupTabs()
    {
        StartCoroutine(TabUtil.InitTabs(tabs_));
    }

    /// <summary>
    /// The tab index follows button position (tab1 is 0 through tab4 is 3), the same order
    /// setupJoinPanels uses. For example, the member tab saves 1 and restores memberListPanel_. No
    /// index is saved when curTab_ matches none of the tabs.
    /// </summary>
    public override Hashtable getSceneConditions()
    {
        // シーン遷移用 シーン状態を戻すための条件
        Hashtable condHash = new Hashtable();
        if (curTab_ == tab1Button_)
        {
            condHash[sceneConditions_tabId] = 0;
        }
        else if (curTab_ == tab2Button_)
        {
            condHash[sceneConditions_tabId] = 1;
        }
        else if (curTab_ == tab3Button_)
        {
            condHash[sceneConditions_tabId] = 2;
        }
        else if (curTab_ == tab4Button_)
        {
            condHash[sceneConditions_tabId] = 3;
        }

        if (initHash_ != null)
        {
            condHash[sceneConditions_initHash] = initHash_;
        }

        // Always stored as a float, which onStart unboxes as a float and ignores when it is 0.
        condHash[sceneConditions_scrollPos] = memberListView_.getScrollPos();

        return condHash;
    }
}
