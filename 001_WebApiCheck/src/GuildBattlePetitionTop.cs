/*
 * Drives the guild battle entry screen: it turns a server battle-state code into a screen State,
 * then switches frames, buttons and member lists to match. onStart fills the screen from a web API
 * result hash, and startForTournament fills it from GuildTournamentDataHolder. Both store the
 * restart callback in onRestart_, and failures and state changes hand it a Hashtable with a
 * "GuildBattleRestartResult" entry. Outside tournaments, while state_ is Matching, Update polls
 * the server through checkEndMatching and restarts the screen once matchingState_ leaves Matching.
 * join, guildBattleCancel and memberSelect wrap RPC calls in a loading panel and an input lock.
 */
using System;
using System.Collections;
using UnityEngine;

public class GuildBattlePetitionTop : MonoBehaviour
{
    /// <summary>
    /// HudUtil.setLabel pairs labelIds_ with labels_. Fixed indices 0, 2, 3, 5, 6, 9 to 13 and 18
    /// are then read or overwritten, so labels_ needs at least 19 entries or an
    /// IndexOutOfRangeException follows.
    /// </summary>
    [SerializeField] string[] labelIds_;
    [SerializeField] SpriteText[] labels_;

    /// <summary>
    /// preOnStart passes radioActivation an index (2), while both start methods pass a bool (state_
    /// != NoGuild).
    /// </summary>
    [SerializeField] GameObject[] allFrame_;

    // 未参加用.
    [SerializeField] GameObject buttonSearchGuild_;
    [SerializeField] SpriteText buttonSearchGuildText_;

    // ギルド情報.
    [SerializeField] Transform guildInfoAnchor_;

    /// <summary>
    /// The amenity loops run over amenityKeys_.Length and index guildAmenityLabels_ and
    /// guildAmenityValues_ with the same i, so both arrays need at least as many entries as
    /// amenityKeys_.
    /// </summary>
    [SerializeField] string[] amenityKeys_;
    [SerializeField] SpriteText[] guildAmenityLabels_;
    [SerializeField] SpriteText[] guildAmenityValues_;

    //右サイド.
    [SerializeField] GameObject[] rightSideFrame_;

    // エントリーしていない場合
    [SerializeField] GameObject[] stateParts_;  // 「メンバー選択画面へ」「ギルドバトルを開始」
    /// <summary>
    /// Index 0 gets a delegate that calls join(true) and index 1 one that calls join(false);
    /// radioActivation with isJoin picks which one is visible.
    /// </summary>
    [SerializeField] GameObject[] buttonJoin_;  // 「エントリーする」「エントリーしない」

    [SerializeField] UIButton buttonMemberSelect_;
    [SerializeField] UIButton buttonBattle_;

    // エントリーしている場合
    [SerializeField] UIScrollList scrollList_;   // メンバー
    [SerializeField] ScrollListSlider slider_;

    // マッチング中
    public enum MatchingState
    {
        /// <summary>
        /// Update sends these numbers on as GuildBattleRestartResult, so Matched reaches the
        /// restart handler as 201 and Cancel as 203.
        /// </summary>
        Matching = 200,
        Matched = 201,
        Cancel = 203
    }
    /// <summary>
    /// Only leaders and vice leaders see this button. In onStart it asks for confirmation and
    /// cancels matching; in startForTournament it opens member selection instead, or is disabled.
    /// </summary>
    [SerializeField] GameObject cancel_;

    // イメージ
    GameObject guildInfoInst_ = null;
    [SerializeField] Animator symbolAnimator_;

    // トーナメント用
    [SerializeField] UIButton guildInfoNormalBg_;
    [SerializeField] UIButton guildInfoTournamentBg_;
    [SerializeField] Transform tournamentTopBtnParent_;
    /// <summary>
    /// Created once, the first time setTournamentBtn runs, and reused on later calls.
    /// </summary>
    UIButton tournamentTopBtn_;

    /// <summary>
    /// displayTournamentGuildInfo reparents these transforms under the matching *Pos_ anchors.
    /// </summary>
    [SerializeField] Transform lavelPrivilegeBody_;
    [SerializeField] Transform guildBattleLabel_;
    [SerializeField] Transform guildBattleValues_;
    [SerializeField] Transform guildEtcValues_;
    [SerializeField] Transform guildEtcLabel_;
    [SerializeField] Transform labelPrivilegeBodyPos_;
    [SerializeField] Transform guildBattlePos_;
    [SerializeField] Transform etcPos_;

    // 画面の状態.
    enum State
    {
        /// <summary>
        /// getState fills this from GuildBattleDataHolder.BattleState, and State picks which branch
        /// and which stateParts_ entry both start methods use.
        /// </summary>
        NoGuild = 0,   // ギルド未加入.
        Open,   // ボタンアクティブ.
        Matching, // マッチング中
        MatchingNotChangeMember, // マッチング中で編成メンバー情報が変更されない状態。
        Battle,   // バトル中.
        WaitResult, // 結果待ち
        Close,    // ボタン非アクティブ.
    };

    // 初期化.
    State state_ = State.NoGuild;

