/*
 * Drives the results screen shown after a global raid battle, then offers retry, return and
 * selling of dropped characters. onStart reads the init hashtable; a nonzero "result" shows an
 * error window that leads home, and otherwise startBattleResult fills labels, builds one drop list
 * per rank line from "reward", and places medal badges with masks on ranks not reached. Update
 * then steps a small state machine, one handler per frame: reveal drops, optional over-damage
 * reward window, anima level-up window, friend request, optional recording post, and finally the
 * action buttons. The retry path checks boss state, time, inbox and battle points, re-enters
 * through the web API and Photon, and loads the battle map once the room join succeeds. Selected
 * drops are sold through the inbox sell flow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// A HudScenePrefab whose onStart and onClose overrides are called by the scene framework; onStart
/// receives the init hashtable that carries every server result used below.
/// </summary>
public class GlobalRaidFinish : HudScenePrefab
{
    /// <summary>
    /// The phases in the order the handlers normally move through them. None means idle: runState
    /// does nothing, and panel_ is hidden.
    /// </summary>
    private enum State
    {
        None, Drop, DropEffect, ClearReward, ChangePage, AnimaLvUp, FriendRequest, LobiRec, End
    }

    /// <summary>
    /// Template for the "cannot get" overlay. startBattleResult clones it once for each rank line
    /// above ClearRank and then hides the template itself.
    /// </summary>
    [SerializeField]
    private BTButton cantGetMask_;

    [SerializeField]
    private GameObject rewardPage_;

    [SerializeField]
    private SpriteText resultIcon_;              //勝敗表示

    [SerializeField]
    private UIButton bgButton_;

    /// <summary>
    /// Read straight from the init hashtable, so it is null when the key is missing;
    /// stateFriendRequest sends a request only when it is non-null and allows one.
    /// </summary>
    private RentalUserInfo rentalInfo_;

    [SerializeField]
    private SpriteText userLv_;                  //レベル表示

    [SerializeField]
    private TextMesh userName_;                  //ユーザー名表示

    [SerializeField]
    private SpriteText userDamage_;              //ダメージ表示

    [SerializeField]
    private SpriteText damageText_;              //ダメージ表記

    [SerializeField]
    private Transform guild_;                  //ギルドバッチ

    [SerializeField]
    private UIButton			homeButton_			= null;			// "クエストメニュー"ボタン

    [SerializeField]
    private UIButton			retryButton_		= null;			// "再挑戦"ボタン

    [SerializeField]
    private UIButton	sellButton_	= null;		            // "売却"ボタン

    [SerializeField]
    private BTButton backGround_;                // 背景画像

    [SerializeField]
    private UIButton panel_;

    [SerializeField]
    private UIButton selfBg_;                    // 個人結果背景画像

    [SerializeField]
    private SpriteText headingText_;             // 勝敗テキスト

    [SerializeField]
    private SpriteText lowDamageText_;           // ランクのダメージ

    [SerializeField]
    private SpriteText midDamageText_;           // ランクのダメージ

    [SerializeField]
    private SpriteText highDamageText_;          // ランクのダメージ

    [SerializeField]
    private SpriteText guideText_;               // キャラがない時のメッセージ

    [SerializeField]
    private SpriteText rankLabelText_;           // ランク達成報酬のラベル

    [SerializeField]
    private UIButton selectAllButton_;     // 全て選択ボタン

    [SerializeField]
    private UIButton unselectAllButton_;   // 全て解除ボタン

    /// <summary>
    /// Supplied by the caller through "OnBack" and extended in onStart with a BGM stop; goHome
    /// invokes it with a callback that removes all scenes.
    /// </summary>
    private Action<Action> onBack_;
    private Action<Action> onNext_;

    public Action<GlobalRaidFinish> onChangeBattleScene; // シーン切り替え

    private HashAccessor resultAccessor;
    private int bossId;
    private int bossLv;
    private string bossMasterId;
    private BossTableAccessor raidBossParamsTable_;

    /// <summary>
    /// Set by returnFriend when the anima level-up window closes; stateAnimaLvUp polls it to move
    /// on to FriendRequest.
    /// </summary>
    private bool next_ = false;
    /// <summary>
    /// Set to retryButton_ in startBattleResult, so all later retry-button handling goes through
    /// this field.
    /// </summary>
    private UIButton raidButton_;
    /// <summary>
    /// The "user_dragons" table from the result, or null when the key is absent; it decides whether
    /// the anima window is shown.
    /// </summary>
    private HashAccessor animaTable;

    private const float openWait_ = 0.7f;		// 開け始めから処理を有効にするまでの時間

    private string raidHistoryFriendId;

    private MessageTableAccessor msgTA;
    private SoundPlayer soundPlayer;
    /// <summary>
    /// Drop lists keyed by the parsed "reward" keys. Later loops index it from 0 to Count-1, so the
    /// keys are expected to be consecutive integers starting at 0; a gap would throw
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<int, raidBattleResultDropList> dropItemList_ = new Dictionary<int, raidBattleResultDropList>();
    /// <summary>
    /// The "od_reward" table. When it is null or empty, stateDrop skips the ClearReward window.
    /// </summary>
    private Hashtable overDamageReward_ = null;
    /// <summary>
    /// From "next_use_bp"; applied to RaidBp and BattlePoint.Use only after a retry has joined the
    /// room.
    /// </summary>
    private int nextUseBp = 0;
    private ChrGetMovie chrGetMovie_;

    private readonly float bgmStopInterval_ = 0.5f;
    /// <summary>
    /// Timeout in seconds for each Photon connect or disconnect wait inside connect.
    /// </summary>
    private const float windowWait_ = 5f;
    private const float windowChange_ = 3f;
    private int ClearRank = -1;

    /// <summary>
    /// Handler for the current state, called once per frame by runState; its return value is the
    /// next state.
    /// </summary>
    private Func<State> stateAction_;
    private State state_ = State.None;
    private State prevState_ = State.None;
    /// <summary>
    /// Set when panel_ is tapped and cleared on every state change, so a tap only affects the state
    /// that is running at the time.
    /// </summary>
    private bool isStateForceQuit_ = false;
    /// <summary>
    /// Set on every transition so that each handler's setup block runs once. It stays true while a
    /// handler keeps returning its own state from inside that block.
    /// </summary>
    private bool isFirstRun_ = false;
    /// <summary>
    /// Current rank line in stateDrop. Only that loop increments it, and nothing resets it, so each
    /// line is revealed once.
    /// </summary>
    private int rareLine = 0;
    /// <summary>
    /// Index of the next item within the current rank line.
    /// </summary>
    private int dropId_ = 0;
    /// <summary>
    /// Set by the second chrGetMovie callback; stateDropEffect polls it to return to Drop.
    /// </summary>
    private bool isEffStart_ = false;
    private bool isClearRewardEnd = false;
    /// <summary>
    /// Set by wait(2) one second after the anima state starts waiting.
    /// </summary>
    private bool isSkipToAnima = false;
    private bool isFriendRequestEnd_ = false;
    /// <summary>
    /// Set by wait(3) 0.15 seconds after stateEnd first runs; it gates the reveal of the buttons.
    /// </summary>
    private bool isButtonExist = false;
    /// <summary>
    /// Set from the recording-result window callback; stateLobiRec polls it.
    /// </summary>
    private bool isRecFinish = false;

    /// <summary>
    /// スタート
    /// </summary>
    /// <returns></returns>
    protected override IEnumerator onStart(Hashtable initHash)
    {
        msgTA = Singleton<MessageTableAccessor>.Instance;

        // A local that shadows the field of the same name; only this local is passed to
        // startBattleResult.
        HashAccessor resultAccessor = new HashAccessor(initHash);
        soundPlayer = ServiceLocator<SoundPlayer>.Instance;
        chrGetMovie_ = new ChrGetMovie();
        chrGetMovie_.setup();

        // "戻る"関数
        this.onBack_ = resultAccessor.hasKey("OnBack") ? resultAccessor.get<Action<Action>>("OnBack") : null;
        // Adding to a null delegate yields just this lambda, so onBack_ is callable even without
        // "OnBack". The lambda ignores its argument, so goHome's scene-removal callback runs only
        // if the caller's handler calls it.
        onBack_ += (callback_) => {
            soundPlayer.bgmStopWWW(bgmStopInterval_);
        };

        string title = String.Empty;
        string body = String.Empty;
        string buttonText = msgTA.getMessage("WindowMsg_OK");

        // A nonzero "result" means the server rejected the result; the screen is not built and
        // only an error window appears.
        int errorCode = resultAccessor.getInt("result");
        if (errorCode != 0)
        {
            switch (errorCode)
            {
                // This code gets its own message pair; any other nonzero code falls to the generic
                // message pair.
                case (int)RESULT_CODE.NINJA_RAID_RESULT_CLEAR_REWARD_ALREADY_RECEIVED:
                    // 救援失敗
                    title = msgTA.getMessage("WindowMsg_320_Title");
                    body = msgTA.getMessage("WindowMsg_320_Body");
                    break;
                default:
                    // 通信エラー
                    title = msgTA.getMessage("WindowMsg_321_Title");
                    body = msgTA.getMessage("WindowMsg_321_Body");
                    break;
            }

            // Moves the unbuilt screen far off view so that only the error window is visible.
            this.gameObject.transform.localPosition = new Vector3(1000f, 1000f, 1000f);

            commonWindow.pushOneButtonWindow(title, body, buttonText, null, delegate (Hashtable hash)
            {
                goHome();
            });

            // Ends before startBattleResult, so state_ stays None and Update never runs a handler.
            yield break;
        }

        startBattleResult(resultAccessor);

        // The sell button stays disabled until monsterSelect or selectAllMonsters finds at least
        // one selected item.
        HudUtil.setButtonControlState(sellButton_, false);
    }

    /// <summary>
    /// Builds the whole result page from the server hashtable and starts the state machine at Drop.
    /// It must run before Update does any work, because stateDrop relies on dropItemList_ and
    /// ClearRank set here.
    /// </summary>
    private void startBattleResult(HashAccessor resultAccessor)
    {
        this.transform.localPosition = Vector3.forward * 50f;

        bossId = resultAccessor.getInt("bossId");
        bossMasterId = resultAccessor.getString("bossMasterId");

        // Defaults to 0 when the key is missing; it is used only in the recording post text.
        bossLv = !resultAccessor.hasKey("bossLv") ? 0 : resultAccessor.getInt("bossLv");

        if (resultAccessor.hasKey("user_dragons"))
        {
            animaTable = resultAccessor.getHashAccessor("user_dragons");
        }
        else
        {
            animaTable = null;
        }

        retryButton_.gameObject.SetActive(true);
        raidButton_ = retryButton_;

        cantGetMask_.Text = msgTA.getMessage("SystemMsg_gRaid_Result_text4");
        guideText_.Text = msgTA.getMessage("SystemMsg_gRaid_Result_text5");
        homeButton_.Text = msgTA.getMessage("SystemMsg_RaidMenuBack");
        headingText_.Text = msgTA.getMessage("SystemMsg_RewardView");
        sellButton_.Text = msgTA.getMessage("SystemMsg_Sell");
        selectAllButton_.Text = msgTA.getMessage("SystemMsg_Btn_03_015");
        unselectAllButton_.Text = msgTA.getMessage("SystemMsg_SellRemove");
        rankLabelText_.Text = msgTA.getMessage("SystemMsg_gRaid_Result_text2");
        raidButton_.Text = msgTA.getMessage("SystemMsg_Restart");

        // "rank_list" holds the damage thresholds under the keys "0", "1" and "2", each formatted
        // with thousands separators into the same template.
        if (resultAccessor.hasKey("rank_list"))
        {
            lowDamageText_.Text = StringUtil.format(msgTA.getMessage("SystemMsg_gRaid_Result_text3"), StringUtil.ToSeparatorString(resultAccessor.getHashAccessor("rank_list").getInt("0")));
            midDamageText_.Text = StringUtil.format(msgTA.getMessage("SystemMsg_gRaid_Result_text3"), StringUtil.ToSeparatorString(resultAccessor.getHashAccessor("rank_list").getInt("1")));
            highDamageText_.Text = StringUtil.format(msgTA.getMessage("SystemMsg_gRaid_Result_text3"), StringUtil.ToSeparatorString(resultAccessor.getHashAccessor("rank_list").getInt("2")));
        }
        else
        {
            lowDamageText_.Text = string.Empty;
            midDamageText_.Text = string.Empty;
            highDamageText_.Text = string.Empty;
        }

        // All action buttons start hidden; stateEnd shows them again once the reveal sequence has
        // finished.
        homeButton_.gameObject.SetActive(false);
        raidButton_.gameObject.SetActive(false);
        sellButton_.gameObject.SetActive(false);
        selectAllButton_.gameObject.SetActive(false);
        unselectAllButton_.gameObject.SetActive(false);

        var baseObject = Instantiate(SceneResources.load<UnityEngine.GameObject>("guildLevelEmblem")) as GameObject;
        baseObject.transform.parent = guild_;
        baseObject.transform.localPosition = Vector3.zero;
        baseObject.transform.localScale = Vector3.one;
        // With no guild flag, a default emblem is shown at level 0.
        if (string.IsNullOrEmpty(UserDataHolder.Own.Status.GuildFlagId))
        {
            baseObject.GetComponent<GuildLevelEmblem>().setup("flag100_000", 0);
        }
        else
        {
            baseObject.GetComponent<GuildLevelEmblem>().setup(UserDataHolder.Own.Status.GuildFlagId, UserDataHolder.Own.Status.GuildLevel);
        }

        // Retry goes through a raid maintenance check first, which forces a restart notice and
        // stops. It also stops when onLeaveBattle returns true. Otherwise it opens the restart
        // dialog with withdraw set to true.
        HudUtil.setButtonDelegate(raidButton_, "nt_sys_000", delegate ()
        {
            if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid))
            {
                ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
                return;
            }
            if (HudMain.Instance.onLeaveBattle())
                return;

            commonWindowOpen(true);
        });

        // Home follows the same onLeaveBattle guard and then gotoRaidMenu, which branches on
        // ClearRank.
        HudUtil.setButtonDelegate(homeButton_, "nt_sys_000", delegate ()
        {
            if (HudMain.Instance.onLeaveBattle())
                return;

            gotoRaidMenu();
        });
        
        HudUtil.setButtonDelegate(sellButton_, "nt_sys_000", sellMonsters);
        HudUtil.setButtonDelegate(selectAllButton_, "nt_sys_000", selectAllMonsters);
        HudUtil.setButtonDelegate(unselectAllButton_, "nt_sys_000", unselectAllMonsters);
        
        HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
        // Scale factors are the current half-screen size over half the base size. For example, a
        // half width of 640 against a base width of 960 gives 640 / 480 = 1.333, and that factor
        // multiplies the x positions below.
        float scale = hudRoot.ScreenWidthHalf / (Configs.baseScreenWidth_g * 0.5f);
        float scaleY = hudRoot.ScreenHeightHalf / (Configs.baseScreenHeight_g * 0.5f);
        // The background is stretched to the full screen, and its position is rescaled by the same
        // factors as panel_.
        bgButton_.SetSize(hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f);
        bgButton_.CalcSize();
        var localPos = bgButton_.transform.localPosition;
        bgButton_.transform.localPosition = new Vector3(localPos.x * scale, localPos.y * scaleY, localPos.z);

        var panelPos = panel_.transform.localPosition;
        panel_.SetSize(hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f);
        panel_.CalcSize();
        panel_.transform.localPosition = new Vector3(panelPos.x * scale, panelPos.y * scaleY, panelPos.z);
        // panel_ is a full-screen tap catcher. A tap requests a skip through isStateForceQuit_ and
        // hides the panel, and setupStateAction shows it again on every transition to a non-None
        // state.
        HudUtil.setButtonDelegate(panel_, null, delegate ()
        {
            isStateForceQuit_ = true;
            panel_.gameObject.SetActive(false);
        });

        // The Hashtable indexer returns null for a missing key, so rentalInfo_ becomes null and
        // the friend request is skipped.
        rentalInfo_ = (RentalUserInfo)resultAccessor.Hashtable["RentalUserInfo"];
        damageText_.Text = StringUtil.format(msgTA.getMessage("SystemMsg_RaidUserDamage"));
        userDamage_.Text = StringUtil.ToSeparatorString(resultAccessor.getLong("damage"));

        nextUseBp = resultAccessor.getInt("next_use_bp");

        // Each profile value overwrites the cached status only when it is above 0; a 0 or negative
        // value leaves the cached value unchanged.
        HashAccessor resultProfile = resultAccessor.getHashAccessor("profile");
        if (null != resultProfile)
        {
            int level = resultProfile.getInt("level");
            if (0 < level)
            {
                UserDataHolder.Own.Status.Level = level;
            }
            int exp = resultProfile.getInt("exp");
            if (0 < exp)
            {
                UserDataHolder.Own.Status.Exp = exp;
            }
            int bp = resultProfile.getInt("bp");
            if (0 < bp)
            {
                UserDataHolder.Own.Status.BattlePoint.Value = bp;
            }
        }

        //プレイヤーネーム/レベル
        userName_.text = UserDataHolder.Own.Status.Name;
        userLv_.Text = StringUtil.format(msgTA.getMessage("SystemMsg_LevelValue"), UserDataHolder.Own.Status.Level);

        // Each "reward" key becomes a child object holding a raidBattleResultDropList for that
        // rank line. int.Parse throws on a key that is not numeric.
        if (resultAccessor.hasKey("reward"))
        {
            HashAccessor dataAccessor = resultAccessor.getHashAccessor("reward");
            foreach (string key in dataAccessor.Keys)
            {
                var item = new GameObject();
                item.name = "reward" + key;
                item.transform.parent = this.transform;
                item.transform.localPosition = new Vector3(0, -5f, -1f);
                raidBattleResultDropList drop = item.AddComponent<raidBattleResultDropList>();
                drop.create(dataAccessor.getHashAccessor(key), int.Parse(key));
                // Selection changes in any line call monsterSelect, which enables or disables the
                // sell button.
                drop.setSelectCallback(monsterSelect);
                dropItemList_.Add(int.Parse(key), drop);
            }
        }

        if (resultAccessor.hasKey("od_reward"))
        {
            overDamageReward_ = resultAccessor.getHash("od_reward");
        }

        // There are only three mask positions, so a masked line with an index above 2 would be out
        // of range.
        var rankBadgePos = new Vector3[]
        {
            new Vector3(80, 25, -10),
            new Vector3(80, -62, -10),
            new Vector3(80, -147, -10)
        };
        // If the key is absent, ClearRank stays at -1 and the battle counts as not cleared.
        if (resultAccessor.hasKey("clear_rank"))
        {
            ClearRank = resultAccessor.getInt("clear_rank");
        }
        if (0 > ClearRank)
        {
            homeButton_.Text = msgTA.getMessage("SystemMsg_back");
        }

        var rankUtility = SceneResources.load<GameObject>("globalAssets.unity3d", "utilitySprite");
        for (int i = 0; i < dropItemList_.Count; i++)
        {
            GameObject badge = Instantiate(rankUtility) as GameObject;
            badge.transform.parent = this.transform;
            badge.transform.localPosition = new Vector3(-340, 25 + i * -86, -2);
            badge.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
            var sprite = badge.GetComponent<AutoSpriteBase>();
            sprite.PlayAnim("icon_medal_00" + (5 + i).ToString());

            if (i > ClearRank)
            {
                var mask = Instantiate(cantGetMask_) as BTButton;
                mask.transform.parent = this.transform;
                mask.transform.localPosition = rankBadgePos[i];
            }
        }
        cantGetMask_.gameObject.SetActive(false);

        setResultIcon();
        // Starts the state machine; the next Update calls stateDrop.
        setupStateAction(State.Drop);

        // When every line has nothing to select, the select-all and unselect-all buttons start
        // disabled.
        if (!existSelectableItem())
        {
            HudUtil.setButtonControlState(selectAllButton_, false);
            HudUtil.setButtonControlState(unselectAllButton_, false);
        }
    }

    /// <summary>
    /// 結果表示デコレート更新
    /// </summary>
    private void setResultIcon()
    {
        // The heading text and orange colour are the same whether or not a rank was cleared; only
        // the BGM depends on the outcome.
        resultIcon_.Text = msgTA.getMessage("SystemMsg_gRaid_Result_text1");
        resultIcon_.Color = new Color(1.0f, 0.59f, 0.06f, 1.0f);

        bool clear = ClearRank >= 0;
        // Substring(0, 6) requires bossMasterId to have at least six characters and throws
        // otherwise.
        BattleResultBgmPlay.Instance.ResultBgmPlay(clear, bossMasterId.Substring(0, 6), string.Empty, string.Empty);
    }
    /// <summary>
    /// 掃き出し
    /// </summary>
    /// <returns></returns>
    protected override IEnumerator onClose()
    {
        // Stops music and sound effects, then empties dropItemList_ and the battle chat logs; the
        // drop-list child objects themselves are not destroyed here.
        soundPlayer.bgmStopWWW(bgmStopInterval_);
        soundPlayer.seStopAll();
        dropItemList_.Clear();
        BattleChatMain.battleChatLogsClear();
        yield break;
    }

    public void setup()
    {

    }

    /// <summary>
    /// ホーム画面に戻る
    /// </summary>
    private void gotoHome()
    {
        goHome();
    }

    /// <summary>
    /// ｸｴｽﾄｾﾚｸﾄ画面に戻る
    /// </summary>
    private void gotoRaidMenu()
    {
        // A cleared raid returns straight to the raid quest menu, while a failed one first shows
        // the restart dialog without the withdraw flag.
        if (ClearRank >= 0)
        {
            goQuestRaidMenu();
            return;
        }

        commonWindowOpen();
    }
    /// <summary>
    /// ホーム画面に帰る
    /// </summary>
    private void goHome()
    {
        // Clears chat, drops Photon delegates and connection if a manager exists, and resets the
        // quest settings before handing control to onBack_.
        BattleChatMain.battleChatLogsClear();

        NestPhotonManager networkManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (networkManager != null)
        {
            networkManager.clearDelegate();
            networkManager.disconnect();
        }

        Singleton<PoliticQuestSettings>.Instance.clear();

        // The callback removes every scene and runs the default scene-end callback, but only if
        // the OnBack handler invokes it.
        onBack_(() =>
        {
            var sceneManager = ServiceLocator<SceneManager>.Instance;
            sceneManager.removeAll();
            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
        });
        // Adds to the inherited callback_ so that the default scene-end callback also runs when
        // this scene's callback fires.
        this.callback_ += (nash) =>
        {
            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
        };
    }

    /// <summary>
    /// ｸｴｽﾄｾﾚｸﾄ画面に帰る
    /// </summary>
    private void goQuestRaidMenu()
    {
        // Same teardown as goHome, but then replaces this scene with the quest select view opened
        // on the raid type.
        BattleChatMain.battleChatLogsClear();

        NestPhotonManager networkManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (networkManager != null)
        {
            networkManager.clearDelegate();
            networkManager.disconnect();
        }

        // This object is deactivated before the quest view loads, so Update and the state machine
        // stop running.
        this.gameObject.SetActive(false);

        Singleton<PoliticQuestSettings>.Instance.clear();
        GameObject prefab = QuestSelectView.loadPrefab();

        Hashtable initHash = new Hashtable() 
        { 
            { "type", QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid },
            { "onFade", true }
        };

        this.callback_ += (nash) =>
        {
            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
        };
        // After the new scene starts, the settings BGM is played.
        this.replaceScenePrefab(prefab, initHash, (obj) =>
        {
            HudMain.Instance.CallbackHolder.SceneStartCallback();

            Configs config = ServiceLocator<Configs>.Instance;
            config.playSettingBgm(0.25f, -1f, true);
        });
    }

    /// <summary>
    /// 再挑戦ダイアログ表示
    /// </summary>
    private void commonWindowOpen(bool isRetry = false)
    {
        // Builds the restart dialog and passes it the withdraw flag and one random hint message
        // taken from the boss table.
        GameObject prefab = raidResultRestartWindow.createPrefab();

        prefab.transform.localPosition = Vector3.back * 30f;

        raidBossParamsTable_ = Singleton<BossTableAccessor>.Instance;

        // Hintのメッセージを控える
        ParameterTable.Array message = raidBossParamsTable_.getHelpmessage(bossMasterId);

        var messageList = new List<string>();
        foreach (ParameterTable.Value strMessageId in message)
        {
            messageList.Add((string)strMessageId);
        }

        // Random.Range with int bounds excludes the upper bound. With an empty hint list, Range(0,
        // 0) returns 0 and the index below throws, so the boss needs at least one help message.
        int randomMessageId = UnityEngine.Random.Range(0, messageList.Count);
        string strHintMsg = messageList[randomMessageId];
        string sendMessage = msgTA.getMessage(strHintMsg);

        Hashtable addHash = null;
        addHash = new Hashtable() { { "withdraw", isRetry } };
        addHash.Add("hintMsg", sendMessage);

        // The dialog reports a choice under callType_l: 0 and 4 go home, 1 retries, and 2 and 3 go
        // to the quest menu. A null hash, a missing key or any other value closes the dialog with
        // no action.
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, addHash, null, delegate (Hashtable hash)
        {
            if (hash == null)
                return;

            if (!hash.ContainsKey(raidResultRestartWindow.callType_l))
                return;

            HashAccessor result = new HashAccessor(hash);
            int ret = result.getInt(raidResultRestartWindow.callType_l);
            if (ret == 0)
            {
                goHome();
            }
            else if (ret == 1)
            {
                restartRaid();
            }
            else if (ret == 2 || ret == 3)
            {
                goQuestRaidMenu();
            }
            else if (ret == 4)
            {
                goHome();
            }
        });
    }

    /// <summary>
    /// Steps the result state machine once per frame.
    /// </summary>
    private void Update()
    {
        runState();
    }

    /// <summary>   <para> runStateFunc </para>	</summary>
    private void runState()
    {
        if (state_ == State.None)
        {
            return;
        }

        // A handler that returns its own state keeps running on the next frame without going
        // through setup again; only a different state triggers setupStateAction.
        State nextState = stateAction_();

        if (state_ != nextState)
        {
            setupStateAction(nextState);
        }
    }

    private void setupStateAction(State state)
    {
        // prevState_ is recorded before switching, because stateDrop reads it to decide whether to
        // keep dropId_.
        prevState_ = state_;
        state_ = state;
        stateAction_ = getStateAction(state_);

        // Clearing these flags gives the new handler a fresh one-time setup and discards any tap
        // made during the previous state.
        isStateForceQuit_ = false;
        isFirstRun_ = true;

        // panel_ is shown for every active state and hidden when the machine reaches None, which
        // ends tap capture.
        if (state != State.None)
        {
            panel_.gameObject.SetActive(true);
        }
        else
        {
            panel_.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Maps a state to its handler. None has no case and yields null, but runState returns before
    /// calling a handler in that state.
    /// </summary>
    private Func<State> getStateAction(State state)
    {
        Func<State> stateAction = null;

        switch (state)
        {
            case State.Drop:
                stateAction = stateDrop;
                break;
            case State.DropEffect:
                stateAction = stateDropEffect;
                break;
            case State.ClearReward:
                stateAction = stateClearReward;
                break;
            case State.ChangePage:
                stateAction = stateChangePage;
                break;
            case State.AnimaLvUp:
                stateAction = stateAnimaLvUp;
                break;
            case State.FriendRequest:
                stateAction = stateFriendRequest;
                break;
            case State.LobiRec:
                stateAction = stateLobiRec;
                break;
            case State.End:
                stateAction = stateEnd;
                break;
        }

        return stateAction;
    }

    private State stateDrop()
    {
        if (isFirstRun_)
        {
            // dropId_ is reset on entry, except when returning from DropEffect, whose callback has
            // already advanced it past the item it played.
            if(prevState_ != State.DropEffect) dropId_ = 0;
            bgButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
            isFirstRun_ = false;
        }

        while(ClearRank >= rareLine)
        {
            if (!dropItemList_[rareLine].hasId(dropId_))
            {
                rareLine++;
                dropId_ = 0;
            }
            else
            {
                if (dropItemList_[rareLine].CanOpen(dropId_))
                {
                    dropItemList_[rareLine].open(dropId_, true);
                }
                dropId_++;
            }
        }

        // Goes straight to AnimaLvUp when there is no over-damage reward; otherwise the reward
        // window comes first.
        if (null == overDamageReward_ || 0 >= overDamageReward_.Count)
        {
            return State.AnimaLvUp;
        }

        return State.ClearReward;
    }

    private State stateDropEffect()
    {
        // Starts the character-get movie once for the current item. The first callback hides
        // panel_; the second opens the item without the instant flag, advances dropId_, shows
        // panel_ and lets this state return to Drop.
        if (isFirstRun_)
        {
            isEffStart_ = false;
            isFirstRun_ = false;

            StartCoroutine(chrGetMovie_.chrGetMovie(dropItemList_[rareLine].getParameterId(dropId_), dropItemList_[rareLine].getCrystalId(dropId_), transform
                , dropItemList_[rareLine].getIsNew(dropId_), () => {
                    isStateForceQuit_ = false;
                    panel_.gameObject.SetActive(false);
                }, () => {
                    isEffStart_ = true;
                    dropItemList_[rareLine].open(dropId_, false);
                    dropId_++;
                    isStateForceQuit_ = false;
                    panel_.gameObject.SetActive(true);
                }, false, 3));
        }

        if (isEffStart_)
        {
            return State.Drop;
        }

        return State.DropEffect;
    }

    private State stateClearReward()
    {
        if (isFirstRun_)
        {
            // Shows the total over-damage reward window once; its close callback sets
            // isClearRewardEnd, which this state polls every frame.
            commonWindow.pushEventClearWindow(msgTA.getMessage("SystemMsg_gRaid_Result_text6"), msgTA.getMessage("SystemMsg_totalReward"), overDamageReward_, null, delegate(Hashtable hash)
            {
                isClearRewardEnd = true;
            }, commonWindow_ContentEventClear.eventType.fullClearReward);

            isFirstRun_ = false;
        }

        if (isClearRewardEnd)
        {
            return State.AnimaLvUp;
        }

        return State.ClearReward;
    }

    private State stateAnimaLvUp()
    {
        if (isFirstRun_)
        {
            // With no cleared rank, or no dragon data at all, the window is skipped. Any dragon
            // entries present are still written into DragonDataContainer and their HP timers
            // refreshed before moving on to FriendRequest.
            if (0 > ClearRank || null == animaTable || 0 == animaTable.Count)
            {
                if (null != animaTable)
                {
                    foreach (string dragonId in animaTable.Keys)
                    {
                        var dragonDataContainer = Singleton<DragonDataContainer>.Instance;
                        var data = dragonDataContainer.createDragonData(animaTable[dragonId], dragonId);

                        dragonDataContainer.dataDic[dragonId] = data;
                        dragonDataContainer.hpTimerRefresh(data);
                    }
                }
                return State.FriendRequest;
            }

            StartCoroutine(wait(2));

            // The state waits here until one second has passed or panel_ has been tapped; a tap
            // also plays the system sound.
            if (!isSkipToAnima && !isStateForceQuit_)
            {
                return State.AnimaLvUp;
            }
            else if (isStateForceQuit_)
            {
                soundPlayer.sePlay("nt_sys_000");
            }

            resultIcon_.transform.position += Vector3.forward * 2f;

            GameObject animaWindow = null;
            animaWindow = BattleResultAnimaLvUpWindowNew.createPrefab();
            animaWindow.transform.localPosition = Vector3.forward * -30f;

            // Hides the result page while the anima window is open; stateFriendRequest shows these
            // parts again.
            backGround_.gameObject.SetActive(false);
            headingText_.transform.parent.gameObject.SetActive(false);
            selfBg_.gameObject.SetActive(false);
            rewardPage_.gameObject.SetActive(false);

            // The window receives the raw dragon table, and closing it sets next_ through
            // returnFriend.
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(animaWindow, animaTable.Hashtable, null, delegate (Hashtable hash)
            {
                returnFriend();
                animaWindow = null;

            });
            isFirstRun_ = false;
        }

        if (next_)
        {
            return State.FriendRequest;
        }

        return State.AnimaLvUp;
    }

    private void returnFriend()
    {
        next_ = true;
    }

    private State stateFriendRequest()
    {
        if (isFirstRun_)
        {
            // Restores the result page that stateAnimaLvUp hid; this also covers the paths that
            // skipped the anima window.
            backGround_.gameObject.SetActive(true);
            headingText_.transform.parent.gameObject.SetActive(true);
            selfBg_.gameObject.SetActive(true);
            rewardPage_.gameObject.SetActive(true);
            isFriendRequestEnd_ = true;

            // A request goes only to a rental user who allows one. The user id must parse as an
            // int, and the completion callback ends the state whatever arguments it receives.
            if (null != rentalInfo_ && rentalInfo_.CanSendFriendRequest())
            {
                isFriendRequestEnd_ = false;
                FriendListRoot.sendFriendRequest(int.Parse(rentalInfo_.Info.UserId), 
                    delegate (int arg1, PlayerInfo arg2)
                    {
                        isFriendRequestEnd_ = true;
                    });
            }
            else
            {
                isFriendRequestEnd_ = true;
            }

            isFirstRun_ = false;
        }

        if (isFriendRequestEnd_)
        {
            return State.ChangePage;
        }

        return State.FriendRequest;
    }

    /// <summary>
    /// Delayed flag setter: type 1 does nothing, type 2 sets isSkipToAnima after 1 second, and type
    /// 3 sets isButtonExist after 0.15 seconds.
    /// </summary>
    private IEnumerator wait(int type)
    {
        switch (type)
        {
            case 1:
                break;
            case 2:
                yield return new WaitForSeconds(1f);
                isSkipToAnima = true;
                break;
            case 3:
                yield return new WaitForSeconds(0.15f);
                isButtonExist = true;
                break;
        }
    }

    private State stateChangePage()
    {
        // While a recording is in use and playing, snap is called on every frame until the
        // screenshot file exists, and only then does the state move to LobiRec. Without recording
        // the state goes straight to End.
        if (ServiceLocator<RecordManager>.Instance.IsUseRecord && ServiceLocator<RecordManager>.Instance.IsPlay)
        {
            ServiceLocator<RecordManager>.Instance.snap();

            if(!File.Exists(ServiceLocator<RecordManager>.Instance.screenShotPath()))
            {
                return State.ChangePage;
            }

            return State.LobiRec;
        }

        return State.End;
    }

    private State stateLobiRec()
    {
        if (isFirstRun_)
        {
            // If playback stopped in the meantime, the post prompt is skipped.
            if (!ServiceLocator<RecordManager>.Instance.IsPlay)
            {
                return State.End;
            }

            string title = msgTA.getMessage("WindowMsg_248_Title");
            string yes = msgTA.getMessage("WindowMsg_248_Body");
            string recPost = msgTA.getMessage("SystemMsg_RecPost");
            string recNoPost = msgTA.getMessage("SystemMsg_RecNoPost");

            RecordManager record_n = ServiceLocator<RecordManager>.Instance;
            // Swaps the HUD record buttons back to the start state and stops capture before asking
            // whether to post.
            HudMain.Instance.Generic.LobiRecStart.gameObject.SetActive(true);
            HudMain.Instance.Generic.LobiRecStop.gameObject.SetActive(false);

            record_n.StopCapturing();

            commonWindow.pushLobiRecResult(title, yes, null,
            delegate (Hashtable hash)
            {
                // A null result and any answer other than "yes" both clear the recording. "yes"
                // tags it as a raid and posts it with the boss name and level.
                if (hash == null)
                {
                    ServiceLocator<RecordManager>.Instance.clear();
                }
                else
                {

                    HashAccessor result = new HashAccessor(hash);

                    if (result.getString("ans") == "yes")
                    {
                        Dictionary<string, string> nInfo = new Dictionary<string, string>();
                        record_n.TagType = RecordManager.State.Raid;

                        BossTableAccessor bossTable = Singleton<BossTableAccessor>.Instance;
                        string bossName = bossTable.getName(bossMasterId);
                        nInfo.Add(RecordManager.bossName, msgTA.getMessage(bossName) + msgTA.getMessage("SystemMsg_Level") + bossLv.ToString());
                        record_n.StartCoroutine(record_n.presentLobiMovie(nInfo));
                    }else
                    {
                        ServiceLocator<RecordManager>.Instance.clear();
                    }
                }
                // The screenshot is deleted in every branch before the state is allowed to finish.
                File.Delete(record_n.screenShotPath());

                isRecFinish = true;

            },recPost,recNoPost);
            isFirstRun_ = false;
        }


        if (isRecFinish)
        {
            return State.End;
        }

        return State.LobiRec;
    }

    private State stateEnd()
    {
        // Starts a wait(3) on each frame until the first one sets isButtonExist 0.15 seconds
        // later, which keeps the buttons hidden briefly after the last window.
        if (!isButtonExist)
        {
            StartCoroutine(wait(3));
            return State.End;
        }

        // Returning None afterwards hides panel_ and stops the state machine, leaving these
        // buttons as the only interaction.
        homeButton_.gameObject.SetActive(true);
        raidButton_.gameObject.SetActive(true);
        sellButton_.gameObject.SetActive(true);
        selectAllButton_.gameObject.SetActive(true);
        unselectAllButton_.gameObject.SetActive(true);
        return State.None;
    }


    #region 再挑戦

    /// <summary>
    /// 再挑戦時のシーケンス
    /// </summary>
    private void restartRaid()
    {
        // Seconds left before the boss escapes; a negative value means time has run out. For
        // example, an escape time of 1000 with a server time of 1010 gives -10.
        float fTime = Singleton<PoliticQuestSettings>.Instance.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;

        NestPhotonManager networkManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;

        // 特別な場合
        string strTitle = null;
        string strBody = null;
        string strButton = null;

        // A defeated boss (room HP of 0) is checked before the time limit, so it takes priority
        // when both apply.
        if (networkManager != null &&
            networkManager.LocalRoomData != null &&
            0 == networkManager.LocalRoomData.BossHpL)
        {
            // 討伐済みの場合は、救援のクエスト選択へ

            strTitle = msgTA.getMessage("WindowMsg_196_Title");
            strBody = msgTA.getMessage("WindowMsg_196_Body");
            strButton = msgTA.getMessage("WindowMsg_OK");
        }
        else if (0 > fTime)
        {
            // 時間切れの場合は強制的にクエスト選択へ

            strTitle = msgTA.getMessage("WindowMsg_169_Title");
            strBody = msgTA.getMessage("WindowMsg_169_Body");
            strButton = msgTA.getMessage("WindowMsg_OK");
        }
        else
        {
            bool canUsedDeck = false;
            // canUsedDeck is read right after this call, so the retry proceeds only if the checker
            // invokes its callback before returning.
            QuestSelectSafeChecker.checkCanUsedDeckAnyOne(() =>
            {
                canUsedDeck = true;
            });

            if (false == canUsedDeck)
                return;

            // Blocks input while the inbox count is fetched.
            var panel = ServiceLocator<ConnectingPanel>.Instance;
            panel.onEnable(ConnectingPanel.PanelType.BlockOnly);

            var rpcQueue = ServiceLocator<RpcQueue>.Instance;
            rpcQueue.sequential(delegate (object sender)
            {
                WebApiClient apiClient = (WebApiClient)sender;
                apiClient.getInboxCount(delegate (object result)
                {
                    if (null == result)
                    {
                        return;
                    }

                    HashAccessor ha = new HashAccessor((Hashtable)result);
                    var definesTA = Singleton<DefinesTableAccessor>.Instance;
                    // When present_inbox reaches inboxAlertNum (for example 95 against 90), a
                    // yes/no window shows the count against inboxMax. Yes goes home and No
                    // continues the retry.
                    int inboxAlertNum = definesTA.getValueInt("inboxAlertNum");
                    int presentInbox = ha.getInt("present_inbox");

                    if (inboxAlertNum <= presentInbox)
                    {
                        int inboxMax = definesTA.getValueInt("inboxMax");
                        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
                        string title = msgTable.getMessage("WindowMsg_289_Title");
                        string formatedTitle = StringUtil.format(title, presentInbox, inboxMax);
                        string body = msgTable.getMessage("WindowMsg_289_Body");
                        commonWindow.pushYesNoWindow(formatedTitle, body, delegate (GameObject prefabObj)
                        {
                            // Clears the invoke target of the first UIButton found in the window
                            // as it is created.
                            prefabObj.GetComponentInChildren<UIButton>().methodToInvoke = string.Empty;
                        }, delegate (Hashtable hashTable)
                        {
                            if (commonWindow_ContentYesNo.isResultYes(hashTable))
                            {
                                goHome();
                            }
                            else
                            {
                                retrySequence();
                            }
                        }, 0f, null, msgTable.getMessage("WindowMsg_End"), msgTable.getMessage("SystemMsg_InboxLater"));
                    }
                    else
                    {
                        retrySequence();
                    }

                    panel.onDisable();
                }
                );
            });

            // The inbox check continues in its callback; this return skips the one-button popup
            // below, which only the two special cases reach.
            return;
        }

        // 特別な場合のポップアップ表示
        commonWindow.pushOneButtonWindow(strTitle, strBody, strButton, null, delegate (Hashtable hash)
        {
            goHome();
        });
    }

    private void retrySequence()
    {
        // When Total is below Use (for example 2 against 3), the full-BP purchase flow runs first
        // and connect follows only after a successful purchase. Otherwise connect runs directly.
        UserBattlePoint bpSt = UserDataHolder.Own.Status.BattlePoint;
        if (bpSt.Total < UserDataHolder.Own.Status.BattlePoint.Use)
        {
            // BPが足りない場合

            string body = StringUtil.format(msgTA.getMessage("WindowMsg_136_Body"), UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
            Func<IEnumerator> flow = () =>
            {
                return UserBattlePoint.waitBuyFullBpFlow(msgTA.getMessage("WindowMsg_136_Title"), body,
                    delegate (bool result)
                        {
                            if (!result)
                            {
                                return;
                            }
                            // Both buttons are disabled before connecting so that a second retry
                            // cannot start while one is in progress.
                            raidButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
                            homeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

                            Func<IEnumerator> connectFunc = () =>
                            {
                                return connect();
                            };

                            OneTimeCoroutineCaller.call(connectFunc);

                        });
            };

            OneTimeCoroutineCaller.call(flow);
        }
        else
        {
            //処理中はボタン押せなくする
            raidButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            homeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

            Func<IEnumerator> connectFunc = () =>
            {
                return connect();
            };

            OneTimeCoroutineCaller.call(connectFunc);
        }
    }

    /// <summary>
    /// 再挑戦を行う
    /// </summary>
    private IEnumerator connect()
    {
        // Two phases: first the raid entry web call, whose callback clears needWait, then Photon
        // connection and room join.
        bool needWait = true;
        ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
        {
            WebApiClient apiClient = (WebApiClient)sender;
            apiClient.globalRaidEntry(bossId, delegate (object obj)
            {
                HashAccessor result = new HashAccessor((Hashtable)obj);

                // A nonzero entry result shows an error window that goes home. Photon setup below
                // runs only after the success path clears needWait.
                if (0 != result.getInt("result"))
                {
                    string titleErr = msgTA.getMessage("WindowMsg_410_Title");
                    string bodyErr = msgTA.getMessage("WindowMsg_410_Body");
                    string button = msgTA.getMessage("WindowMsg_OK");

                    commonWindow.pushOneButtonWindow(titleErr, bodyErr, button, null, delegate (Hashtable hash)
                    {
                        goHome();
                    });

                    return;
                }

                Hashtable boss_info = result.getHash("boss_info");
                HashAccessor bossInfo = new HashAccessor(boss_info);

                // Stored room id used by every joinRaidBoss call below.
                Singleton<PoliticQuestSettings>.Instance.LocalRoomId = bossInfo.getInt("local_room_id");

                needWait = false;
            });
        });

        // Waits one frame at a time for the web callback.
        while (needWait)
        {
            yield return null;
        }

        //ここからphoton側の準備
        NestPhotonManager networkManagerM = ServiceLocator<NestPhotonManager>.InstanceOrNull;

        //部屋入る時のコールバック
        networkManagerM.ResJoinRaidBossDel_ = delJoinRoomSuccess;

        // time adds up Time.deltaTime per waited frame and is compared with windowWait_ (5
        // seconds); at 60 frames per second that is about 300 frames.
        float time = 0;
        // An existing connection is dropped and reopened. Each wait fails with an error window
        // after 5 seconds, and the join request is sent only after both waits succeed.
        if (networkManagerM.ConnectState == NestPhotonPeerListener.State.Connected)
        {
            networkManagerM.disconnect(false);
            while (networkManagerM.ConnectState != NestPhotonPeerListener.State.Disconnected)
            {
                time += Time.deltaTime;
                if (time >= windowWait_)
                {
                    string titleErr = msgTA.getMessage("WindowMsg_410_Title");
                    string bodyErr = msgTA.getMessage("WindowMsg_410_Body");
                    string button = msgTA.getMessage("WindowMsg_OK");

                    commonWindow.pushOneButtonWindow(titleErr, bodyErr, button, null, delegate (Hashtable hash)
                    {
                        goHome();
                    });

                    yield break;
                }
                yield return null;
            }

            networkManagerM.connect();
            time = 0;
            while (networkManagerM.ConnectState != NestPhotonPeerListener.State.Connected)
            {
                time += Time.deltaTime;
                if (time >= windowWait_)
                {
                    string titleErr = msgTA.getMessage("WindowMsg_410_Title");
                    string bodyErr = msgTA.getMessage("WindowMsg_410_Body");
                    string button = msgTA.getMessage("WindowMsg_OK");

                    commonWindow.pushOneButtonWindow(titleErr, bodyErr, button, null, delegate (Hashtable hash)
                    {
                        goHome();
                    });
                    yield break;
                }
                yield return null;
            }

            // Join success arrives through ResJoinRaidBossDel_, which leads to delJoinRoomSuccess.
            networkManagerM.joinRaidBoss(bossId, Singleton<PoliticQuestSettings>.Instance.LocalRoomId);

        }
        else
        {
            //通信確認用フラグ
            bool isForceBreak = false;

            // Polls the connection state once per frame until a branch sets isForceBreak.
            while (true)
            {
                yield return null;

                switch (networkManagerM.ConnectState)
                {
                    case NestPhotonPeerListener.State.Disconnected:
                        // When not connected, a connection is requested; a false return ends the
                        // loop with an error window.
                        if (!networkManagerM.connect())
                        {
                            //通信できないケース
                            string titleErr = msgTA.getMessage("WindowMsg_410_Title");
                            string bodyErr = msgTA.getMessage("WindowMsg_410_Body");
                            string button = msgTA.getMessage("WindowMsg_OK");

                            isForceBreak = true;
                            commonWindow.pushOneButtonWindow(titleErr, bodyErr, button, null, delegate (Hashtable hash)
                            {
                                goHome();
                            });
                        }
                        break;

                    case NestPhotonPeerListener.State.Connecting:
                    case NestPhotonPeerListener.State.Disconnecting:
                        // Only frames spent connecting or disconnecting count toward the timeout;
                        // after more than 5 seconds the loop ends with an error window.
                        time += Time.deltaTime;
                        if (time > windowWait_)
                        {
                            // 時間内に通信が完了自体しない場合はエラーメッセージ
                            string titleErr = msgTA.getMessage("WindowMsg_410_Title");
                            string bodyErr = msgTA.getMessage("WindowMsg_410_Body");
                            string button = msgTA.getMessage("WindowMsg_OK");

                            isForceBreak = true;
                            commonWindow.pushOneButtonWindow(titleErr, bodyErr, button, null, delegate (Hashtable hash)
                            {
                                goHome();
                            });
                        }
                        break;

                    case NestPhotonPeerListener.State.Connected:
                        // Once joined, the loop ends. The same defeated-boss and timeout checks as
                        // in restartRaid are repeated; otherwise the join callback is set again.
                        if (networkManagerM.JoinState == NestPhotonPeerListener.JState.Joined)
                        {

                            isForceBreak = true;
                            float escapeTime = Singleton<PoliticQuestSettings>.Instance.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
                            if ((null != networkManagerM) &&
                                networkManagerM.LocalRoomData != null &&
                                0 == networkManagerM.LocalRoomData.BossHpL)
                            {
                                // 討伐済みの場合は、救援のクエスト選択へ
                                string title = msgTA.getMessage("WindowMsg_196_Title");
                                string body = msgTA.getMessage("WindowMsg_196_Body");
                                string button = msgTA.getMessage("WindowMsg_OK");
                                commonWindow.pushOneButtonWindow(title, body, button, null, delegate (Hashtable hash)
                                {
                                    goHome();
                                });
                            }
                            else if (0 > escapeTime)
                            {
                                // 時間切れの場合は強制的にクエスト選択へ
                                string title = msgTA.getMessage("WindowMsg_169_Title");
                                string body = msgTA.getMessage("WindowMsg_169_Body");
                                string button = msgTA.getMessage("WindowMsg_OK");
                                commonWindow.pushOneButtonWindow(title, body, button, null, delegate (Hashtable hash)
                                {
                                    goHome();
                                });
                            }
                            else
                            {
                                networkManagerM.ResJoinRaidBossDel_ = delJoinRoomSuccess;
                            }
                        }
                        else
                        {
                            // While connected but not joined, a join is requested on each frame
                            // the join state is still None; other join states just wait for the
                            // next frame.
                            if (networkManagerM.JoinState == NestPhotonPeerListener.JState.None)
                            {
                                networkManagerM.joinRaidBoss(bossId, Singleton<PoliticQuestSettings>.Instance.LocalRoomId);
                            }
                        }
                        break;
                }

                if (isForceBreak)
                {
                    yield break;
                }
            }
        }
    }

    /// <summary>
    /// 部屋に入るときのコールバック
    /// </summary>
    /// <param name="hpL"></param>
    /// <param name="userdata"></param>
    /// <param name="weakPointNodeIds"></param>
    /// <param name="brokenPartsCount"></param>
    private void delJoinRoomSuccess(long hpL, Dictionary<int, string> userdata, byte[] weakPointNodeIds, int brokenPartsCount)
    {
        // The room data arguments are not used; reaching this callback is enough to start the
        // battle.
        restartRaidSuccesee();
    }

    private void restartRaidSuccesee()
    {
        NestPhotonManager networkManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (networkManager != null)
        {   //goHomeがくるかもしれないのでクリア
            networkManager.clearDelegate();
        }

        PoliticQuestSettings pQSettings = Singleton<PoliticQuestSettings>.Instance;
        // The battle-point cost from the result is applied only now, after the room has been
        // joined.
        pQSettings.RaidBp = nextUseBp;
        UserDataHolder.Own.Status.BattlePoint.Use = nextUseBp;
       
        PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;

        // The preset map is loaded from the current quest settings, and the callback replaces the
        // result scenes with the battle.
        mapLoader.loadFromPresetMap(pQSettings, delegate ()
        {
            // マップの読み込みが終わったら、バトルに入った扱いでリザルト系シーンを削除する
            var sceneManager = ServiceLocator<SceneManager>.Instance;
            sceneManager.removeAll();
            HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
            HudMain.Instance.BldgEventMenu.clearButtons();
        }, null);

    }
    #endregion

    #region ドロップ売却

    /// <summary>
    /// 選択状態が変わったとき
    /// </summary>
    private void monsterSelect()
    {
        // Sums the selected items across all drop lines and enables the sell button only when the
        // total is above 0.
        int count = 0;
        for (int j = 0; j < dropItemList_.Count; j++)
        {
            List<raidBattleResultDropCharacter> itemList = dropItemList_[j].getSelectedItem();
            count += itemList.Count;
        }

        HudUtil.setButtonControlState(sellButton_, (0 < count));
    }

    /// <summary>
    /// モンスターを売却する
    /// </summary>
    private void sellMonsters()
    {
        // selectItems collects every selected item so they can be marked sold; inboxList contains
        // only the items that have an inbox id.
        List<raidBattleResultDropCharacter> selectItems = new List<raidBattleResultDropCharacter>();

        List<InboxModules.SellInboxItemData> inboxList = new List<InboxModules.SellInboxItemData>();
        for (int j = 0; j < dropItemList_.Count; j++)
        {
            List<raidBattleResultDropCharacter> itemList = dropItemList_[j].getSelectedItem();
            selectItems.AddRange(itemList);

            for(int i = 0; i < itemList.Count; i++)
            {
                string inboxId = itemList[i].getInboxId();
                int amount = itemList[i].getAmount();
                if(string.Empty != inboxId)
                {
                    var data = new InboxModules.SellInboxItemData
                    {
                        inboxId = inboxId,
                        itemId = itemList[i].getParameterId(),
                        amount = amount
                    };

                    inboxList.Add(data);
                }   
            }
        }

        // On success every collected item is marked sold and the sell button is disabled, and the
        // select buttons are disabled if nothing selectable remains. On failure the selection is
        // left as it was.
        StartCoroutine(InboxModules.SellInboxItem.sellInboxItemFlow(inboxList,
            delegate (bool res)
            {
                if (res)
                {
                    for (int i = 0; i < selectItems.Count; i++)
                    {
                        selectItems[i].setSold();
                    }

                    HudUtil.setButtonControlState(sellButton_, false);
                    if (!existSelectableItem())
                    {
                        HudUtil.setButtonControlState(selectAllButton_, false);
                        HudUtil.setButtonControlState(unselectAllButton_, false);
                    }
                }
            }));
    }

    /// <summary>
    /// True as soon as any drop line still has a selectable item.
    /// </summary>
    private bool existSelectableItem()
    {
        for (int j = 0; j < dropItemList_.Count; j++)
        {
            if (dropItemList_[j].existSelectableItem())
            {
                return true;
            }
        }

        return false;
    }
    private int getSelectItemCount()
    {
        int count = 0;
        for (int j = 0; j < dropItemList_.Count; j++)
        {
            List<raidBattleResultDropCharacter> itemList = dropItemList_[j].getSelectedItem();
            count += itemList.Count;
        }
        return count;
    }

    private void selectAllMonsters()
    {
        for (int i = 0; i < dropItemList_.Count; i++)
        {
            dropItemList_[i].setSelectiveStateAll(true);
        }

        // Selecting all enables selling only if something was actually selected; for example, when
        // every item is already sold the count is 0 and the button stays disabled.
        if (0 < getSelectItemCount())
        {
            HudUtil.setButtonControlState(sellButton_, true);
        }
    }

    private void unselectAllMonsters()
    {
        for (int i = 0; i < dropItemList_.Count; i++)
        {
            dropItemList_[i].setSelectiveStateAll(false);
        }

        // With nothing selected, selling is disabled without counting.
        HudUtil.setButtonControlState(sellButton_, false);
    }
    #endregion
}