    /// <summary>
    /// Written only inside the checkEndMatching RPC callback and reset by preOnStart. Update and
    /// the cancel button read it.
    /// </summary>
    MatchingState matchingState_ = MatchingState.Matching;
    float timeElapsed_ = 0.0f;
    /// <summary>
    /// Static, so every instance shares it. Update compares it with summed Time.deltaTime, which
    /// makes it a number of seconds.
    /// </summary>
    static float matchingCheckIntervalTime_g = 60.0f; // マッチングしているかどうか確認する頻度.

    /// <summary>
    /// Kept so Update can restart the screen. Both start methods set it, and they are also the only
    /// places state_ can become Matching, so Update never calls it before it is assigned.
    /// </summary>
    Func<Hashtable, IEnumerator> onRestart_;

    // Use this for initialization
    public void preOnStart()
    {
        // Resets the shared fields so that a previous matching poll cannot carry over into the
        // next start call.
        HudUtil.radioActivation(allFrame_, 2);
        state_ = State.NoGuild;
        matchingState_ = MatchingState.Matching;
        timeElapsed_ = 0.0f;
    }

    /// <summary>
    /// result is a BattleState code. resultHA must hold "is_matching_stop", "user_info" and
    /// "guild_info", plus "entry_info" when state_ is Matching.
    /// </summary>
    public IEnumerator onStart(int result, HashAccessor resultHA, Func<Hashtable, IEnumerator> onRestart)
    {
        HudUtil.setLabel(labels_, labelIds_);

        // 言語ごとにサイズ調整.
        localizeTextScale.LangScale[] foldingTimeLabel_scale =
        {
                           new localizeTextScale.LangScale("fr", 0.45f),
                       };
        // Each scale table lists only the languages that need shrinking; with French, for example,
        // label 0 is scaled to 0.45.
        labels_[0].transform.localScale = localizeTextScale.Instance.getScale(foldingTimeLabel_scale, labels_[0].transform);

        localizeTextScale.LangScale[] foldingDetailLabel_scale =
        {
                            new localizeTextScale.LangScale("de", 0.8f),
                            new localizeTextScale.LangScale("fr", 0.8f),
                            new localizeTextScale.LangScale("es", 0.8f)
                       };
        // labels_[11] shrinks to 0.8 for German, French and Spanish.
        labels_[11].transform.localScale = localizeTextScale.Instance.getScale(foldingDetailLabel_scale, labels_[11].transform);

        //ボタンテキスト（ギルドを探す）
        localizeTextScale.LangScale[] searchLangList = new localizeTextScale.LangScale[]
        {
            new localizeTextScale.LangScale("fr", 0.75f),
            new localizeTextScale.LangScale("es", 0.65f)
        };
        buttonSearchGuildText_.transform.localScale 
            = localizeTextScale.Instance.getScale(searchLangList, buttonSearchGuildText_.transform);

        // Every later branch depends on state_, so it is worked out first. A positive
        // is_matching_stop turns any state except Battle, StandBy and NotGuildMember into Close.
        state_ = getState(result, resultHA.getInt("is_matching_stop"));

        onRestart_ = onRestart;

        // The tournament background starts hidden; only the tournament path touches the related
        // layout.
        guildInfoTournamentBg_.gameObject.SetActive(false);
        setTournamentBtn();

        HudUtil.radioActivation(allFrame_, state_ != State.NoGuild);
        if (state_ == State.NoGuild)
        {
            // The search button pushes an empty layout and opens the guildView prefab scene. When
            // that scene ends, the layout is popped and the screen restarts with whatever
            // Hashtable the scene returned.
            HudUtil.setButtonDelegate(buttonSearchGuild_.GetComponent<UIButton>(), 
                string.Empty,
                () =>
                {
                    // 特にページングしているわけでもないので
                    // とりあえずnoneだし
                    HudMain.Instance.pushLayout("none",(obj) =>
                        {
                            GameObject guildView = SceneResources.load<GameObject>("globalAssets.unity3d", "guildView");
                            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(guildView,
                                null, null, (hashTable) =>
                                {
                                    HudMain.Instance.popLayout();
                                    StartCoroutine(onRestart(hashTable));
                                });
                        });
                }, false);
            // No guild means there is no guild data to read, so the coroutine stops here.
            yield break;
        }
        else
        {
            HashAccessor userInfoHA = resultHA.getHashAccessor("user_info");

            int authority = userInfoHA.getInt("authority");
            GuildInfo guildInfo = new GuildInfo(resultHA.getHash("guild_info"));

            // Leaders and vice leaders both count as masters, and only masters get member
            // selection and cancel controls.
            bool isMaster = (authority == (int)GuildMemberInfo.Authoritys.LEADER) || (authority == (int)GuildMemberInfo.Authoritys.VICE_LEADER);
            // The default of 1 means a missing "battle_entry" key is treated as entered.
            bool isJoin = userInfoHA.getInt("battle_entry", 1) == 1;


            // ギルド情報.
            if (guildInfoInst_ != null)
            {
                // Destroying the old panel keeps repeated onStart calls from stacking guild panels
                // under the anchor.
                Destroy(guildInfoInst_);
                guildInfoInst_ = null;
            }

            // ギルド情報パネルの読み込み.
            guildInfoInst_ = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "guildStatusPanel")) as GameObject;

            // データ設定.
            GuildStatusPanel statusPanel = guildInfoInst_.GetComponent<GuildStatusPanel>();
            statusPanel.setup(guildInfo);
            // The parent is set after instantiation, and a zero localPosition then places the
            // panel exactly on guildInfoAnchor_.
            guildInfoInst_.transform.parent = guildInfoAnchor_;
            guildInfoInst_.transform.localPosition = Vector3.zero;

            for (int i = 0; i < amenityKeys_.Length; i++)
            {
                // Each amenity's name, value text and colour come from the guild level and the key
                // at the same index.
                HudUtil.GuildAmenityDisplayInfo info = HudUtil.getGuildAmenityDisplayInfo(guildInfo.Level, amenityKeys_[i]);
                guildAmenityLabels_[i].Text = info.nameString_;
                guildAmenityValues_[i].Text = info.valueString_;
                guildAmenityValues_[i].Color = info.valueStringColor;
            }

            //エントリー前（ギルバト参加開始しているが、参加していないという状態のこと）
            if (state_ != State.Matching)
            {
                // Every state other than Matching lands here. MatchingNotChangeMember matches no
                // case in the switch below, so stateParts_ keeps whatever activation it already
                // had.
                HudUtil.radioActivation(rightSideFrame_, 0);
                HudUtil.radioActivation(buttonJoin_, isJoin);
                HudUtil.setButtonDelegate(buttonJoin_[0].GetComponent<UIButton>(), "nt_sys_000", () => { StartCoroutine(join(true, onRestart)); }, false);
                HudUtil.setButtonDelegate(buttonJoin_[1].GetComponent<UIButton>(), "nt_sys_000", () => { StartCoroutine(join(false, onRestart)); }, false);

                switch (state_)
                {
                case State.Open:
                    // For Open, radioActivation receives isMaster; masters also get a
                    // member-select button that runs memberSelect.
                    HudUtil.radioActivation(stateParts_, isMaster);
                    if (isMaster)
                    {
                        HudUtil.setButtonDelegate(buttonMemberSelect_, "nt_sys_000", () => { memberSelect(onRestart); }, false);
                    }
                    break;

                case State.Battle:
                    // Battle, WaitResult and Close show stateParts_ entries 2, 3 and 4 in that
                    // order. Only Battle wires a button, which leads into the battle scene.
                    HudUtil.radioActivation(stateParts_, 2);
                    setBtnToBattleMain(buttonBattle_);
                    break;
                case State.WaitResult:
                    HudUtil.radioActivation(stateParts_, 3);
                    break;
                case State.Close:
                        HudUtil.radioActivation(stateParts_, 4);
                    break;
                }

            }
            //エントリー済み
            else
            {
                // Entered and matching: this shows the member list frame and replays the symbol
                // animation.
                HudUtil.radioActivation(rightSideFrame_, 1);
                symbolAnimator_.SetTrigger("politicAnimation");

                //マッチング中
                cancel_.SetActive(isMaster);
                if (isMaster)
                {
                    HudUtil.setButtonDelegate(cancel_.GetComponent<UIButton>(), "nt_sys_001", () =>
                        {
                            // The cancel tap does nothing once checkEndMatching has recorded
                            // Matched or Cancel. Update restarts the screen in that case.
                            if (matchingState_ == MatchingState.Matching)   // メールが届いていない.
                            {
                                guildBattleCancel(onRestart);
                            }
                        }, false);
                }

                // The list is cleared before refilling so a restart does not append duplicates.
                scrollList_.ClearList(true);

                HashAccessor entryInfoHA = resultHA.getHashAccessor("entry_info");
                HashAccessor membersHA = entryInfoHA.getHashAccessor("member");
                // Members are keyed "0", "1", … in entry order. The shown position is the key plus
                // one, so key "0" is displayed as member 1.
                for (int i = 0; i < membersHA.Count; i++)
                {
                    string key = i.ToString();

                    GameObject memberInfo = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "guildMemberSimpleObject")) as GameObject;

                    GuildMemberSimpleObject simpleMemberObj = memberInfo.GetComponent<GuildMemberSimpleObject>();
                    // Every row shares the static openMonsterDetail handler and therefore its
                    // bDetailLock_ flag.
                    simpleMemberObj.DelOpenMonsterDetail_ = openMonsterDetail;
                    simpleMemberObj.setup(new GuildMemberInfo(membersHA.getHash(key)), int.Parse(key) + 1, true);

                    memberInfo.transform.localPosition = Vector3.zero;
					scrollList_.AddItem(memberInfo);
                }

                // calcSize runs once, after all rows are added, so the slider matches the final
                // list length.
                slider_.calcSize();
            }
        }

        yield return null;
    }

    void OnEnable()
    {
        // Runs each time the object is re-enabled. The activeInHierarchy check limits the trigger
        // to animators that are currently active.
        if (symbolAnimator_.gameObject.activeInHierarchy == true)
        {
            symbolAnimator_.SetTrigger("politicAnimation");
        }
    }

    void Update()
    {
        // Polling happens only in the plain Matching state; MatchingNotChangeMember does not poll.
        if (state_ == State.Matching)
        {
            GuildBattleMain main = Singleton<GuildBattleMain>.Instance;
            // Tournament screens are driven by GuildTournamentDataHolder, so the timer neither
            // advances nor checks here.
            if (main.IsTournament())
            {
                return;
            }
            //マッチング終了を定時で確認
            timeElapsed_ += Time.deltaTime;
            // For example, once the summed frame time passes 60 seconds and matchingState_ is
            // still Matching, the timer resets and one server check may start.
            if ((timeElapsed_ > matchingCheckIntervalTime_g && (matchingState_ == MatchingState.Matching)))
            {
                timeElapsed_ = 0.0f;
                // The timer has already been reset, so if a WebViewObject is present this check is
                // skipped and the next one waits another full interval.
                WebViewObject[] objs = GameObject.FindObjectsOfType<WebViewObject>();
                if (objs.Length <= 0)
                {
                    StartCoroutine(checkEndMatching());
                }
            }

            //マッチング確認
            if (matchingState_ != MatchingState.Matching)
            {
                // Once a check records Matched or Cancel, the screen restarts with that numeric
                // state, for example 201 for Matched.
                StartCoroutine(onRestart_(new Hashtable() { { "GuildBattleRestartResult", (int)matchingState_ } }));
            }


        }
    }

    // ギルドバトルのマッチング状態を確認する.
    IEnumerator checkEndMatching()
    {
        // Cleared by the RPC callback. The loop below keeps the coroutine alive until the response
        // has set matchingState_.
        bool isChecking = true;

        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            WebApiClient client = sender as WebApiClient;

            //マッチング中であるかを再確認。
            client.getGuildBattleState(true,
                (result) =>
                {
                    HashAccessor resultHA = new HashAccessor((Hashtable)result);
                    // A code at or above StandBy counts as matched, and exactly EntryNow as still
                    // matching. Every other code, including those below EntryNow, counts as
                    // cancelled, so this relies on the numeric order of BattleState.
                    int gvgResult = resultHA.getInt("result");

                    //マッチング終了判定
                    if (gvgResult >= (int)GuildBattleDataHolder.BattleState.StandBy)		// マッチング終了.
                    {
                        matchingState_ = MatchingState.Matched;
                    }
                    //マッチング継続
                    else if (gvgResult == (int)GuildBattleDataHolder.BattleState.EntryNow)	// マッチング中.
                    {
                        matchingState_ = MatchingState.Matching;
                    }
                    //マッチングキャンセル
                    else
                    {
                        matchingState_ = MatchingState.Cancel;
                    }

                    isChecking = false;
                });
        });


        // The loop yields one frame at a time, so a request that never answers keeps this
        // coroutine waiting.
        while (isChecking)
        {	// チェック完了まで待つ.
            yield return null;
        }
    }

    /// <summary>
    /// enable true enters the player into the battle and false declines. The loading panel and
    /// input lock stay on until the server replies.
    /// </summary>
    IEnumerator join(bool enable, Func<Hashtable, IEnumerator> onRestart)
    {
        // 更新中はロック.
        bool isLoad = true;
        bool isRestart = false;
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
        UIManager.instance.LockInput();

        // Captured by the callback so the failure code can be passed to onRestart after the wait
        // loop.
        int apiResult = 0;

        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            WebApiClient client = sender as WebApiClient;
            client.setGuildBattleMemberJoin(enable,
                (result) =>
                {
                    HashAccessor resultHA = new HashAccessor((Hashtable)result);

                    apiResult = resultHA.getInt("result");

                    // On success the screen is not rebuilt: only the join buttons flip. In
                    // tournaments the holder's IsJoinBattle is updated so a later
                    // startForTournament shows the same choice.
                    if (apiResult == (int)JOIN_RESULT.SUCCESS)
                    {
                        HudUtil.radioActivation(buttonJoin_, enable);
                        GuildBattleMain main = Singleton<GuildBattleMain>.Instance;
                        if (main.IsTournament())
                        {
                            GuildTournamentDataHolder holder = Singleton<GuildTournamentDataHolder>.Instance;
                            holder.IsJoinBattle = enable;
                        }

                    }
                    else
                    {
                        // Any non-success code rebuilds the screen and passes that code along.
                        isRestart = true;
                    }

                    isLoad = false;
                });
        });


        // Input is unlocked only after the callback has cleared isLoad, so the user cannot send a
        // second join while one is pending.
        while (isLoad)
        { yield return null; }

        UIManager.instance.UnlockInput();
        connectingPanel.onDisable();

        if (isRestart)
        {
            StartCoroutine(onRestart(new Hashtable() { { "GuildBattleRestartResult", apiResult } }));
        }
    }

    /// <summary>
    /// Shows a yes/no window first; answering no leaves everything unchanged.
    /// </summary>
    void guildBattleCancel(Func<Hashtable, IEnumerator> onRestart)
    {
        MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
        commonWindow.pushYesNoWindow(
            messageTable.getMessage("WindowMsg_381_Title"),
            messageTable.getMessage("WindowMsg_381_Body"),
            null,
            (res) =>
            {
                if (commonWindow_ContentYesNo.isResultYes(res))
                {
                    // 更新中はロック.
                    ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
                    // Input stays locked from the moment yes is chosen until the cancel response
                    // arrives.
                    connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
                    UIManager.instance.LockInput();
                    ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
                        {
                            WebApiClient client = sender as WebApiClient;
                            client.setGuildBattleCancel(
                                (resultObj) =>
                                {
                                    HashAccessor resultHA = new HashAccessor((Hashtable)resultObj);

                                    int apiResult = resultHA.getInt("result");

                                    // The response handling unlocks input, refreshes battle info
                                    // through loadLightState, and then restarts with the API code
                                    // whether the cancel succeeded or not.
                                    UIManager.instance.UnlockInput();
                                    connectingPanel.onDisable();

                                    GuildBattleMain main = Singleton<GuildBattleMain>.Instance;
                                    //ギルバト情報更新
                                    main.loadLightState();

                                    StartCoroutine(onRestart(new Hashtable() { { "GuildBattleRestartResult", apiResult } }));
                                });
                        });
                }
            });
    }

    // メンバー選択へ.
    void memberSelect(Func<Hashtable, IEnumerator> onRestart)
    {
        // 更新中はロック.
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        // Fetches current members before showing the selector, with the screen locked until the
        // reply arrives.
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
        UIManager.instance.LockInput();

        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            WebApiClient client = sender as WebApiClient;
            // 情報更新.
            client.getGuildBattleMembersJoin(
                (resultObj) =>
                {
                    // ロック解除.
                    UIManager.instance.UnlockInput();
                    // The lock is released before the result is checked, so both the success and
                    // failure paths below run with input enabled.
                    connectingPanel.onDisable();

                    HashAccessor resultHA = new HashAccessor((Hashtable)resultObj);

                    int apiResult = resultHA.getInt("result");

                    // On success the member-select window opens. The screen restarts only if that
                    // window returns a hash containing "GuildBattleRestartResult"; otherwise it
                    // stays as it is.
                    if (apiResult == (int)JOIN_RESULT.SUCCESS)
                    {
                        commonWindow.guildBattleMemberSelect(resultHA.getHash("members"), null, (hash)=>
                        {
                                if(hash != null && hash.ContainsKey("GuildBattleRestartResult"))
                                {
                                    //所得出来ない場合はエラー表記
                                    StartCoroutine(onRestart.Invoke(hash));
                                }
                        });
                    }
                    else
                    {
                        // A failed fetch restarts immediately with the API code.
                        StartCoroutine(onRestart(new Hashtable() { { "GuildBattleRestartResult", apiResult } }));
                    }
                });

        });
    }

    // ギルドバトル状態から画面の状態を取得する.
    State getState(int result, int isMatchingStop)
    {
        // Close is the default, so Result and any code not listed map to Close. Battle, StandBy
        // and NotGuildMember return early, so isMatchingStop cannot override them.
        State ret = State.Close;
        switch ((GuildBattleDataHolder.BattleState)result)
        {
        case GuildBattleDataHolder.BattleState.EntryYet:
            ret = State.Open;
            break;
        case GuildBattleDataHolder.BattleState.EntryNow:
            ret = State.Matching;
            break;
        case GuildBattleDataHolder.BattleState.AutoMatching:
            ret = State.MatchingNotChangeMember;
            break;
        case GuildBattleDataHolder.BattleState.Battle:
        case GuildBattleDataHolder.BattleState.StandBy:
            return State.Battle;
        case GuildBattleDataHolder.BattleState.WaitJudge:
            ret = State.WaitResult;
            break;
        case GuildBattleDataHolder.BattleState.Result:
            break;
        case GuildBattleDataHolder.BattleState.NotGuildMember:
            return State.NoGuild;
        }

        // For example, EntryYet with isMatchingStop 1 ends as Close rather than Open.
        if (isMatchingStop > 0)
        {
            ret = State.Close;
        }

        return ret;
    }

    /// <summary>
    /// The button clears all scenes, HUD layouts and Android back-key actions, then opens the
    /// GuildBattleTop scene.
    /// </summary>
    void setBtnToBattleMain(UIButton button)
    {
        UIButton _bt = button;
        string _se = "nt_sys_000";
        System.Action _pushButtonFunc = () =>
        {
            //現在表示中のシーンを消去.
            SceneManager _sceneManager = ServiceLocator<SceneManager>.InstanceOrNull;
            // InstanceOrNull is used so a missing SceneManager skips the clear instead of failing.
            if (null != _sceneManager)
            {
                _sceneManager.removeAllScene();
            }

            HudMain _hudMain = HudMain.Instance;
            if (null != _hudMain)
            {
                _hudMain.clearLayout();

                // androidのバックキーの登録を全て消す.
                _hudMain.clearAndroidBackKeyAction();
            }

            GuildTournamentDataHolder holder = Singleton<GuildTournamentDataHolder>.Instance;
            // The tournament holder is pointed at the latest battle of our own guild before the
            // battle scene loads.
            holder.WatchLatestOurBattleInfo();
            HudMain.Instance.pushLayout("none",
                (LayoutEndObj) =>
                {
                    GameObject guildView = SceneResources.load<GameObject>("globalAssets.unity3d", "GuildBattleTop");
                    ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(guildView,
                        null, (prefabObj) =>
                        {
                            // The back button is disabled when the new scene starts, and the
                            // holder's optional start and end callbacks are forwarded.
                            HudMain.Instance.Generic.BackButtonEnable = false;
                            if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                            {
                                HudMain.Instance.CallbackHolder.SceneStartCallback();
                            }
                        }, (hashTable) =>
                        {
                            if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                            {
                                HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                            }
                        });
                });
        };
        HudUtil.setButtonDelegate(_bt, _se, _pushButtonFunc, false);
    }


    // トーナメント用の実装.
    public void startForTournament(Func<Hashtable, IEnumerator> onRestart)
    {
        // Reads all state from GuildTournamentDataHolder instead of an API result, and builds the
        // same right-side layouts as onStart, with tournament labels and disabled controls in some
        // states.
        GuildTournamentDataHolder holder = Singleton<GuildTournamentDataHolder>.Instance;
        GuildTournamentDataHolder.TableData data = Singleton<GuildTournamentDataHolder>.Instance.LatestTableData;

        //ギルド情報パネルの見た目変更
        displayTournamentGuildInfo();
        //ラベル変更
        setLabelForTournament();

        // Passing 0 means the stop flag never forces Close on the tournament path.
        state_ = getState((int)data.BattleState, 0);

        onRestart_ = onRestart;

        HudUtil.radioActivation(allFrame_, state_ != State.NoGuild);
        int authority = holder.MyAuthority;
        bool isMaster = authority == (int)GuildMemberInfo.Authoritys.LEADER || authority == (int)GuildMemberInfo.Authoritys.VICE_LEADER;
        // IsJoinBattle is the value join updates after a successful call.
        bool isJoin = holder.IsJoinBattle;

        //ギルドパネル
        setGuildInfoForTournament(data);

        //マッチング中かどうか
        if (holder.OwnEntriedGuildMembers != null)
        {
            // Both matching states show the entered member list here, but only plain Matching
            // gives masters a working button.
            if (state_ == State.Matching || state_ == State.MatchingNotChangeMember)
            {
                HudUtil.radioActivation(rightSideFrame_, 1);

                symbolAnimator_.SetTrigger("politicAnimation");

                //マッチング中
                cancel_.SetActive(isMaster);
                if (isMaster)
                {
                    // In MatchingNotChangeMember the button stays visible but disabled; otherwise
                    // it reopens member selection.
                    if (state_ == State.MatchingNotChangeMember)
                    {
                        cancel_.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                    else
                    {
                        HudUtil.setButtonDelegate(cancel_.GetComponent<UIButton>(), "nt_sys_000", () =>
                        {
                            memberSelect(onRestart);
                        }, false);
                    }


                }

                scrollList_.ClearList(true);

                // The loop uses PaticipateMemberNum rather than the list length, so
                // OwnEntriedGuildMembers must hold at least that many entries.
                for (int i = 0; i < holder.PaticipateMemberNum; i++)
                {
                    string key = i.ToString();
                    Hashtable hash = holder.OwnEntriedGuildMembers[i].GetHash();

                    GameObject memberInfo = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "guildMemberSimpleObject")) as GameObject;

                    GuildMemberSimpleObject simpleMemberObj = memberInfo.GetComponent<GuildMemberSimpleObject>();
                    simpleMemberObj.DelOpenMonsterDetail_ = openMonsterDetail;
                    simpleMemberObj.setup(new GuildMemberInfo(hash), int.Parse(key) + 1, true);

                    memberInfo.transform.localPosition = Vector3.zero;
                    scrollList_.AddItem(memberInfo);
                }

                slider_.calcSize();
            }
            else
            {
                // Members exist, but the state is not a matching one, so the entry controls are
                // shown as in onStart.
                HudUtil.radioActivation(rightSideFrame_, 0);
                HudUtil.radioActivation(buttonJoin_, isJoin);
                HudUtil.setButtonDelegate(buttonJoin_[0].GetComponent<UIButton>(), "nt_sys_000", () => { StartCoroutine(join(true, onRestart)); }, false);
                HudUtil.setButtonDelegate(buttonJoin_[1].GetComponent<UIButton>(), "nt_sys_000", () => { StartCoroutine(join(false, onRestart)); }, false);

                switch (state_)
                {
                case State.Open:
                // In tournaments, Open and Matching share the master-only member-select button.
                case State.Matching:
                    {
                        HudUtil.radioActivation(stateParts_, isMaster);
                        if (isMaster)
                        {
                            HudUtil.setButtonDelegate(buttonMemberSelect_, "nt_sys_000", () => { memberSelect(onRestart); }, false);
                        }
                    }
                    break;

                //トーナメントのみ、参加希望の人数が足りなくて、ギルドバトルには参加しないが、エントリーするかどうかは表示する
                case State.MatchingNotChangeMember:
                    {
                        HudUtil.radioActivation(stateParts_, isMaster);
                        if (isMaster)
                        {
                            // For masters the member-select button stays visible but is disabled.
                            buttonMemberSelect_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
                        }
                    }
                    break;

                case State.Battle:
                    HudUtil.radioActivation(stateParts_, 2);
                    setBtnToBattleMain(buttonBattle_);
                    break;
                case State.WaitResult:
                    HudUtil.radioActivation(stateParts_, 3);
                    break;
                case State.Close:
                    HudUtil.radioActivation(stateParts_, 4);
                    break;
                }
            }
        }
        else
        {			// エントリー前.
            // Without entered members the same entry controls and switch are used as in the branch
            // above.
            HudUtil.radioActivation(rightSideFrame_, 0);
            HudUtil.radioActivation(buttonJoin_, isJoin);
            HudUtil.setButtonDelegate(buttonJoin_[0].GetComponent<UIButton>(), "nt_sys_000", () => { StartCoroutine(join(true, onRestart)); }, false);
            HudUtil.setButtonDelegate(buttonJoin_[1].GetComponent<UIButton>(), "nt_sys_000", () => { StartCoroutine(join(false, onRestart)); }, false);

            switch (state_)
            {
            case State.Open:
            case State.Matching:
                {
                    HudUtil.radioActivation(stateParts_, isMaster);
                    if (isMaster)
                    {
                        HudUtil.setButtonDelegate(buttonMemberSelect_, "nt_sys_000", () => { memberSelect(onRestart); }, false);
                    }
                }
                break;

            case State.MatchingNotChangeMember:
                {
                    // Masters see the member-select button in its disabled state.
                    HudUtil.radioActivation(stateParts_, isMaster);
                    if (isMaster)
                    {
                        buttonMemberSelect_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                }
                break;

            case State.Battle:
                HudUtil.radioActivation(stateParts_, 2);
                setBtnToBattleMain(buttonBattle_);
                break;
            case State.WaitResult:
                HudUtil.radioActivation(stateParts_, 3);
                break;
            case State.Close:
                HudUtil.radioActivation(stateParts_, 4);
                break;
            }
        }
    }


    /// <summary>
    /// Mirrors the guild panel setup in onStart, but takes the guild hash from the tournament table
    /// data.
    /// </summary>
    void setGuildInfoForTournament(GuildTournamentDataHolder.TableData data)
    {
        if (guildInfoInst_ != null)
        {
            Destroy(guildInfoInst_);
            guildInfoInst_ = null;
        }

        // Here the GuildInfo is filled through setInfo instead of the Hashtable constructor used
        // in onStart.
        GuildInfo guildInfo = new GuildInfo();
        Hashtable src = data.GetMyGuildHash();

        guildInfo.setInfo(src);

        // ギルド情報パネルの読み込み.
        guildInfoInst_ = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "guildStatusPanel")) as GameObject;

        // データ設定.
        GuildStatusPanel statusPanel = guildInfoInst_.GetComponent<GuildStatusPanel>();
        statusPanel.setup(guildInfo);
        guildInfoInst_.transform.parent = guildInfoAnchor_;
        guildInfoInst_.transform.localPosition = Vector3.zero;

        for (int i = 0; i < amenityKeys_.Length; i++)
        {
            HudUtil.GuildAmenityDisplayInfo info = HudUtil.getGuildAmenityDisplayInfo(guildInfo.Level, amenityKeys_[i]);
            guildAmenityLabels_[i].Text = info.nameString_;
            guildAmenityValues_[i].Text = info.valueString_;
            guildAmenityValues_[i].Color = info.valueStringColor;
        }
    }


    //トーナメント版アイコンの張り付け
    void setTournamentBtn()
    {
        if (tournamentTopBtn_ == null)
        {
            // The banner prefab comes from the bundle for the current language, so each language
            // can supply its own artwork.
            string langstr = ServiceLocator<Configs>.Instance.getLanguageAssetName();
            GameObject prefab = SceneResources.load<GameObject>(langstr, "gvgPetitionTopBanner");
            GameObject obj = GameObject.Instantiate(prefab) as GameObject;

            obj.transform.parent = tournamentTopBtnParent_;
            obj.transform.localPosition = Vector3.zero;
            tournamentTopBtn_ = obj.GetComponent<UIButton>();

        }
        // When the "guildTournamentEnable" define is not 1, the banner is still created but gets
        // no tap handler.
        int used = (int)Singleton<DefinesTableAccessor>.Instance.getValue("guildTournamentEnable");
        if (used != 1)
        {
            return;
        }

        HudUtil.setButtonDelegate(tournamentTopBtn_, "nt_sys_001"
            , () =>
            {
                GuildBattleMain main = Singleton<GuildBattleMain>.Instance;
                // Moves to the tournament view through GuildBattleMain and forwards the optional
                // HUD scene start and end callbacks.
                StartCoroutine(main.waitToMove(
                    (prefabObj) =>
                    {
                        HudMain.Instance.Generic.BackButtonEnable = false;
                        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.SceneStartCallback();
                        }
                    }, (hashTable) =>
                    {
                        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                        }
                    }, GuildBattleMain.Kind.Tournament
                    ));
            }, false);
    }


    //トーナメントのギルド情報表示　(デフォルトの表示を非表示にして、非表示にトーナメントの情報を入力)	
    void displayTournamentGuildInfo()
    {
        // Hides the normal background and moves the label blocks into the tournament layout slots.
        guildInfoNormalBg_.gameObject.SetActive(false);

        // After reparenting, position and scale are reset so each block sits at its anchor's
        // origin at full size.
        lavelPrivilegeBody_.parent = labelPrivilegeBodyPos_;
        lavelPrivilegeBody_.localPosition = Vector3.zero;
        lavelPrivilegeBody_.localScale = Vector3.one;


        // The battle labels and values share one anchor and overlap at its origin.
        guildBattleLabel_.parent = guildBattlePos_;
        guildBattleLabel_.localPosition = Vector3.zero;
        guildBattleLabel_.localScale = Vector3.one;

        guildBattleValues_.parent = guildBattlePos_;
        guildBattleValues_.localPosition = Vector3.zero;
        guildBattleValues_.localScale = Vector3.one;


        guildEtcLabel_.parent = etcPos_;
        guildEtcLabel_.localPosition = Vector3.zero;
        guildEtcLabel_.localScale = Vector3.one;

        guildEtcValues_.parent = etcPos_;
        guildEtcValues_.localPosition = Vector3.zero;
        guildEtcValues_.localScale = Vector3.one;
    }

    //ラベルをトーナメントに合わせて表記変更
    void setLabelForTournament()
    {
        // All labels are reset from labelIds_ first, so the tournament texts below replace only
        // the chosen indices.
        HudUtil.setLabel(labels_, labelIds_);
        MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

        // The participant count fills the format slot in both tournament info messages.
        int tournamentNinzu = Singleton<GuildTournamentDataHolder>.Instance.PaticipateMemberNum;
        labels_[2].Text = StringUtil.format(messageTable.getMessage("GuildBattleMsg_TournamentInfo"), tournamentNinzu);

        labels_[3].Text = StringUtil.format(messageTable.getMessage("GuildBattleMsg_TournamentInfo2"), tournamentNinzu);

        labels_[5].Text = messageTable.getMessage("GuildBattleMsg_TournamentAttentionInfo");
        labels_[6].Text = messageTable.getMessage("GuildBattleMsg_TournamentJoinSelect");

        labels_[9].Text = messageTable.getMessage("GuildBattleMsg_TournamentMember");
        labels_[10].Text = messageTable.getMessage("GuildBattleMsg_TournamentOnlyMaster");
        labels_[11].Text = messageTable.getMessage("GuildBattleMsg_TournamentMemberSelectButton");
        labels_[12].Text = messageTable.getMessage("GuildBattleMsg_TournamentWait");
        labels_[13].Text = messageTable.getMessage("GuildBattleMsg_Btn_ResetMember");

        GuildTournamentDataHolder holder = Singleton<GuildTournamentDataHolder>.Instance;
        string roundtitle;
        // Rounds First to Third become numbered titles 1 to 3, and Forth becomes the semi-final.
        // Final reads as third place or final depending on the latest match id, and any other
        // round leaves the title empty.
        switch (holder.LatestTableData.LatestRound)
        {
        case GuildTournamentDataHolder.Round.First:
            roundtitle = StringUtil.format(messageTable.getMessage("GuildBattleMsg_TournamentRound"), 1);
            break;
        case GuildTournamentDataHolder.Round.Second:
            roundtitle = StringUtil.format(messageTable.getMessage("GuildBattleMsg_TournamentRound"), 2);
            break;
        case GuildTournamentDataHolder.Round.Third:
            roundtitle = StringUtil.format(messageTable.getMessage("GuildBattleMsg_TournamentRound"), 3);
            break;
        case GuildTournamentDataHolder.Round.Forth:
            roundtitle = messageTable.getMessage("GuildBattleMsg_TournamentSemiFinal");
            break;
        case GuildTournamentDataHolder.Round.Final:
            {
                if (holder.GetLatestMatchId() == GuildTournamentDataHolder.TableData.Match.ThirdPlace)
                {
                    roundtitle = messageTable.getMessage("GuildBattleMsg_TournamentThirdPlace");
                }
                else
                {
                    roundtitle = messageTable.getMessage("GuildBattleMsg_TournamentFinal");
                }
            }
            break;
        default:
            {
                roundtitle = string.Empty;
            }
            break;
        }
        // The round title is formatted into labels_[18].
        labels_[18].Text = StringUtil.format(messageTable.getMessage("GuildBattleMsg_TournamentNow"), roundtitle);
    }

    // 自身ボタンLockフラグ
    public static bool bDetailLock_ = false;

    /// <summary>
    /// bDetailLock_ is static, so one open detail window blocks every row on every instance until
    /// that window's scene ends.
    /// </summary>
    public static void openMonsterDetail(summonMonsterStatus status)
    {
        // フラグチェック.
        if (bDetailLock_)
            return;

        // The flag is set before the scene push so rapid taps cannot open a second window.
        bDetailLock_ = true;

        GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetailWindow");
        SceneManager sm = ServiceLocator<SceneManager>.Instance;
        Hashtable param = new Hashtable();
        // The window receives the monster status, and the protect, gray-colour and flavour options
        // are all set to false.
        param.Add(summonMonsterDetailPrefab.baseStatusKey_g, status);
        param.Add(summonMonsterDetailPrefab.protectButtonKey_g, false);
        param.Add(summonMonsterDetailPrefab.grayColorKey_g, false);
        param.Add(summonMonsterDetailPrefab.moveFlavorKey_g, false);
        // The previous scene stays visible underneath, and the end callback is the only place the
        // lock is released.
        sm.pushScenePrefab_visiblePrev(prefab, param, null, (hash) =>
            {
                // 次のシーンに行ったらロック解除.
                bDetailLock_ = false;
            });
    }

}
