/*
 * Runs the battle HUD for each BattleType, moving through deck selection, an optional rental
 * choice, the battle itself and the result screen, with curHudState_ recording the current phase.
 * setup derives battleType_ from the map mode and quest type, resets per-battle state and calls
 * the matching per-mode setup method, which binds buttons, hooks Photon room events and builds the
 * deck list. The start button, the pre-battle countdown, the rental window and the coop wait all
 * lead into startBattle, which rechecks maintenance, loads the battle timer, applies the chosen
 * deck and swaps the layout. The HUD's own coroutines are not Unity coroutines: they live in keyed
 * dictionaries that update steps once per frame, so startCoroutine and stopCoroutine only queue
 * changes. onResult stops the timers and hands an extended result Hashtable to a result scene
 * chosen by mode, while global raids also track shared boss damage across bronze, silver and gold
 * thresholds every frame.
 */
using UnityEngine;

public class HudBattle : SceneHudBase
{
    /// <summary>
    /// Phase of the HUD. Deck selection may pass through RentalSelect before Battle, and Result
    /// follows. The retreat button, the Photon time-over handler, the search button and the
    /// prepare-timer timeout all branch on this value, so it must be set before those can fire.
    /// </summary>
    public enum HudState
    {
        DeckSelect,
        Battle,
        Result,
        RentalSelect
    }

    /// <summary>
    /// Derived by getBattleType from mapMode_ and the quest type. It selects the setup method, the
    /// deck and battle layouts, which timer BattleTimer returns, the maintenance flags to check and
    /// the result scene.
    /// </summary>
    public enum BattleType
    {
        Quest,
        Pvp,
        Raid,
        Coop,
        Replay,
        Tutorial,
        Mock,
        GuildPvp,
        LiveView,
        MiniRanking,
    }

    /// <summary>
    /// Set through setPvpType. It only chooses between the random and revenge layouts, for PvP and
    /// guild PvP deck selection and for PvP rental selection.
    /// </summary>
    public enum PvpType
    {
        Random,
        Revenge,
    }

    public enum ResourceType
    {
        Gold,
        Mana,
        Medal,
        Crystal,
    }

    // BattleCommandHud分離改修用定数
    private const int guildBattleDeckNum_g = 2;					// ギルドバトル時のデッキ数
    // end BattleCommandHud分離改修用定数

	readonly int newJoinCharactorSize_ = 7;
	/// <summary>
	/// Character size of the player-count text; setBattleJoinCountText uses it, while
	/// startNewJoinUserView switches to newJoinCharactorSize_ while a join notice is on screen.
	/// </summary>
	readonly int entryCountCharactorSize_ = 12;
	/// <summary>
	/// Seconds a join notice stays up in eventJoinUserWait before the player count is drawn again.
	/// </summary>
	readonly float newJoinUserViewFinishTime_ = 4.0f;
    /// <summary>
    /// Number of map taps before onMapClick shows the deck-select hint; with 3, the 3rd, 6th and
    /// 9th taps show it, each time resetting the count.
    /// </summary>
    readonly int readyAlertCount_ = 3;

	/// <summary>
	/// Zero-based index of a deck that can battle, or -1 when none was found. startBattle falls
	/// back to it when the shown deck is empty, and startRental passes it to the rental window to
	/// pick the monster ids it shows.
	/// </summary>
	private int notEmptyDeckId_ = -1;

    // HudEvaluate分離対応用
    private Vector3 cacheHudMainPos = Vector3.zero;
    // HudEvaluate分離対応用

    [SerializeField] private UIButton retreatBtn_;
    /// <summary>
    /// battleTimer_, replayTimer_ and liveViewTimer_ are three separate timers. BattleTimer returns
    /// replayTimer_ for replays, liveViewTimer_ for live view and battleTimer_ otherwise, but
    /// ProcessTime, checkVictory, forceTimeup and forceTimerStop always use battleTimer_ directly.
    /// </summary>
    [SerializeField] private HudTimer battleTimer_;
    [SerializeField] private SpriteText timerTitle_;
    [SerializeField] private HudTimer replayTimer_;
    [SerializeField] private SpriteText replayTimerTitle_;
    [SerializeField] private HudTimer liveViewTimer_;
    [SerializeField] private SpriteText liveViewTimerTitle_;
    /// <summary>
    /// Holds the summon commands of the deck in use. The summon, continue and command-type queries
    /// below all delegate to it, so it must be set up through setupCommandList or
    /// setupFromCommandListData before they mean anything.
    /// </summary>
    [SerializeField] private BattleHudCommandList commandList_;
    [SerializeField] private UIButton startButton_;
    [SerializeField] private SpriteText startButtonBpText_;
    [SerializeField] private SpriteText startButtonCostText_;
    [SerializeField] private UIButton toOtherButton_;
    [SerializeField] private SpriteText toOtherText_;
    /// <summary>
    /// The three plunder gauges start full through the initXxxReaveGauge methods, and the
    /// subXxxReaveGauge methods drain them while crediting the same amount to the HudMain totals.
    /// </summary>
    [SerializeField] private ResourceGaugeController manaReaveGauge_;
    [SerializeField] private ResourceGaugeController goldReaveGauge_;
    [SerializeField] private ResourceGaugeController granReaveGauge_;
    [SerializeField] private ResourceGaugeController crystalDropGauge_;
    [SerializeField] private SpriteText trophyText_;
    [SerializeField] private SpriteText loseTrophyText_;
    /// <summary>
    /// Tracks the destroy ratio, main-target break and boss break, and gives the clear rank that
    /// checkVictory and getClearRank use. For global raids it also holds the reward rank 0 to 3
    /// that checkGlobalDamage raises.
    /// </summary>
    [SerializeField] private BattleHudDestroyRatioMeter drMeter_;
    [SerializeField] private BattleHudCountDown countDown_;
    [SerializeField] private TextMesh adversaryOrQuestName_;
    [SerializeField] private PackedSprite deckCategoryPanel_;
    [SerializeField] private BTButton rentalCategoryPanel_;
    [SerializeField] private SpriteText dackCategoryText_;
    [SerializeField] private SpriteText rentalCategoryText_;
    [SerializeField] private ReplayPlayerPlate offensePlayerPlate_;
    [SerializeField] private ReplayPlayerPlate defensePlayerPlate_;
    [SerializeField] private BattleHudBossGauge bossGauge_;
    [SerializeField] private SpriteText bossGaugeTopText_;
    /// <summary>
    /// Deck carousel. Its SelectedDeckId is one-based while DeckId here is zero-based, which is why
    /// getShownDeckId and startBattle subtract 1.
    /// </summary>
    [SerializeField] private BattleHudDeckSelector deckSelector_;
    [SerializeField] private BattleChatBalloonList baloonList_;
    /// <summary>
    /// Shared by raid and coop: shows either the current player count or a temporary join notice,
    /// depending on isRaidNewUserJoinView_.
    /// </summary>
    [SerializeField] private TextMesh raidEntryUserText_;
    [SerializeField] private BattleHudBuff buff_;
    [SerializeField] private BattleHudGuideGauge guideGauge_;
    [SerializeField] private BattleHudCoopMembers coopMembers_;
    [SerializeField] private SpriteText bonusText_;
    [SerializeField] private SpriteText bonusGoldAndManaText_;
    [SerializeField] private SpriteText bonusGranText_;
    // start ReplayOperator
    [SerializeField] private UIButton replayAction_;
    [SerializeField] private PackedSprite replayResume;
    [SerializeField] private PackedSprite replayPause;
    [SerializeField] private UIButton replaySpeed_;
    [SerializeField] private PackedSprite replaySpeedLow;
    [SerializeField] private PackedSprite replaySpeedMiddle;
    [SerializeField] private PackedSprite replaySpeedHigh;
    // end ReplayOperator
    [SerializeField] private GameObject coopConnectIconRoot_;
    [SerializeField] private SpriteText coopConnectIconText_;
    // liveView
    [SerializeField] private SpriteText liveViewTitleText_;
    // liveView

    [SerializeField] private SpriteText guildRewardManaText_;
    /// <summary>
    /// These three reward labels are shared by guild battles, filled by initGuildReward, and mini
    /// ranking, filled by initMiniRankingReward.
    /// </summary>
    [SerializeField] private SpriteText guildRewardGoldText_;
    [SerializeField] private SpriteText guildRewardGranText_;
    /// <summary>
    /// Parent for the gvgBattleMaxAttack instance that setup creates once and then reuses for later
    /// battles.
    /// </summary>
    [SerializeField] private Transform guildMaxAttackRoot_;

    // HudEvaluate分離対応用
    private bool isFadeInFinish_ = false;
    /// <summary>
    /// Together with isFadeInFinish_, gates the quest start event: whichever of onFadeInFinish and
    /// endBossCutScene completes last calls playStartEvent. setup sets this flag to true, so a
    /// quest without a cut scene only waits for the fade.
    /// </summary>
    private bool isBossCutSceneFinish_ = false;
    // HudEvaluate分離対応用

    private int androidBackKeyActionId_;

    /// <summary>
    /// Zero-based index into commandListDataListCache_ of the deck used in battle, read and written
    /// through DeckId. It is created in onInit, so DeckId must not be touched before onInit runs.
    /// </summary>
    private EntangledInt deckId_;

    /// <summary>
    /// These two flags keep the retreat confirmation and the gold purchase flow apart: each opener
    /// returns early while either one is set, and each is cleared when its own window or flow ends.
    /// </summary>
    private bool isOpenRetreatWindow_ = false;
    private bool isOpenBuyGoldWindow_ = false;

	#region Raid
	/// <summary>
	/// While true, setBattleJoinCountText only records the count so the join notice stays visible;
	/// eventJoinUserWait clears it and then draws the stored count.
	/// </summary>
	private bool isRaidNewUserJoinView_ = false;
	/// <summary>
	/// Latest player count reported by Photon join and leave events, kept so it can be redrawn once
	/// a join notice ends.
	/// </summary>
	private int raidEntryUserCount_ = 0;
	#endregion

    #region Coop
    /// <summary>
    /// Set by the Photon force-out event hooked in setupCoop and read through isCoopForceOut; setup
    /// clears it and the reason for each new battle.
    /// </summary>
    private bool isCoopForceOut_ = false;
    private int coopForceOutReason_ = 0;
    #endregion

    /// <summary>
    /// Set when the player confirms retreat during battle; setup clears it.
    /// </summary>
    private bool isRetreated_ = false;
    /// <summary>
    /// Rental window created by startRental. While it is non-null, rental selection is in progress:
    /// update writes the countdown into it, and setupRentalCmd reads the chosen rental from it
    /// before closing it.
    /// </summary>
    private HudRentalSelectView rentalSelectView_;
    private RentalUserInfo rentalInfo_;
    private BattleChatMain battleChat_;

    /// <summary>
    /// PoliticQuestSettings singleton, stored in setup and again when the start button is pressed.
    /// Many checks read QType and IsGlobalRaid from it, and update reads it every frame, so setup
    /// must run before the first update.
    /// </summary>
    private PoliticQuestSettings questSetting_;
	/// <summary>
	/// Battle rules supplied through setBattleRule; null means no rule is active, so isActiveRule
	/// returns false.
	/// </summary>
	private BattleRuleData ruleData_;

    /// <summary>
    /// Coroutines stepped by update, keyed by name so that a key can be restarted with a new
    /// enumerator or stopped by name.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, System.Collections.IEnumerator> enumeratorDict_;
    /// <summary>
    /// Pending starts. They are merged into enumeratorDict_ at the start of update, so a coroutine
    /// started from inside another one is never added while enumeratorDict_ is being enumerated.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, System.Collections.IEnumerator> enumeratorAddDict_;
    /// <summary>
    /// Pending stops. Listed keys are skipped during the next stepping pass and then removed from
    /// enumeratorDict_.
    /// </summary>
    private System.Collections.Generic.List<string> enumeratorRemoveList_;
    private HudGvgMaxAttackerInfo gvgMaxAttackInfo_;

    private System.Action startCallback_;
    private System.Action toOtherCallback_;
    private System.Action endCallback_;
    private System.Action forceReturnMyMapCallback_;
	/// <summary>
	/// Current HUD phase; see HudState.
	/// </summary>
	private HudState curHudState_ = HudState.DeckSelect;
    private BattleType battleType_;
    private PvpType pvpType_;
    private HudTimer curTimer_;

    /// <summary>
    /// Called when the battle timer runs out; startBattle passes it to the battle timer and the
    /// raid Photon time-over handler calls it directly during battle, so it must be assigned before
    /// either can happen.
    /// </summary>
    private System.Action timeupBattleCallback_;
    /// <summary>
    /// Map mode read in setup. getBattleType derives battleType_ from it, so the battle type always
    /// reflects the mode at the last setup call.
    /// </summary>
    private PoliticMap.MapMode mapMode_;
    /// <summary>
    /// Player and result data stored by setPvpPlayerData and setReplayPlayerData; onReplayResult
    /// copies these references into the result Hashtable.
    /// </summary>
    private System.Collections.Hashtable offensePlayerData_;
    private System.Collections.Hashtable defensePlayerData_;
    private System.Collections.Hashtable replayResultData_;
    /// <summary>
    /// Amounts moved out of the plunder gauges during this battle. setup zeroes addGold and
    /// addMana, and makeLiveViewResult reports them as the gold and mana gained.
    /// </summary>
    private int addGold;
    private int addMana;
    private int addGran;
    /// <summary>
    /// Current global raid damage threshold. onFadeInFinish sets it to the bronze value, and
    /// checkGlobalDamage raises it to the silver and then the gold value as ranks are reached.
    /// </summary>
    private long globalRaidTargetDamage = 0;
    /// <summary>
    /// Makes sure the raid time-over window is pushed at most once between setup calls.
    /// </summary>
    private bool escapeWindow = false;
    /// <summary>
    /// Together with isWindowPushed and isArrowExist, keeps checkAllMonsterDestroyed from firing
    /// every frame; hudUpdate sets them back whenever an offense monster is alive again.
    /// </summary>
    private bool isCheck = true;
    /// <summary>
    /// Crown count of the defender, read from the profile battle_score in setPvpPlayerData and
    /// passed to the battle result.
    /// </summary>
    private int enemyCrown = 0;
    private int clickCount_;
    /// <summary>
    /// Lets hudUpdate disable the recording stop button only once between setup calls.
    /// </summary>
    private bool recordFlag = true;

    // BattleCommandHud分離改修用
    private float cacheDestroyRatio_;
    private bool cacheIsBreakMainTarget_;
    /// <summary>
    /// Command data built during deck selection and indexed by DeckId. For guild battles it holds
    /// both decks, even though only the usable ones are given to the selector.
    /// </summary>
    private System.Collections.Generic.List<CommandListData> commandListDataListCache_ = null;
    /// <summary>
    /// Command data of the deck actually used, set by startBattle or setupCoop and exposed through
    /// ChoiceCommandListData.
    /// </summary>
    private CommandListData choiceCommandListData_ = null;
    // end BattleCommandHud分離改修用

    private bool isCalledEndCallback_ = false;
    /// <summary>
    /// Whole seconds of battle time at which the clear rank first became positive, or 0 until then;
    /// see checkVictory.
    /// </summary>
    private int clearProcessTime_ = 0;

    private bool isWindowPushed = false;
    private bool isArrowExist = false;
    /// <summary>
    /// Arrow created over the deck panel by checkAllMonsterDestroyed. The give-up windows,
    /// setBossHpL and onResult each destroy it on their own paths.
    /// </summary>
    private GameObject arrowInstance = null;
    //==========================================================================

    private int DeckId
    {
        get { return deckId_.Value; }
        set { deckId_.Value = value; }
    }

    public bool IsRetreated
    {
        get { return isRetreated_; }
    }

    public BattleHudBuff HudBuff
    {
        get { return buff_; }
    }

    public HudState CurState
    {
        get { return curHudState_; }
    }

    #region Coop

    public int getCoopPlayerId(int userId)
    {
        return coopMembers_.getCoopPlayerId(userId);
    }

    public bool isCoopDeadSelf
    {
        get { return coopMembers_.IsDeadSalf; }
    }

    public bool isCoopDeadAll
    {
        get { return coopMembers_.IsDeadAll; }
    }

    /// <summary>
    /// Returns the reason through the out parameter; the reason is 0 whenever no force-out event
    /// has been received since setup.
    /// </summary>
    public bool isCoopForceOut(out int reason)
    {
        if (isCoopForceOut_)
        {
            reason = coopForceOutReason_;
            return true;
        }

        reason = 0;
        return false;
    }

    /// <summary>
    /// The room owner is taken to be the first entry of the coop member list. It returns false
    /// outside coop, without a Photon manager or with an empty list; int.Parse throws if the own
    /// user id is not numeric.
    /// </summary>
    public bool IsCoopRoomOwener()
    {
        if (BattleType.Coop != battleType_)
        {
            return false;
        }

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (photonManager == null)
        {
            return false;
        }

        var coopMembers = Singleton<PoliticQuestSettings>.Instance;
        if (coopMembers.CoopMemberList == null || coopMembers.CoopMemberList.Count == 0)
        {
            return false;
        }

        return coopMembers.CoopMemberList[0].userId == int.Parse(UserDataHolder.Own.UserId);
    }

    /// <summary>
    /// Tells the Photon room that this player's battle is over with finishRemoteBattle(-1), then
    /// marks the local member as dead. Nothing happens at all if the own user id cannot be parsed
    /// as an int.
    /// </summary>
    public void informCoopDeadSelf()
    {
        int userId = 0;
        if (!int.TryParse(UserDataHolder.Own.UserId, out userId))
        {
            return;
        }

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (photonManager != null)
        {
            photonManager.finishRemoteBattle(-1);
        }
        coopMembers_.deadMember(userId);
    }

    public void setCoopConnectIconActive(bool active)
    {
        if (coopConnectIconRoot_.activeSelf != active)
        {
            coopConnectIconRoot_.SetActive(active);
        }
    }

    public bool getCoopConnectIconActive()
    {
        return coopConnectIconRoot_.activeSelf;
    }

    #endregion

    // BattleCommandHud分離改修用
    #region BattleCommandHud
    /// <summary>
    /// 現在選択しているコマンド
    /// </summary>
    public BattleCmdData CommandData
    {
        // Null when no command is currently selected in the command list.
        get
        {
            BattleCmdData data = null;
            if (null != commandList_.CurCommand)
            {
                data = commandList_.CurCommand.CommandData;
            }

            return data;
        }
    }

    /// <summary>
    /// 現在召喚可能かどうか
    /// </summary>
    public bool CanSummonMonster
    {
        // Tutorial battles never allow a summon and replays always report true; in every other
        // mode the current command's availability decides.
        get
        {
            PoliticMap.MapMode mode = ServiceLocator<PoliticMap>.Instance.Mode;
            if (mode == PoliticMap.MapMode.TutorialBattle)
            {
                return false;
            }
            else if (ServiceLocator<PoliticMap>.Instance.IsModeReplay)
            {
                return true;
            }
            else
            {
                return commandList_.isCurSelectUse();
            }
        }
    }

    public bool CanSummonSomeOne
    {
        get
        {
            // When the continue payment option is on, a possible continue also counts. For
            // example, with no summons left but a continue available, this returns true only if
            // ContinueOption is set; tutorials always return false and replay and live view always
            // true.
            bool isContinue = UserDataHolder.Own.Setting.paymentOptions_.ContinueOption;

            if (battleType_ == BattleType.Tutorial)
            {
                return false;
            }
            else if (battleType_ == BattleType.Replay || battleType_ == BattleType.LiveView)
            {
                return true;
            }
            else if (isContinue)
            {
                return commandList_.canSummon() || commandList_.canContinue();
            }

            return commandList_.canSummon();
        }
    }

    public bool isCommandTypeUnit
    {
        get
        {
            if (null != commandList_.CurCommand)
            {
                // Both Monster and Dragon commands count as units; a null current command gives
                // false.
                if (commandList_.CurCommand.CommandData.Type == BattleCmdData.CommandType.Monster || commandList_.CurCommand.CommandData.Type == BattleCmdData.CommandType.Dragon)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public bool isCommandTypeSkill
    {
        get
        {
            if (null != commandList_.CurCommand && BattleCmdData.CommandType.Skill == commandList_.CurCommand.CommandData.Type)
            {
                return true;
            }
            return false;
        }
    }

    public bool canSummonDragon
    {
        get
        {
            // Needs both a dragon in the Anima set and that it can still be used.
            return commandList_.Anima.HasDragon && commandList_.Anima.canUseChara();
        }
    }

    public bool isTimeupBattle
    {
        // Reads BattleTimer, so for replay and live view the replay and live view timers decide.
        get { return BattleTimer.IsFinish; }
    }

    public int ProcessTime
    {
        get
        {
            // Elapsed seconds of battleTimer_ rounded down, so 59.9 seconds reports 59.
            return Mathf.FloorToInt(battleTimer_.ProcessTime);
        }
    }

    public int ClearProcessTime
    {
        get { return clearProcessTime_; }
    }

    /// <summary>
    /// 使用デッキ番号
    /// </summary>
    public int SelectedDeckId
    {
        // Converts the zero-based DeckId to the one-based numbering used by the selector, so
        // DeckId 0 is reported as 1.
        get
        {
            return DeckId + 1;
        }
    }

    /// <summary>
    /// スナップされている時は使用デッキ
    /// スナップされていない場合は表示中のデッキの番号
    /// </summary>
    /// <returns></returns>
    public int getShownDeckId()
    {
        // The selector's id is one-based, so the result is zero-based like DeckId; selector deck 2
        // gives 1.
        return deckSelector_.SelectedDeckId - 1;
    }

    public void setDeckSelectorSnappedCallback(System.Action<int> callback)
    {
        deckSelector_.setSnappedCallback(callback);
    }

    /// <summary>
    /// 撃破率
    /// </summary>
    public float DestroyRatio
    {
        get { return drMeter_.DestroyRatio; }
        // Every change of the ratio rechecks victory, so clearProcessTime_ is captured the first
        // time the clear rank turns positive.
        set
        {
            drMeter_.DestroyRatio = value;
            checkVictory();
        }
    }

    /// <summary>
    /// 本部を破壊したかどうか
    /// </summary>
    public bool IsBreakMainTarget
    {
        get { return drMeter_.IsBreakMainTarget; }
    }

    public bool IsTrophyAnimFinish
    {
        get { return drMeter_.IsTrophyAnimFinish; }
    }

    public System.Action TimeupBattleCallback
    {
        set { timeupBattleCallback_ = value; }
    }

    /// <summary>
    /// レンタルの情報
    /// </summary>
    public RentalUserInfo RentalInfo
    {
        get { return rentalInfo_; }
    }

    public int AssistantId
    {
        // -1 when no rental was chosen; otherwise the rental user's id, parsed with Int32.Parse,
        // which throws if the id is not numeric.
        get
        {
            if (rentalInfo_ == null)
            {
                return -1;
            }

            return System.Int32.Parse(rentalInfo_.Info.UserId);
        }
    }

    public int AssistantMonsterId
    {
        // -1 when no rental was chosen; otherwise the id of the rented monster.
        get
        {
            if (rentalInfo_ == null)
            {
                return -1;
            }

            return rentalInfo_.Info.RentalMonster.Id;
        }
    }

    public UIButton ToOtherButton
    {
        get { return toOtherButton_; }
    }

    public PackedSprite BattleCmdCategoryDeck
    {
        get { return deckCategoryPanel_; }
    }

    /// <summary>
    /// Continue counts kept by the command list, as a Hashtable.
    /// </summary>
    public System.Collections.Hashtable getContinueData()
    {
        return commandList_.getContinueCountHash();
    }

    public CommandListData ChoiceCommandListData
    {
        get { return choiceCommandListData_; }
    }

    public void initGoldReaveGauge(int max)
    {
        // The gauge starts full: both the current value and the maximum are set to max.
        goldReaveGauge_.init(max, max);
    }

    public void initManaReaveGauge(int max)
    {
        manaReaveGauge_.init(max, max);
    }

    public void initGranReaveGauge(int max)
    {
        granReaveGauge_.init(max, max);
    }

    /// <summary>
    /// Sets the bonus caption, then, if rewards are given, scales them by the PvP class reward rate
    /// taken as a percent.
    /// </summary>
    public void initBonus(int ratio, HashAccessor bonusRes)
    {
        MessageTableAccessor messageTA = Singleton<MessageTableAccessor>.Instance;
        bonusText_.Text = messageTA.getMessage("SystemMsg_PvpBonusRatio");
        if (bonusRes != null)
        {
            UserStatus us = UserDataHolder.Own.Status;
            Pvp_classTableAccessor pvpTA = Singleton<Pvp_classTableAccessor>.Instance;
            // The rate is applied as a percent after multiplying, with integer division: mana 1000
            // at rate 150 shows 1500, and 333 at rate 50 shows 166. The gold-and-mana label is
            // computed from the mana amount.
            int value = (int)pvpTA.getReward_rate(us.PvpClass.ToString());
            bonusGoldAndManaText_.Text = StringUtil.ToSeparatorString(bonusRes.getInt("mana") * value / 100);
            bonusGranText_.Text = StringUtil.ToSeparatorString(bonusRes.getInt("gran") * value / 100);
        }
    }

    /// <summary>
    /// 修正レートの設定
    /// </summary>
    /// <param name="rate"></param>
    public void setBonusRate(int rate, HashAccessor bonusRes)
    {
        // Unlike initBonus, the rate here is a plain multiplier with no division: mana 1000 at
        // rate 2 shows 2000. Nothing changes when bonusRes is null.
        if (bonusRes != null)
        {
            bonusGoldAndManaText_.Text = StringUtil.ToSeparatorString(bonusRes.getInt("mana") * rate);
            bonusGranText_.Text = StringUtil.ToSeparatorString(bonusRes.getInt("gran") * rate);
        }
    }

    public void initTrophy(int number)
    {
        // The RGBA tokens are inline color markup for the SpriteText: the label is drawn in its
        // color, and the number after it in white.
        trophyText_.Text = "RGBA(0.91, 0.4, 0, 1)WIN  RGBA(1, 1, 1, 1)" + number;
    }

    public void initLoseTrophy(int number)
    {
        loseTrophyText_.Text = "RGBA(0.19, 0.72, 1, 1)LOSE  RGBA(1, 1, 1, 1)" + number;
    }

    public void initBossHp()
    {
        // Empties the boss gauge, hides the over-gauge text and sets the default color before a
        // new boss is shown.
        bossGauge_.HpGauge.ValueL = 0;
        bossGauge_.setOverGaugeTextActive(false);
        bossGauge_.setColor(ColorTmp.DefaultBossGaugeColor);
    }

    public void initGuildReward(GuildMemberInfo info)
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        bonusText_.Text = msgTA.getMessage("GuildBattleMsg_PvpReward");
        // Fills the shared reward labels from the member's guild battle rewards and changes the
        // caption to the guild reward text.
        guildRewardManaText_.Text = StringUtil.ToSeparatorString(info.RewardMana);
        guildRewardGoldText_.Text = StringUtil.ToSeparatorString(info.RewardGold);
        guildRewardGranText_.Text = StringUtil.ToSeparatorString(info.RewardGran);
    }

    /// <summary>
    /// ミニランキング戦報酬の設定
    /// </summary>
    public void initMiniRankingReward(HashAccessor eventReward)
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        bonusText_.Text = msgTA.getMessage("MiniRankingMsg_BattleReward");
        // Without event rewards all three labels show 0 instead of keeping values from an earlier
        // battle.
        if (eventReward != null)
        {
            guildRewardManaText_.Text = StringUtil.ToSeparatorString(eventReward.getInt("mana"));
            guildRewardGoldText_.Text = StringUtil.ToSeparatorString(eventReward.getInt("gold"));
            guildRewardGranText_.Text = StringUtil.ToSeparatorString(eventReward.getInt("gran"));
        }
        else
        {
            guildRewardManaText_.Text = "0";
            guildRewardGoldText_.Text = "0";
            guildRewardGranText_.Text = "0";
        }
    }

    public void setBattleRule(BattleRuleData data)
    {
        ruleData_ = data;
    }

    /// <summary>
    /// Moves val from the plunder gauge into the player's HUD gold total and adds it to addGold;
    /// mock battles change nothing. For example, val 200 lowers this gauge by 200 and raises both
    /// the HudMain gold gauge and addGold by 200.
    /// </summary>
    public void subGoldReaveGauge(int val)
    {
        if (battleType_ != BattleType.Mock)
        {
            HudMain.Instance.GoldGauge.addValue(val);
            goldReaveGauge_.addCurrentValue(-val);
            addGold += val;
        }
    }

    /// <summary>
    /// Same as subGoldReaveGauge for mana, accumulating into addMana.
    /// </summary>
    public void subManaReaveGauge(int val)
    {
        if (battleType_ != BattleType.Mock)
        {
            HudMain.Instance.ManaGauge.addValue(val);
            manaReaveGauge_.addCurrentValue(-val);
            addMana += val;
        }
    }

    /// <summary>
    /// Same as subGoldReaveGauge for gran, accumulating into addGran.
    /// </summary>
    public void subGranReaveGauge(int val)
    {
        if (battleType_ != BattleType.Mock)
        {
            HudMain.Instance.GranGauge.addValue(val);
            granReaveGauge_.addCurrentValue(-val);
            addGran += val;
        }
    }

    public System.Collections.Generic.List<string> getMonsterAndAnimaIds()
    {
        return commandList_.getMonsterAndAnimaIds();
    }

    public System.Action StartCallback
    {
        set { startCallback_ = value; }
    }

    public System.Action toOtherCallback
    {
        set { toOtherCallback_ = value; }
    }

    public System.Action endCallback
    {
        set { endCallback_ = value; }
    }

    public System.Action forceReturnMyMapCallback
    {
        set { forceReturnMyMapCallback_ = value; }
    }

    public void informSummonMonster()
    {
        // Uses the same call as informUsedCmd, so a summon counts as a use of the current command.
        commandList_.informUse();
    }

    public void informUsedCmd()
    {
        commandList_.informUse();
    }

    public void informUsedCmd(int slotId)
    {
        commandList_.informUse(slotId);
    }

    public void informDoActiveAct(int slotId)
    {
        commandList_.informDoActiveAct(slotId);
    }

    public bool canContinue()
    {
        return commandList_.canContinue();
    }

    public bool canContinueDragon()
    {
        return commandList_.canContinueDragon();
    }

    public void playBattleTimer()
    {
        // Acts on BattleTimer, so in replay and live view the matching timer is played instead of
        // battleTimer_.
        BattleTimer.play();
    }

    public void pauseBattleTimer()
    {
        BattleTimer.pause();
    }

    /// <summary>
    /// クリアランクを算出して返却する
    /// </summary>
    /// <returns>クリアランク</returns>
    public int getClearRank()
    {
        // Ranks from the live meter values through HudUtil. A rank of 0 or less is treated as not
        // cleared by checkVictory, playFinishEvent and the give-up confirmation.
        return HudUtil.getClearRank(DestroyRatio, IsBreakMainTarget);
    }

    /// <summary>
    /// クリスタル獲得演出の呼びだし
    /// </summary>
    /// <param name="crystalId">クリスタルID</param>
    public void callDropCrystal(int crystalId)
    {
        // Each drop adds one to the crystal gauge, which setup starts at 0 of 100.
        crystalDropGauge_.addCurrentValue(1);
    }

    public void informBreakCenterFacility(PoliticBuilding building)
    {
        // Breaking the central facility can raise the clear rank, so victory is rechecked right
        // away.
        drMeter_.informBreakCenterFacility(building);
        checkVictory();
    }

    public void informBreakBoss()
    {
        // Breaking the boss can raise the clear rank, so victory is rechecked right away.
        drMeter_.informBreakBoss();
        checkVictory();
    }

    public void setPvpType(PvpType type)
    {
        pvpType_ = type;
    }

    public void setAdversaryName(string name)
    {
        adversaryOrQuestName_.text = name;
    }

    /// <summary>
    /// バトル開始エラーのウィンドウを表示する
    /// </summary>
    public void openErrorBattleStartWindow(int resultCode)
    {
        // Maps server result codes -1 to -5 and -11 to their message keys; any other code shows
        // the window with string.Empty title and body. Pressing OK calls endCallback_ when it is
        // set.
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        string title = string.Empty;
        string body = string.Empty;

        switch (resultCode)
        {
            case -1:
                title = msgTA.getMessage("WindowMsg_260_Title");
                body = msgTA.getMessage("WindowMsg_260_Body");
                break;
            case -2:
                title = msgTA.getMessage("WindowMsg_261_Title");
                body = msgTA.getMessage("WindowMsg_261_Body");
                break;
            case -3:
                title = msgTA.getMessage("WindowMsg_262_Title");
                body = msgTA.getMessage("WindowMsg_262_Body");
                break;
            case -4:
                title = msgTA.getMessage("WindowMsg_263_Title");
                body = msgTA.getMessage("WindowMsg_263_Body");
                break;
            case -5:
                title = msgTA.getMessage("WindowMsg_264_Title");
                body = msgTA.getMessage("WindowMsg_264_Body");
                break;
            case -11:
                title = msgTA.getMessage("WindowMsg_574_Title");
                body = msgTA.getMessage("WindowMsg_574_Body");
                break;
        }

        commonWindow.pushOneButtonWindow(
            title,
            body,
            msgTA.getMessage("WindowMsg_OK"),
            null,
            delegate(System.Collections.Hashtable hash)
            {
                if (null != endCallback_)
                {
                    endCallback_();
                }
            },
            0.0f);
    }

    /// <summary>
    /// バトル終了エラーのウィンドウを表示する
    /// </summary>
    public void openErrorBattleFinishWindow(int resultCode)
    {
        // Handles codes -1 to -3; unlike the start error, pressing OK returns to the player's map
        // through forceReturnMyMapCallback_.
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        string title = string.Empty;
        string body = string.Empty;

        switch (resultCode)
        {
            case -1:
                title = msgTA.getMessage("WindowMsg_260_Title");
                body = msgTA.getMessage("WindowMsg_260_Body");
                break;
            case -2:
                title = msgTA.getMessage("WindowMsg_261_Title");
                body = msgTA.getMessage("WindowMsg_261_Body");
                break;
            case -3:
                title = msgTA.getMessage("WindowMsg_277_Title");
                body = msgTA.getMessage("WindowMsg_277_Body");
                break;
        }

        commonWindow.pushOneButtonWindow(
            title,
            body,
            msgTA.getMessage("WindowMsg_OK"),
            null,
            delegate(System.Collections.Hashtable hash)
            {
                if (null != forceReturnMyMapCallback_)
                {
                    forceReturnMyMapCallback_();
                }
            },
            0.0f);
    }

    /// <summary>
    /// ギルドバトル開始エラーのウィンドウを表示する
    /// </summary>
    public void openErrorGuildBattleStartWindow(int resultCode)
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        string title = string.Empty;
        string body = string.Empty;

        // Two guild codes get their own messages; every other code, including unknown ones, falls
        // back to the generic guild battle error text.
        switch (resultCode)
        {
            case GUILD_BATTLE_RESPONSE_CODE.NOT_BATTLE_DAY:
                title = msgTA.getMessage("WindowMsg_375_Title");
                body = msgTA.getMessage("WindowMsg_375_Body");
                break;
            case GUILD_BATTLE_RESPONSE_CODE.NOT_BELONG_GUILD:
                title = msgTA.getMessage("WindowMsg_374_Title");
                body = msgTA.getMessage("WindowMsg_374_Body");
                break;
            default:
                title = msgTA.getMessage("WindowMsg_377_Title");
                body = msgTA.getMessage("WindowMsg_377_Body");
                break;
        }

        commonWindow.pushOneButtonWindow(
            title,
            body,
            msgTA.getMessage("WindowMsg_OK"),
            null,
            delegate(System.Collections.Hashtable hash)
            {
                if (null != endCallback_)
                {
                    endCallback_();
                }
            },
            0.0f);
    }

    /// <summary>
    /// Pushes the ready layout and rebinds the retreat button to hand the given coroutine back
    /// through pushCb. hideLiveViewReadyLayout pops one layout, so the two must be called in pairs.
    /// </summary>
    public void showLiveViewReadyLayout(System.Action<Coroutine> pushCb, Coroutine coroutine)
    {
        HudMain hudMain = ServiceLocator<HudMain>.Instance;
        hudMain.pushLayout("liveview_ready", null);

        HudUtil.setButtonDelegate(retreatBtn_, "ns_sys_000", delegate()
        {
            if (null != pushCb)
            {
                pushCb(coroutine);
            }
        }, false);
    }

    public void hideLiveViewReadyLayout()
    {
        HudMain hudMain = ServiceLocator<HudMain>.Instance;
        hudMain.popLayout(null);
    }

    /// <summary>
    /// Counts map taps. On every readyAlertCount_-th tap the count resets, and only if the HUD is
    /// still in deck selection is a hint shown in the infobar for 3 seconds.
    /// </summary>
    public void onMapClick()
    {
        ++clickCount_;
        if (readyAlertCount_ <= clickCount_)
        {
            clickCount_ = 0;
            if (curHudState_ == HudState.DeckSelect)
            {
                string message = Singleton<MessageTableAccessor>.Instance.getMessage("InfobarMsg_1004002");
                HudMain hudMain = HudMain.Instance;
                hudMain.InfobarManager.createTimer(hudMain.gameObject, message, 3.0f);
            }
        }
    }

    /// <summary>
    /// Moves the main HUD far off-screen instead of hiding it, caching its position so
    /// endBossCutScene can put it back; if the two calls are not paired the HUD stays off-screen.
    /// </summary>
    public void startBossCutScene()
    {
        isBossCutSceneFinish_ = false;
        HudMain hudMain = HudMain.Instance;
        cacheHudMainPos = hudMain.transform.localPosition;
        hudMain.transform.localPosition = new Vector3(100000.0f, 20000.0f, 0.0f);
    }

    public void endBossCutScene()
    {
        isBossCutSceneFinish_ = true;
        HudMain hudMain = HudMain.Instance;
        hudMain.transform.localPosition = cacheHudMainPos;

        // For quests the start event plays here only if the fade-in has already finished;
        // otherwise onFadeInFinish plays it once the fade ends.
        if (isFadeInFinish_ && isBossCutSceneFinish_ && battleType_ == BattleType.Quest)
        {
            playStartEvent();
        }
    }

    public void cacheClearRankParam(float destroyRatio, bool isBreakMainTaget)
    {
        // Stored for onBattleResult, which uses these cached values instead of the live meter.
        cacheDestroyRatio_ = destroyRatio;
        cacheIsBreakMainTarget_ = isBreakMainTaget;
    }

    /// <summary>
    /// Checks the maintenance flag that matches the current guild battle kind; any other kind
    /// counts as not in maintenance. It reads GuildBattleMain whatever the battle type is.
    /// </summary>
    private bool isMaintenanceGuildBattle()
    {
        bool isMaintenance;
        switch (Singleton<GuildBattleMain>.Instance.kind_)
        {
            case GuildBattleMain.Kind.Normal:
                isMaintenance = Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildBattle);
                break;
            case GuildBattleMain.Kind.Tournament:
                isMaintenance = Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildTournament);
                break;
            default:
                isMaintenance = false;
                break;
        }
        return isMaintenance;
    }
    #endregion

    /// <summary>
    /// Runs once for this HUD: binds the start button, creates the coroutine containers and deckId_
    /// that update and DeckId depend on, sets the fixed labels, and starts child components.
    /// </summary>
    public override void onInit()
    {
        HudUtil.setButtonDelegate(startButton_, "nt_sys_002", delegate()
        {
            // Full maintenance sends the user to the maintenance page. Otherwise each mode's own
            // flag, or the all-battle flag, blocks the start with a window whose OK ends the
            // battle through endCallback_.
            bool isMaintenance = false;
            questSetting_ = Singleton<PoliticQuestSettings>.Instance;
            MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.All))
            {
                mainteAnnounce.gotoPage();
                return;
            }

            // battleType_ is derived again here from mapMode_, which was read during setup.
            battleType_ = getBattleType();
            bool isMaintenanceGuild = isMaintenanceGuildBattle();
            bool isAllBattleMaintenance = mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle);

            if (battleType_ == BattleType.Pvp &&
                (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Pvp) || isAllBattleMaintenance))
            {
                isMaintenance = true;
            }

            // Story, event and raid quests are matched on the quest type, while PvP, guild PvP and
            // mini ranking are matched on the battle type.
            if (questSetting_.QType == PoliticQuestSettings.QuestType.Story &&
                (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Quest) || isAllBattleMaintenance))
            {
                isMaintenance = true;
            }

            if (questSetting_.QType == PoliticQuestSettings.QuestType.Event &&
                (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.EventQuest) || isAllBattleMaintenance))
            {
                isMaintenance = true;
            }

            if (questSetting_.QType == PoliticQuestSettings.QuestType.Raid &&
                (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Raid) || isAllBattleMaintenance))
            {
                isMaintenance = true;
            }

            if (battleType_ == BattleType.GuildPvp && (isMaintenanceGuild || isAllBattleMaintenance))
            {
                isMaintenance = true;
            }

            if (battleType_ == BattleType.MiniRanking &&
                (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.MiniRanking) || isAllBattleMaintenance))
            {
                isMaintenance = true;
            }

            if (isMaintenance)
            {
                MessageTableAccessor messageTA = Singleton<MessageTableAccessor>.Instance;
                commonWindow.pushOneButtonWindow(
                    messageTA.getMessage("WindowMsg_173_Title"),
                    mainteAnnounce.Message,
                    messageTA.getMessage("SystemMsg_OK"),
                    null,
                    delegate(System.Collections.Hashtable hash0)
                    {
                        if (null != endCallback_)
                        {
                            endCallback_();
                        }
                    },
                    0.0f);

                return;
            }

            // 限定デッキ・レンタル禁止の場合はレンタルを飛ばす
            if (Singleton<PoliticQuestSettings>.Instance.IsLimitedDeck || isActiveRule(BattleRuleData.RuleType.BannedRental))
            {
                startBattle();
            }
            else
            {
                // The rental window receives startBattle as its completion callback, so the battle
                // starts when the rental choice is confirmed.
                startRental();
            }
        }, false);

        enumeratorDict_ = new System.Collections.Generic.Dictionary<string, System.Collections.IEnumerator>();
        enumeratorAddDict_ = new System.Collections.Generic.Dictionary<string, System.Collections.IEnumerator>();
        enumeratorRemoveList_ = new System.Collections.Generic.List<string>();
        deckId_ = new EntangledInt();

        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        // The deck category panel starts invisible and the rental panel gets a fixed color and
        // label.
        deckCategoryPanel_.Color = Color.clear;
        dackCategoryText_.Text = string.Empty;
        rentalCategoryPanel_.Color = ColorTmp.LightOrangeGray_;
        rentalCategoryText_.Text = msgTA.getMessage("SystemMsg_Rental");
        timerTitle_.Text = msgTA.getMessage("SystemMsg_TimeLimit");
        replayTimerTitle_.Text = msgTA.getMessage("SystemMsg_TimeLimit");
        liveViewTimerTitle_.Text = msgTA.getMessage("SystemMsg_TimeLimit");
        startButton_.Text = msgTA.getMessage("SystemMsg_HudBattleStart");
        startButtonBpText_.Text = msgTA.getMessage("SystemMsg_Bp");
        toOtherButton_.Text = msgTA.getMessage("SystemMsg_OtherSearch");
        liveViewTitleText_.Text = msgTA.getMessage("GuildBattleMsg_LiveViewNow");
        coopConnectIconText_.Text = msgTA.getMessage("SystemMsg_ConnectingPanelConnect");
        bossGaugeTopText_.gameObject.SetActive(false);

        // The shared continue state and the destroy meter start clean for each HUD.
        BattleHudContinueManager.Instance.init();
        drMeter_.init();
        isRetreated_ = false;
        IsPhotonDisconnectedInFadeInOut = false;

        // Child components are initialised here by explicit awake and start calls, in this order.
        buff_.awake();
        buff_.start();
        deckSelector_.start();
        commandList_.start();
        bossGauge_.HpGauge.awake();
    }

    /// <summary>
    /// Runs every frame: first merges pending coroutine starts, then steps each live coroutine once
    /// and drops finished or stopped ones, then updates the rental countdown text, the global raid
    /// damage and the buff display.
    /// </summary>
    public override void update()
    {
        // 追加予約されたコルーチンを登録する
        if (0 < enumeratorAddDict_.Count)
        {
            // A start for a key that is already running replaces its enumerator, so that coroutine
            // continues from the beginning of the new instance.
            foreach (string key in enumeratorAddDict_.Keys)
            {
                if (enumeratorDict_.ContainsKey(key))
                {
                    enumeratorDict_[key] = enumeratorAddDict_[key];
                }
                else
                {
                    enumeratorDict_.Add(key, enumeratorAddDict_[key]);
                }
            }
            enumeratorAddDict_.Clear();
        }

        // 登録済みのコルーチンを進め、終了したものを削除する
        if (0 < enumeratorDict_.Count)
        {
            foreach (string key in enumeratorDict_.Keys)
            {
                // A key already queued for removal is not stepped again, even if it was queued
                // from inside another coroutine during this pass.
                if (enumeratorRemoveList_.Contains(key))
                {
                    continue;
                }

                // MoveNext returning false means the coroutine has finished. The key is only
                // queued here, because the dictionary is being enumerated; for example, when
                // prepareTimerCount's timeout calls startBattle, prepareTimerCount is queued for
                // removal and then dropped below.
                if (!enumeratorDict_[key].MoveNext())
                {
                    enumeratorRemoveList_.Add(key);
                }
            }

            // Removal comes after merging, so a stop requested before a start has been merged
            // still cancels that start. The remove list is only cleared here, when at least one
            // coroutine is registered.
            if (0 < enumeratorRemoveList_.Count)
            {
                for (int i = 0; i < enumeratorRemoveList_.Count; ++i)
                {
                    enumeratorDict_.Remove(enumeratorRemoveList_[i]);
                }
                enumeratorRemoveList_.Clear();
            }
        }

        // Only timed modes update the rental window's countdown; once the timer has run out it
        // shows 0:00 instead of a negative time.
        if (null != rentalSelectView_)
        {
            if (battleType_ == BattleType.Pvp ||
                battleType_ == BattleType.GuildPvp ||
                (battleType_ == BattleType.Raid && !questSetting_.IsGlobalRaid))
            {
                if (BattleTimer.RemainingTime <= 0.0f)
                {
                    rentalSelectView_.timerText = "0:00";
                }
                else
                {
                    rentalSelectView_.timerText = BattleTimer.timeText;
                }
            }
        }

        // Shared global raid damage is tracked every frame until the retreat handling has called
        // endCallback_.
        if (questSetting_.IsGlobalRaid && !isCalledEndCallback_)
        {
            checkGlobalDamage();
            updateGlobalRaidDamage();

            // Before the battle, a paused timer is restarted when the boss escapes sooner than the
            // time it has left; for example, 120 s left but escape in 90 s calls play with 90 s
            // and timeUpGlobalRaidBeforeBattle as the timeout.
            if (BattleTimer.isPaused && curHudState_ != HudState.Battle)
            {
                long escapeTime = questSetting_.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
                if (escapeTime < BattleTimer.RemainingTime)
                {
                    BattleTimer.play(escapeTime, Singleton<DefinesTableAccessor>.Instance.getValue("battleTimerAlertTime"), timeUpGlobalRaidBeforeBattle);
                }
            }
        }

        buff_.update();
        drMeter_.lateUpdate();
    }

    /// <summary>
    /// HUDの表示を更新する
    /// </summary>
    /// <param name="deltaTime"></param>
    public void hudUpdate(float deltaTime)
    {
        // Advances the battle timer every mode except non-global raids, whose timer raidTimerCount
        // drives, then steps the command list; everything after the early return runs only with
        // the continue payment option on.
        HudTimer timer;
        
        if (BattleType.Raid != battleType_ || questSetting_.IsGlobalRaid)
        {
            timer = BattleTimer;
            if (!timer.IsFinish)
            {
                timer.update(deltaTime);
            }
        }

        commandList_.update(deltaTime);

        bool isContinue = UserDataHolder.Own.Setting.paymentOptions_.ContinueOption;
        if (!isContinue)
        {
            return;
        }

        BattleHudContinueManager.Instance.update(deltaTime);

        // In modes other than replay, PvP, mock, live view and mini ranking, an offense side with
        // no live monsters, an empty play log and no open scenes offers the give-up window;
        // isCheck keeps it from reopening each frame.
        if (battleType_ != BattleType.Replay && battleType_ != BattleType.Pvp && battleType_ != BattleType.Mock && battleType_ != BattleType.Mock && battleType_ != BattleType.LiveView && battleType_ != BattleType.MiniRanking)
        {
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            bool isAliveAlly = map.MonsterManager.isAliveMonsters(Side.Type.Offense);
            if (isAliveAlly == false)
            {
                PoliticBattleMonsterOperator battleMonsterOperator = map.Battle.MonsterOperator;
                bool isPlayLogEmpty = battleMonsterOperator.PlayLog.Count == 0;
                int sceneStackCount = ServiceLocator<SceneManager>.Instance.SceneStackCount;

                if (isCheck)
                {
                    if (isPlayLogEmpty && sceneStackCount <= 0)
                    {
                        checkAllMonsterDestroyed();
                    }
                }
            }
            else
            {
                // An ally is alive again, so the give-up check may fire the next time the offense
                // side is empty.
                isCheck = true;
                isWindowPushed = false;
                isArrowExist = false;
            }
        }

        // Outside replays, the recording stop button is disabled once while a recording is
        // playing.
        if (ServiceLocator<RecordManager>.Instance.IsPlay && recordFlag && battleType_ != HudBattle.BattleType.Replay)
        {
            HudMain.Instance.Generic.LobiRecStop.controlIsEnabled = false;
            recordFlag = false;
        }
    }
    /// <summary>
    /// Offers giving up when no summon is possible but a continue is, and the deck's cards are not
    /// all dead. It replaces any old arrow with a new one above the deck panel, clears open scenes
    /// and window flags, then pushes a window whose OK leads to a yes/no confirmation.
    /// </summary>
    public void checkAllMonsterDestroyed()
    {
        if (!commandList_.canSummon() && commandList_.canContinue() && !commandList_.UserDeck.checkCardsDead() && !isWindowPushed)
        {
            isCheck = false;
            isWindowPushed = true;

            #region Create Arrow
            if (!isArrowExist)
            {
                if (arrowInstance != null)
                {
                    arrowInstance.transform.parent = null;
                    Destroy(arrowInstance);
                    arrowInstance = null;
                }

                GameObject arrowPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "arrow");
                arrowInstance = Instantiate(arrowPrefab) as GameObject;
                arrowInstance.transform.parent = deckCategoryPanel_.transform;
                arrowInstance.transform.localPosition = Vector3.up * 50;
                isArrowExist = true;
            }
            #endregion

            SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
            sceneManager.removeAllScene();
            BattleHudContinueManager.Instance.IsOpenWindow = false;
            isOpenRetreatWindow_ = false;

            MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
            
            commonWindow.pushOneButtonWindow(
                msgTA.getMessage("WindowMsg_209_Title"),
                msgTA.getMessage("WindowMsg_209_Body"),
                msgTA.getMessage("WindowMsg_Abandon"),
                null,
                delegate(System.Collections.Hashtable result)
                {
                    // A null result means the window closed without the button: the arrow goes,
                    // but isWindowPushed stays true, so the prompt waits until an offense monster
                    // is alive again.
                    if (null == result)
                    {
                        arrowInstance.transform.parent = null;
                        Destroy(arrowInstance);
                        arrowInstance = null;
                        return;
                    }

                    string title = string.Empty;
                    string message = string.Empty;
                    // The confirmation text depends on whether the battle would end with a clear
                    // rank above 0.
                    if (getClearRank() <= 0)
                    {
                        title = msgTA.getMessage("WindowMsg_210_Title");
                        message = msgTA.getMessage("WindowMsg_210_Body");
                    }
                    else
                    {
                        title = msgTA.getMessage("WindowMsg_245_Title");
                        message = msgTA.getMessage("WindowMsg_245_Body");
                    }
                    commonWindow.pushYesNoWindow(title, message, null, delegate(System.Collections.Hashtable resResult)
                    {
                        // Closing without an answer removes the arrow and allows the window again,
                        // while isCheck stays false until a monster is alive.
                        if (null == resResult)
                        {
                            arrowInstance.transform.parent = null;
                            Destroy(arrowInstance);
                            arrowInstance = null;
                            isWindowPushed = false;
                            return;
                        }
                        HashAccessor ha = new HashAccessor(resResult);
                        // Yes ends the battle through endCallback_. No re-arms the checks, and the
                        // arrow stays only while no offense monster is alive, so it keeps pointing
                        // at the deck.
                        if ("yes" == ha.getString("ans", "no"))
                        {
                            if (null != endCallback_)
                            {
                                endCallback_();
                                arrowInstance.transform.parent = null;
                                Destroy(arrowInstance);
                                arrowInstance = null;
                            }
                        }
                        else
                        {
                            isCheck = true;
                            isWindowPushed = false;

                            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                            bool isAliveAlly = map.MonsterManager.isAliveMonsters(Side.Type.Offense);
                            if (isAliveAlly)
                            {
                                arrowInstance.transform.parent = null;
                                Destroy(arrowInstance);
                                arrowInstance = null;
                            }
                        }
                    });
                },
                0.0f
            );
        }
    }

    /// <summary>
    /// Frees the command list and rental view, clears balloons, gauges, countdown and keyed
    /// coroutines, re-enables the chat back button that createBattleChat turned off, and pops the
    /// stored Android back-key action.
    /// </summary>
    public override void onStop()
    {
        commandList_.free();
        closeRentalView();
        baloonList_.cleanup();
        hideBossGauge();
        hideGuideGauge();
        countDown_.init();
        clearCoroutines();
        HudMain.Instance.Politic.ChatViewObj.BackButtonActive = true;

        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
    }

    /// <summary>
    /// Destroys the give-up arrow, stops every timer, and routes by mode: replays and live view,
    /// marked with isLiveView, go to the replay result, raids to the raid result, and all other
    /// modes to the battle result.
    /// </summary>
    public void onResult(System.Collections.Hashtable result)
    {
        Destroy(arrowInstance);
        forceTimerStop();
        isFadeInFinish_ = false;

        UIButton recStopButton = HudMain.Instance.Generic.LobiRecStop;

        if (battleType_ == BattleType.Replay)
        {
            onReplayResult(result);
        }
        else if(battleType_ == BattleType.LiveView)
        {
            // result must be non-null here; the isLiveView key is what onReplayResult checks
            // before adding live-view data.
            result.Add("isLiveView", true);
            onReplayResult(result);
        }
        else if(battleType_ == BattleType.Raid)
        {
            recStopButton.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
            onRaidBattleResult(result);
        }
        else
        {
            recStopButton.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
            onBattleResult(result);
        }

        // The battleResultStart insert event is called for every mode after the result is handed
        // over.
        InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
        insertEventUI.call("battleResultStart");
    }

    /// <summary>
    /// リプレイ結果の差し込み処理
    /// </summary>
    private void makeLiveViewResult(ref System.Collections.Hashtable result)
    {
        // Fills the result section with this HUD's own totals: gold and mana taken, zero bonuses,
        // the destroy ratio and the clear rank, creating the section if it is missing.
        System.Collections.Hashtable resultData = result[ReplayResultMain.resultDataKey] as System.Collections.Hashtable;
        if( null == resultData)
        {
            resultData = new System.Collections.Hashtable();
        }
        resultData["get_gold"] = addGold;
        resultData["get_mana"] = addMana;
        resultData["get_bonus_gold"] = 0;
        resultData["get_bonus_mana"] = 0;
        resultData["result_ratio"] = DestroyRatio;
        resultData["stars"] = getClearRank();

        // Only observers see guild ranks in front of both player names.
        if (mapMode_ == PoliticMap.MapMode.LiveViewObserver)
        {
            addRankBeforeUserName(ref result, ReplayResultMain.offenseDataKey);
            addRankBeforeUserName(ref result, ReplayResultMain.defenseDataKey);
        }

        result[ReplayResultMain.resultDataKey] = resultData;
    }

    private void addRankBeforeUserName(ref System.Collections.Hashtable result, string sideKey)
    {
        // A missing side or profile table leaves the result unchanged.
        System.Collections.Hashtable sideData = result[sideKey] as System.Collections.Hashtable;
        if (null == sideData)
        {
            return;
        }

        System.Collections.Hashtable profileData = sideData[ "profile" ] as System.Collections.Hashtable;
        if (null == profileData)
        {
            return;
        }

        string name = profileData["name"].ToString();
        int rank = 0;

        GuildMemberInfo memberInfo = null;
        GuildBattleDataHolder dataHolder = Singleton<GuildBattleDataHolder>.Instance;
        // user_id must parse as an int. The user is looked up in the own guild first, then in the
        // enemy guild, and an unknown user gets rank 0.
        int userId = int.Parse(profileData["user_id"].ToString());
        System.Collections.Generic.Dictionary<int, GuildMemberInfo> dataDict = dataHolder.OwnGuild.MemberInfoDict;

        if (dataDict.ContainsKey(userId))
        {
            memberInfo = dataDict[userId];
        }
        else
        {
            dataDict = dataHolder.EnemyGuild.MemberInfoDict;
            if (dataDict.ContainsKey(userId))
            {
                memberInfo = dataDict[userId];
            }
        }

        if(null != memberInfo)
        {
            rank = memberInfo.Rank;
        }

        // The profile name becomes rank, a dot, then the name; a rank-3 player is shown as 3.name,
        // and an unknown player as 0.name.
        name = rank + "." + name;

        profileData["name"] = name;
        sideData[ "profile" ] = profileData;

        result[sideKey] = sideData;
    }

    /// <summary>
    /// If raid or all-battle maintenance has begun, every open commonWindow object under the HUD
    /// root is destroyed and a maintenance window returns to the own map. Otherwise it enters
    /// Result, removes the chat and the broadcast handler, and replaces all scenes with the raid or
    /// global raid result.
    /// </summary>
    private void onRaidBattleResult(System.Collections.Hashtable result)
    {
        // MainteAnnounceで最新情報取得
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Raid) ||
            mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
        {
            // すでにコモンウィンドウが開いている場合は閉じる
            HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
            foreach (Transform child in hudRoot.transform)
            {
                if (child.gameObject.name == "commonWindow")
                {
                    Destroy(child.gameObject);
                }
            }

            commonWindow.pushOneButtonWindow(
                msgTA.getMessage("WindowMsg_173_Title"),
                mainteAnnounce.Message,
                msgTA.getMessage("SystemMsg_OK"),
                null,
                delegate(System.Collections.Hashtable hash)
                {
                	onReturnMyMap(null);
				},
                0.0f
            );

            return;
        }

        startResult();

        if (null != battleChat_)
        {
            Destroy(battleChat_.gameObject);
            battleChat_ = null;
        }

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (photonManager != null)
        {
            photonManager.EvtBroadcastMessageDel_ = null;
        }

        // A null result stops after these cleanups, so no result scene is pushed.
        if (null == result)
        {
            result = new System.Collections.Hashtable();
            return;
        }

        string resultPrefabName = "raidResult";
        if (questSetting_.IsGlobalRaid)
        {
            resultPrefabName = "GlobalRaidFinish";
        }

        GameObject resultPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", resultPrefabName);
        SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
        // Hashtable.Add throws on a duplicate key, so the server result must not already contain
        // these keys.
        result.Add("bossMasterId", questSetting_.RaidBossMasterId);
        result.Add("RentalUserInfo", RentalInfo);
        result.Add("bossId", questSetting_.RaidBossId);
        result.Add("bossLv", questSetting_.RaidBossLevel);
        sceneManager.removeAllScene();
        sceneManager.pushScenePrefab_visiblePrev(resultPrefab,
            result,
            null,
            null);
    }

    /// <summary>
    /// Static, so it needs no HUD instance. It clears the quest settings and battle chat logs, then
    /// reloads the player's map in edit mode; a load error calls the returnPoliticMap insert event.
    /// </summary>
    public static void onReturnMyMap(System.Action callback)
    {
        // 保存データはスタートの時点でリプレイデータを作っているので、残っていたら終了時にゴミデータと化すため削除する。
        if (Singleton<PoliticQuestSettings>.Valid)
        {
            Singleton<PoliticQuestSettings>.Instance.clear();
            Singleton<PoliticQuestSettings>.clear();
        }

        System.Action errorCallback = delegate()
        {
            InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
            insertEventUI.call("returnPoliticMap");
        };

        BattleChatMain.battleChatLogsClear();

        PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
        Configs config = ServiceLocator<Configs>.Instance;

        mapLoader.loadFromPlayer(config.UserId, callback, errorCallback,
            PoliticMap.MapMode.Edit, false, -1);
    }

    /// <summary>
    /// Rechecks maintenance for the battle's mode, as the start button does but also for coop
    /// quests; during tutorial mode the check is ignored. Otherwise it enters Result and pushes the
    /// battle result scene with extra keys.
    /// </summary>
    private void onBattleResult(System.Collections.Hashtable result)
    {
        // MainteAnnounceで最新情報取得
        bool isMaintenance = false;
        MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        bool isMaintenanceGuild = isMaintenanceGuildBattle();

        if (battleType_ == BattleType.Pvp)
        {
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Pvp) ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                isMaintenance = true;
            }
        }

        if (questSetting_.QType == PoliticQuestSettings.QuestType.Story)
        {
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Quest) ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                isMaintenance = true;
            }
        }

        if (questSetting_.QType == PoliticQuestSettings.QuestType.Event)
        {
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.EventQuest) ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                isMaintenance = true;
            }
        }

        if (questSetting_.QType == PoliticQuestSettings.QuestType.Coop)
        {
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Coop) ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                isMaintenance = true;
            }
        }

        if (battleType_ == BattleType.GuildPvp)
        {
            if (isMaintenanceGuild ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                isMaintenance = true;
            }
        }

        if (battleType_ == BattleType.MiniRanking)
        {
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.MiniRanking) ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                isMaintenance = true;
            }
        }

        // チュートリアルの決戦にかかる場合は避けておく
        bool isTutorial = false;
        InsertEventParameter insParam = Singleton<InsertEventParameter>.Instance;
        isTutorial = insParam.isTutorialMode;

        if (isMaintenance && !isTutorial)
        {
            // すでにコモンウィンドウが開いている場合は閉じる
            MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
            HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
            foreach (Transform child in hudRoot.transform)
            {
                if (child.gameObject.name == "commonWindow")
                {
                    Destroy(child.gameObject);
                }
            }

            commonWindow.pushOneButtonWindow(
                msgTA.getMessage("WindowMsg_173_Title"),
                mainteAnnounce.Message,
                msgTA.getMessage("SystemMsg_OK"),
                null,
                delegate(System.Collections.Hashtable hash0)
                {
                    if (null != endCallback_)
                    {
                        endCallback_();
                    }
                },
                0.0f);

            return;
        }

        startResult();

        if (null == result)
        {
            result = new System.Collections.Hashtable();
        }

        // The server's result_ratio wins over the cached ratio. The keys DestoryRatio and
        // IsDestoryNest are written with exactly this spelling, so the result scene must read the
        // same strings.
        if (result.ContainsKey("result_ratio"))
        {
            result.Add("DestoryRatio", result["result_ratio"]);
        }
        else
        {
            result.Add("DestoryRatio", cacheDestroyRatio_);
        }
        result.Add("IsDestoryNest", cacheIsBreakMainTarget_);
        result.Add("RentalUserInfo", RentalInfo);

        result.Add("enemyCrown", enemyCrown);

        GameObject resultPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleResult");
        SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;

        sceneManager.removeAllScene();
        sceneManager.pushScenePrefab_visiblePrev(resultPrefab,
            result,
            null,
            null);
    }

    /// <summary>
    /// Adds the stored player and result data under ReplayResultMain's keys; Hashtable.Add throws
    /// if result already has any of them.
    /// </summary>
    private void onReplayResult(System.Collections.Hashtable result)
    {
        startResult();

        result.Add(ReplayResultMain.offenseDataKey, offensePlayerData_);
        result.Add(ReplayResultMain.defenseDataKey, defensePlayerData_);
        result.Add(ReplayResultMain.resultDataKey, replayResultData_);

        if(result.ContainsKey("isLiveView"))
        {
            makeLiveViewResult(ref result);
        }

        GameObject replayPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "replayResult");
        SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;

        sceneManager.removeAllScene();
        sceneManager.pushScenePrefab_visiblePrev(replayPrefab,
            result,
            null,
            null);
    }

    /// <summary>
    /// ユーザーの養殖ページに帰る
    /// クエストだと通常のフィニッシュ処理になる
    /// </summary>
    public void onFinish()
    {
        // StopAllCoroutines stops only Unity coroutines; the keyed ones stepped by update keep
        // running unless stopped separately.
        base.StopAllCoroutines();
        drMeter_.init();
        bossGaugeTopText_.gameObject.SetActive(false);
        HudMain.Instance.transition(HudMain.HudType.Politic);
    }

    /// <summary>
    /// Builds the normal deck list for quest, PvP, mock, raid and similar modes, shows the cost
    /// limit where one applies, and swaps to the deck layout for the mode.
    /// </summary>
    private void startDeckSelect()
    {
        curHudState_ = HudState.DeckSelect;
		
        // PvP, tutorial and guild PvP run the prepare countdown; non-global raids use
        // raidTimerCount instead, and global raids use the prepare countdown.
        if (BattleType.Pvp == battleType_ ||
            BattleType.Tutorial == battleType_ ||
            BattleType.GuildPvp == battleType_)
        {
			startCoroutine("prepareTimerCount", prepareTimerCount());
        }
        else if (BattleType.Raid == battleType_)
        {
            if (!questSetting_.IsGlobalRaid)
            {
                startCoroutine("raidTimerCount", raidTimerCount());
            }
            else
            {
                startCoroutine("prepareTimerCount", prepareTimerCount());
            }
        }
        DeckId = 0;

        notEmptyDeckId_ = -1;
        // summonMonsterCacheのインスタンスを取得する
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;

        // 取得したインスタンスの中からデッキデータリストを取得する
        System.Collections.Generic.List<NormalDeckData> deckDatas = summonCache.DeckList;

        commandListDataListCache_ = new System.Collections.Generic.List<CommandListData>();

        // デッキデータのリストからデッキに入っている情報を取得する
        // デッキ数の照合準備
        int cahceDeckNumber = HudUtil.getCanUseDeckCount();
        
        // デッキの数だけリストデータの情報で初期化する
        bool isMock = battleType_ == BattleType.Mock;
        // Every deck slot from getCanUseDeckCount gets command data, usable or not, so the list
        // index always equals DeckId; deckDatas must hold at least that many entries. Mock battles
        // only require a non-empty deck.
        for (int index = 0; index < cahceDeckNumber; ++index)
        {
            NormalDeckData deckData = deckDatas[index];
            // 使用できないデッキを選択状態にしない
            // false 召喚使用できないデッキがある場合の判定条件
            // true 召喚することができる場合の判定条件

            bool isDeckSave = false;
            isDeckSave = !isMock ? summonCache.IsDeckCanUseBattle(deckData) : !deckData.IsEmpty();
            // Only the first usable slot is recorded; with slots 0 and 1 empty and slot 2 usable,
            // notEmptyDeckId_ becomes 2.
            if (notEmptyDeckId_ == -1)
            {
                if (isDeckSave)
                {
                    notEmptyDeckId_ = index;
                }
            }

            int deckId = index + 1;
            int color = deckSelector_.getPanelColor(deckId);

            // モックの時、デッキを保存してなくてもデッキを生成する
            commandListDataListCache_.Add(new CommandListData(deckId, color, deckData));
        }

		bool isCalcCost = false;
		int calcCost = 0;
		BattleHudDeckSelector.CompareType compareType = BattleHudDeckSelector.CompareType.LessThan;
		// PvP shows the nest-grade cost limit compared strictly less than, and quests with a
		// mission show the mission limit compared less than or equal; grade 3 looks up
		// nest_max_grade_03. Other modes hide the cost.
		switch (battleType_)
		{
		case BattleType.Pvp:
			Nest_building_gradeTableAccessor nestTA = Singleton<Nest_building_gradeTableAccessor>.Instance;
			int nestGrade = UserDataHolder.Own.HomeMap.NestGrade;
			calcCost = (int)nestTA.getPvp_cost("nest_max_grade_" + nestGrade.ToString("D2"));
			compareType = BattleHudDeckSelector.CompareType.LessThan;
			isCalcCost = true;
			break;
		case BattleType.Quest:
			if (questSetting_.HasQuestMission)
			{
				calcCost = questSetting_.QuestMissionLimitCost;
				compareType = BattleHudDeckSelector.CompareType.LessThanOrEqualTo;
				isCalcCost = true;
			}
			else
			{
                isCalcCost = false;
			}
			break;
		default:
			isCalcCost = false;
			break;
		}

        deckSelector_.clear();
        deckSelector_.setupByCmdListData(commandListDataListCache_);
		if (isCalcCost)
		{
			deckSelector_.showCost(calcCost, compareType);
		}
        else
		{
            deckSelector_.hideCost();
		}

        commandList_.setup();

        string layoutName = string.Empty;
        // Random and revenge layouts differ for PvP and guild PvP; coop already uses its battle
        // layout here.
        switch (battleType_)
        {
            case BattleType.Quest:
                layoutName = "b_deck_quest";
                break;

            case BattleType.Pvp:
            case BattleType.GuildPvp:
                if (pvpType_ == PvpType.Random)
                {
                    layoutName = "b_deck_vs";
                }
                else
                {
                    layoutName = "b_deck_revenge";
                }
                break;
            case BattleType.Raid:
                if (questSetting_.IsGlobalRaid)
                {
                    layoutName = "b_deck_union_raid";
                }
                else
                {
                    layoutName = "b_deck_raid";
                }

                break;
            case BattleType.Coop:
                layoutName = "battle_coop";
                break;
            case BattleType.Tutorial:
                layoutName = "b_deck_vs";
                break;

            case BattleType.Mock:
                layoutName = "b_deck_mock";
                break;

            case BattleType.MiniRanking:
                layoutName = "b_deck_m_pvp";
                break;

        }
        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);
    }

    /// <summary>
    /// ミニランキング戦バトルセレクト
    /// </summary>
    private void startMiniRankingBattleSelect()
    {
        // An empty mini ranking deck list shows an error that returns to the map instead of
        // opening selection.
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
        if (summonCache.MiniRankingDeck.Count == 0)
        {
            errorMiniRankingDeck();
            return;
        }

        curHudState_ = HudState.DeckSelect;
		
        DeckId = 0;
		notEmptyDeckId_ = -1;
        commandListDataListCache_ = new System.Collections.Generic.List<CommandListData>();

		System.Collections.Generic.List<LeagueBattleDeckData> deckList = summonCache.MiniRankingDeck;
		int colorMax = System.Enum.GetNames(typeof(BattleHudDeckSelector.ColorId)).Length;
        // Unlike startDeckSelect, notEmptyDeckId_ ends at the last usable deck, colors cycle as
        // deckId modulo the number of colors, and the battle rules are applied to each deck.
        for (int i = 0; i < deckList.Count; ++i)
        {
			LeagueBattleDeckData deckData = deckList[i];

			bool isMock = battleType_ == BattleType.Mock;
			bool isDeckSave = !isMock ? summonCache.IsDeckCanUseBattle(deckData) : !deckData.IsEmpty();
			if (isDeckSave)
			{
                notEmptyDeckId_ = i;
			}

			int deckId = i + 1;
            CommandListData commandListData = new CommandListData(deckId, deckId % colorMax, deckData);
            commandListData.applyRule(ruleData_);

			commandListDataListCache_.Add(commandListData);
		}

        deckSelector_.clear();
        deckSelector_.setupByCmdListData(commandListDataListCache_);
        deckSelector_.hideCost();
        commandList_.setup();

		string layoutName = "b_deck_m_pvp";
        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);
    }

	/// <summary>
	/// ギルドバトルのデッキ選択の開始
	/// </summary>
	private void startGuildDeckSelect()
	{
		// Guild battles use exactly two decks with fixed colors, and the start button cost shows
		// 0.
		curHudState_ = HudState.DeckSelect;
		startCoroutine("prepareTimerCount", prepareTimerCount());
		
		DeckId = 0;
		notEmptyDeckId_ = -1;
		
		summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
		int guildBattleId = Singleton<GuildBattleDataHolder>.Instance.GuildBattleId;
		GuildBattleDeckData[] guildBattleDecks =
		{
			summonCache.GuildBattleFirstDeck,
			summonCache.GuildBattleSecondDeck
		};
		DeckTabPanels.ColorId[] colors =
		{
			DeckTabPanels.ColorId.Orange,
			DeckTabPanels.ColorId.Green
		};

		System.Collections.Generic.List<CommandListData> useGuildDeckDatas = new System.Collections.Generic.List<CommandListData>();
		commandListDataListCache_ = new System.Collections.Generic.List<CommandListData>();
		
		for (int i = 0; i < guildBattleDeckNum_g; ++i)
		{
			GuildBattleDeckData deckData = guildBattleDecks[i];
			CommandListData commandListData = new CommandListData(i + 1, (int)colors[i], deckData);
			commandListDataListCache_.Add(commandListData);
			// Both decks are cached, but only those not yet used in this guild battle and not
			// empty are offered in the selector.
			if (deckData.IsUsedDeck(guildBattleId) == false &&
					deckData.IsEmpty() == false)
			{
				useGuildDeckDatas.Add(commandListData);
			}
		}
		
		// The first usable deck becomes the fallback, which needs at least one usable deck; if
		// deck 1 is used up and deck 2 is not, notEmptyDeckId_ becomes 1.
		notEmptyDeckId_ = useGuildDeckDatas[0].DeckId - 1;

		deckSelector_.clear();
		deckSelector_.setupByCmdListData(useGuildDeckDatas);
		deckSelector_.hideCost();
		commandList_.setup();

		startButtonCostText_.Text = "0";
		
		string layoutName = "b_deck_g_pvp";
        HudMain hudMain = HudMain.Instance;
		hudMain.replaceLayout(layoutName, null);
	}
    
    private void startGuildTournamentDeckSelect()
    {
        // Same flow as startGuildDeckSelect, but with the tournament decks, the watched round id
        // and the tournament colors.
        curHudState_ = HudState.DeckSelect;
        startCoroutine("prepareTimerCount", prepareTimerCount());
        
        DeckId = 0;
        notEmptyDeckId_ = -1;
        
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
        int guildBattleId = Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle.RoundId;
        GuildBattleDeckData[] guildBattleDecks =
        {
            summonCache.GuildTournamentFirstDeck,
            summonCache.GuildTournamentSecondDeck
        };
        DeckTabPanels.ColorId[] colors =
        {
            DeckTabPanels.ColorId.Pink,
            DeckTabPanels.ColorId.Blue
        };

        System.Collections.Generic.List<CommandListData> useGuildDeckDatas = new System.Collections.Generic.List<CommandListData>();
        commandListDataListCache_ = new System.Collections.Generic.List<CommandListData>();
        
        for (int i = 0; i < guildBattleDeckNum_g; ++i)
        {
            GuildBattleDeckData deckData = guildBattleDecks[i];
            CommandListData commandListData = new CommandListData(i + 1, (int)colors[i], deckData);
            commandListDataListCache_.Add(commandListData);
            if (deckData.IsUsedDeck(guildBattleId) == false &&
                    deckData.IsEmpty() == false)
            {
                useGuildDeckDatas.Add(commandListData);
            }
        }
        
        notEmptyDeckId_ = useGuildDeckDatas[0].DeckId - 1;

        deckSelector_.clear();
        deckSelector_.setupByCmdListData(useGuildDeckDatas);
        deckSelector_.hideCost();
        commandList_.setup();

        startButtonCostText_.Text = "0";
        
        string layoutName = "b_deck_g_pvp";
        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);
    }

	/// <summary>
	/// 限定デッキ用バトルデッキ作成
	/// </summary>
	private void startLimitedDeckBattle()
	{
		// A single deck built from the quest settings with color id 2; the Anima part is set up
		// for the limited deck and no timer starts here.
		curHudState_ = HudState.DeckSelect;
		
		DeckId = 0;
		notEmptyDeckId_ = -1;

		deckSelector_.clear();
		int colorId = 2;
		CommandListData commandListData = new CommandListData(1, colorId, questSetting_);
        commandListDataListCache_ = new System.Collections.Generic.List<CommandListData>() { commandListData };

		deckSelector_.setupByCmdListData(commandListDataListCache_);
		deckSelector_.hideCost();
        
        commandList_.setup();
        commandList_.Anima.setupLimitedDeck(null);

        string layoutName = "b_deck_quest";
        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);
	}

    /// <summary>
    /// レンタルの開始
    /// </summary>
    private void startRental()
    {
        // Ignored once the battle has started, for example after a timer has already forced
        // startBattle.
        if (curHudState_ == HudState.Battle)
        {
            return;
        }

        curHudState_ = HudState.RentalSelect;

        bool isMock = false;
        string layoutName = string.Empty;
        switch (battleType_)
        {
            case BattleType.Quest:
            case BattleType.Coop:
            case BattleType.Replay:
            case BattleType.Tutorial:
                layoutName = "b_rental_quest";
                break;

            case BattleType.Pvp:
                if (pvpType_ == PvpType.Random)
                {
                    layoutName = "b_rental_vs";
                }
                else
                {
                    layoutName = "b_rental_revenge";
                }
                break;

            case BattleType.Raid:
                if (questSetting_.IsGlobalRaid)
                {
                    layoutName = "b_rental_union_raid";
                }
                else
                {
                    layoutName = "b_rental_raid";
                }
                break;

            case BattleType.Mock:
                layoutName = "b_rental_mock";
                isMock = true;
                break;

            case BattleType.GuildPvp:
                layoutName = "b_rental_g_pvp";
                break;

            case BattleType.MiniRanking:
                layoutName = "b_rental_m_pvp";
                break;

        }

        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);

        // The rental window is placed in front of the HUD and given startBattle as its callback
        // plus the monster ids of the fallback deck; the deck carousel stays locked while it is
        // open.
        GameObject rentalSelectPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battelRentalWindow");
        GameObject rentalSelectObject = Instantiate(rentalSelectPrefab) as GameObject;
        rentalSelectObject.transform.parent = transform;
        rentalSelectObject.transform.localPosition = Vector3.back * 120.0f;
        rentalSelectView_ = rentalSelectObject.GetComponent<HudRentalSelectView>();
        rentalSelectView_.Setup(battleType_, startBattle, isMock, deckSelector_.getSelectedDeckMonsterIds(notEmptyDeckId_));
        deckSelector_.scrollLock(true);

        if (null != battleChat_)
        {
            battleChat_.Close();
        }
    }

    /// <summary>
    /// Unlocks input, then (outside tutorials) rechecks maintenance, enters Battle, loads the
    /// timer, applies the rental, sets up boss and guide gauges, binds the chosen deck and swaps to
    /// the battle layout. Tutorials only start the all-destroyed watcher. startCallback_ must be
    /// assigned.
    /// </summary>
    public void startBattle()
    {
        UIManager.instance.blockInput = false;
        UIManager.instance.InputLockCount = 0;
        PoliticInput pi = ServiceLocator<PoliticMap>.Instance.Input;
        pi.InputEnable = true;

        if (battleType_ != BattleType.Tutorial)
        {
            bool isMaintenance = false;
            MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
            bool isMaintenanceGuild = isMaintenanceGuildBattle();

            if (battleType_ == BattleType.Pvp)
            {
                if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Pvp) ||
                    mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
                {
                    isMaintenance = true;
                }
            }

            if (questSetting_.QType == PoliticQuestSettings.QuestType.Story)
            {
                if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Quest) ||
                    mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
                {
                    isMaintenance = true;
                }
            }

            if (questSetting_.QType == PoliticQuestSettings.QuestType.Event)
            {
                if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.EventQuest) ||
                    mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
                {
                    isMaintenance = true;
                }
            }

            if (questSetting_.QType == PoliticQuestSettings.QuestType.Raid)
            {
                if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Raid) ||
                    mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
                {
                    isMaintenance = true;
                }
            }

            if (battleType_ == BattleType.GuildPvp)
            {
                if (isMaintenanceGuild ||
                    mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
                {
                    isMaintenance = true;
                }
            }

            if (battleType_ == BattleType.MiniRanking)
            {
                if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.MiniRanking) ||
                    mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
                {
                    isMaintenance = true;
                }
            }

            // In maintenance the battle ends through the window and returns before startCallback_
            // is reached.
            if (isMaintenance && !Singleton<InsertEventParameter>.Instance.isTutorialMode)
            {
                MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
                commonWindow.pushOneButtonWindow(
                    msgTA.getMessage("WindowMsg_173_Title"),
                    mainteAnnounce.Message,
                    msgTA.getMessage("SystemMsg_OK"),
                    null,
                    delegate(System.Collections.Hashtable hash0)
                    {
                        if (null != endCallback_)
                        {
                            endCallback_();
                        }
                    },
                    0.0f);

                return;
            }

            curHudState_ = HudState.Battle;
            // Non-raid quests and global raids get the battle timer here, and the pre-battle
            // countdowns are queued to stop; non-global raids keep the timer driven by
            // raidTimerCount.
            if (questSetting_.QType != PoliticQuestSettings.QuestType.Raid ||
                questSetting_.IsGlobalRaid)
            {
                DefinesTableAccessor defineTA = Singleton<DefinesTableAccessor>.Instance;
                stopCoroutine("prepareTimerCount");
                stopCoroutine("raidTimerCount");

                float battleLimit = defineTA.getValue("battleTimeLimit");
                float battleAlert = defineTA.getValue("battleTimerAlertTime");

                // If the boss escapes within the battle limit, the timer runs for the escape time:
                // limit 180 with escape in 120 plays 120. Otherwise the full limit is loaded and
                // paused; without a Photon manager the timer is left as it is.
                if (questSetting_.IsGlobalRaid)
                {
                    NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
                    if (photonManager != null)
                    {
                        long escapeTime = questSetting_.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;

                        if (escapeTime < BattleTimer.RemainingTime)
                        {
                            BattleTimer.play(escapeTime, battleAlert, timeupBattleCallback_);
                        }

                        if (escapeTime < battleLimit)
                        {
                            //バトル開始直前、倒されていると終了時間が延長される
                            BattleTimer.play(escapeTime, battleAlert, timeupBattleCallback_);
                        }
                        else
                        {
                            // クエスト・レイドクエストのバトル開始時間
                            BattleTimer.play(battleLimit, battleAlert, timeupBattleCallback_);
                            BattleTimer.pause();
                        }
                    }
                }
                else
                {
                    // クエスト・レイドクエストのバトル開始時間
                    BattleTimer.play(battleLimit, battleAlert, timeupBattleCallback_);
                    BattleTimer.pause();
                }
            }

            drMeter_.init();
            setupRentalCmd();

            // ボス有り無しの設定
            PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
            string bossId = monsterManager.getBossId();

            // A boss exists when its id is non-empty; only non-global raids show the raid boss
            // level.
            if (0 < bossId.Length)
            {
                bossGauge_.BossId = bossId;

                if (battleType_ == BattleType.Raid && !questSetting_.IsGlobalRaid)
                {
                    bossGauge_.Level = questSetting_.RaidBossLevel;
                }
				
                bossGauge_.show();
            }

			// Coop shows the guide gauge with the no-guide icon when the stage has no guide
			// button; other modes show it only when the monster manager enables guides.
			if (questSetting_.QType == PoliticQuestSettings.QuestType.Coop)
			{
			    string areaId = Singleton<PoliticQuestSettings>.Instance.AreaId;
			    string tableName = StringUtil.format("quest_{0}_list", areaId);
			    Quest_stage_listTableAccessor stageList = new Quest_stage_listTableAccessor(tableName);
			    string stageId = Singleton<PoliticQuestSettings>.Instance.StageId;
			    bool hasGuide = stageList.hasGuideButton(stageId);
			    showGuideGague(!hasGuide);
			}
            else if(monsterManager.isEnableGuide)
            {
                showGuideGague();
            }

            // Replay, coop and live view already have commands. Others take the shown deck, or
            // notEmptyDeckId_ when it is empty: with the carousel on empty deck 2 and
            // notEmptyDeckId_ 0, DeckId becomes 0.
            if (battleType_ != BattleType.Replay && battleType_ != BattleType.Coop && battleType_ != BattleType.LiveView)
            {
                if (deckSelector_.isEmpty(deckSelector_.SelectedDeckId - 1))
                {
                    // 選択状態が空の場合は選択可能な場所を強制的に選択させる。
                    DeckId = notEmptyDeckId_;
                }
                else
                {
                    DeckId = deckSelector_.SelectedDeckId - 1;
                }

                choiceCommandListData_ = commandListDataListCache_[DeckId];
                bool isLimited = BattleType.Quest == battleType_ && questSetting_.IsLimitedDeck;
                setupCommandList(choiceCommandListData_, isLimited);
            }

            deckSelector_.clear();

            // Any gold purchase started from the search button is stopped and its flag cleared.
            stopGoldBuyFrow();

            string layoutName = string.Empty;
            switch (battleType_)
            {
                case BattleType.Quest:
                    layoutName = "battle";
                    break;

                case BattleType.Pvp:
                    layoutName = "battle_pvp";
                    break;

                case BattleType.Raid:
                    if (questSetting_.IsGlobalRaid)
                    {
                        layoutName = "battle_union_raid";
                    }
                    else
                    {
                        layoutName = "battle_raid";
                    }
                    break;

                case BattleType.Coop:
                    layoutName = "battle_coop";
                    break;

                case BattleType.Mock:
                    layoutName = "battle_mock";
                    break;

                case BattleType.GuildPvp:
                    layoutName = "battle_g_pvp";
                    break;

                case BattleType.MiniRanking:
                    layoutName = "battle_m_pvp";
                    break;

            }

            // Replay and live view have no battle layout here, so the layout is only replaced when
            // a name was chosen.
            if (!string.IsNullOrEmpty(layoutName))
            {
                HudMain hudMain = HudMain.Instance;
                hudMain.replaceLayout(layoutName, null);
            }
        }
        else
        {
            startCoroutine("checkAllDestroyed", checkAllDestroyed());
        }

        startCallback_();
    }

    /// <summary>
    /// Enters Result, hides both gauges, switches the command list mode and closes the chat.
    /// </summary>
    private void startResult()
    {
        curHudState_ = HudState.Result;
        hideBossGauge();
        hideGuideGauge();
        commandList_.changeMode();

        if (null != battleChat_)
        {
            battleChat_.Close();
        }
    }

    /// <summary>
    /// Resets per-battle state, reads the map mode and quest settings, derives battleType_ and
    /// calls the matching setup method; update reads questSetting_, so this must run first. The
    /// start button cost is set last.
    /// </summary>
    public void setup()
    {
        this.isFadeInFinish_ = false;
        // Starting this flag as true means a quest without a boss cut scene only waits for the
        // fade-in before its start event.
        this.isBossCutSceneFinish_ = true;
        isCoopForceOut_ = false;
        coopForceOutReason_ = 0;
        isRetreated_ = false;
        isCalledEndCallback_ = false;
        IsPhotonDisconnectedInFadeInOut = false;

        battleTimer_.stop(false);
        replayTimer_.stop(false);
        liveViewTimer_.stop(false);

        goldReaveGauge_.init(0, 0);
        manaReaveGauge_.init(0, 0);
        // The crystal gauge counts drops from 0 up to 100.
        crystalDropGauge_.init(0, 100);

        addGold = 0;
        addMana = 0;
        enemyCrown = 0;
        clickCount_ = 0;
        recordFlag = true;

        replaySpeedLow.gameObject.SetActive(true);

        isOpenRetreatWindow_ = false;
        isOpenBuyGoldWindow_ = false;

        adversaryOrQuestName_.text = string.Empty;

        // BattleCommandHud対応用
        cacheDestroyRatio_ = 0.0f;
        cacheIsBreakMainTarget_ = false;
        clearProcessTime_ = 0;
        // end BattleCommandHud対応用

        bossGauge_.hide();
        bossGaugeTopText_.gameObject.SetActive(false);
        guideGauge_.hide();
        switchGuide(false);

        setButtonActive(true);
        escapeWindow = false;

        deckSelector_.scrollLock(false);
        clearCoroutines();
        mapMode_ = ServiceLocator<PoliticMap>.Instance.Mode;
        questSetting_ = Singleton<PoliticQuestSettings>.Instance;
        battleType_ = getBattleType();

        commandList_.clear();
        coopMembers_.clearMembers();

        commandListDataListCache_ = null;
        choiceCommandListData_ = null;

        // Created only on the first setup and reused for later battles.
        if (gvgMaxAttackInfo_ == null)
        {
            GameObject instance = Instantiate(SceneResources.load<GameObject>("gvgBattleMaxAttack")) as GameObject;
            gvgMaxAttackInfo_ = instance.GetComponent<HudGvgMaxAttackerInfo>();
            gvgMaxAttackInfo_.transform.parent = guildMaxAttackRoot_;
            gvgMaxAttackInfo_.transform.localPosition = Vector3.zero;
        }

        switch (battleType_)
        {
            case BattleType.Quest:
            case BattleType.Pvp:
            case BattleType.Mock:
                setupBattle();
                break;
            case BattleType.Raid:
                setupRaid();
                break;
            case BattleType.Coop:
                setupCoop();
                break;
            case BattleType.Replay:
                setupReplay();
                break;
            case BattleType.Tutorial:
                setupTutorial();
                break;
            case BattleType.GuildPvp:
                setupGuildPvp();
                break;

            case BattleType.LiveView:
                setupLiveView();
                break;
            case BattleType.MiniRanking:
                setupMiniRankingPvp();
                break;
        }
        setupStartButton();
    }

    /// <summary>
    /// Fills BP, binds the retreat, search and back-key handlers, shows the search cost for PvP,
    /// clears any rental and opens the fixed limited deck or the normal deck selection. setupRaid
    /// also runs this.
    /// </summary>
    public void setupBattle()
    {
		// BPを満タンにする
		UserDataHolder.Own.Status.BattlePoint.UseRate = 1;

        setBattleButtonDelegate();
        if (BattleType.Pvp == battleType_)
        {
            setupToOtherButton();
        }

        rentalInfo_ = null;

        if(Singleton<PoliticQuestSettings>.Instance.IsLimitedDeck)
        {
            startLimitedDeckBattle();
        }
        else
        {
            startDeckSelect();
        }
    }

    /// <summary>
    /// The retreat button and Android back key end the replay only during the Battle phase.
    /// Play/pause toggles the map battle, speed cycles 1x, 2x, 4x and back to 1x based on the
    /// active speed sprite, and the timer is loaded with the battle limit and paused.
    /// </summary>
    public void setupReplay()
    {
        System.Action replayRetreatCallback = delegate()
        {
            if (HudState.Battle == curHudState_)
            {
                if (null != endCallback_)
                {
                    endCallback_();
                }

                HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
            }
        };

        HudUtil.setButtonDelegate(retreatBtn_, "nt_sys_000", replayRetreatCallback, false);
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(replayRetreatCallback);

        string layoutName = "none";

        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);

        replayResume.gameObject.SetActive(false);
        replayPause.gameObject.SetActive(true);
        replaySpeedMiddle.gameObject.SetActive(false);
        replaySpeedHigh.gameObject.SetActive(false);

        System.Action replayActionCallback = delegate()
        {
            if (replayAction_.transform.GetChild(0).gameObject.activeSelf)
            {
                replayPause.gameObject.SetActive(true);
                replayResume.gameObject.SetActive(false);
                PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                PoliticMapBattle pmb = map.Battle;
                pmb.resume();
            }
            else
            {
                replayPause.gameObject.SetActive(false);
                replayResume.gameObject.SetActive(true);
                PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                PoliticMapBattle pmb = map.Battle;
                pmb.pause();
            }
        };
        HudUtil.setButtonDelegate(replayAction_, "nt_sys_000", replayActionCallback, false);

        System.Action replayChangeSpeedCallback = delegate()
        {
            replayPause.gameObject.SetActive(true);
            replayResume.gameObject.SetActive(false);
            if (replaySpeedLow.gameObject.activeSelf)
            {
                replaySpeedMiddle.gameObject.SetActive(true);
                replaySpeedLow.gameObject.SetActive(false);
                PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                PoliticMapBattle pmb = map.Battle;
                pmb.setBattleSpeed(2.0f);
            }
            else if (replaySpeedMiddle.gameObject.activeSelf)
            {
                replaySpeedMiddle.gameObject.SetActive(false);
                replaySpeedHigh.gameObject.SetActive(true);
                PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                PoliticMapBattle pmb = map.Battle;
                pmb.setBattleSpeed(4.0f);
            }
            else
            {
                replaySpeedHigh.gameObject.SetActive(false);
                replaySpeedLow.gameObject.SetActive(true);
                PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                PoliticMapBattle pmb = map.Battle;
                pmb.setBattleSpeed(1.0f);
            }
        };
        HudUtil.setButtonDelegate(replaySpeed_, "nt_sys_000", replayChangeSpeedCallback, false);

		string headerPrefabName = string.Empty;
		// Guild PvP replays use their own header; every other replay mode, including unknown ones,
		// uses the common header.
		switch (mapMode_)
		{
		case PoliticMap.MapMode.GuildPvpReplay:
			headerPrefabName = "gvg_replay";
			break;
		case PoliticMap.MapMode.MiniRankingPvpReplay:
		case PoliticMap.MapMode.ReplayBattle:
		case PoliticMap.MapMode.ChampLeaguePvpReplay:
		default:
			headerPrefabName = "replay";
			break;
		}

		HudMain.Instance.replaceLayout(headerPrefabName, null);
		
        DefinesTableAccessor defineTA = Singleton<DefinesTableAccessor>.Instance;
        HudTimer timer = BattleTimer;
        timer.play(defineTA.getValue("battleTimeLimit"), 0.0f, null);
        timer.pause();
    }

    /// <summary>
    /// Creates the chat first, then runs setupBattle, then hooks Photon room events. Joins and
    /// leaves refresh the player count; time-over ends the battle as a timeout during battle, or
    /// before battle shows a single window that ends, disconnects and removes the rental view. A
    /// Photon manager must exist.
    /// </summary>
    public void setupRaid()
    {
        createBattleChat();

        setupBattle();

		isRaidNewUserJoinView_ = false;
		
        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        setBattleJoinCountText(photonManager.LocalRoomData.UserDataDict.Count);
        
        photonManager.EvtJoinDel_ = delegate(int userId, string name, int[] actorList)
        {
            startNewJoinUserView(name);
            setBattleJoinCountText(photonManager.LocalRoomData.UserDataDict.Count);
        };

        photonManager.EvtLeaveDel_ = delegate(int userId, string name, int[] actorList)
        {
            setBattleJoinCountText(photonManager.LocalRoomData.UserDataDict.Count);
        };

        photonManager.EvtTimeoverDel_ = delegate(int reason)
        {
            MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
            // During battle the time-over is handled as a timeout, so timeupBattleCallback_ must
            // be set.
            switch (curHudState_)
            {
                case HudState.Battle:
                    questSetting_.RaidIsOverTime = true;
                    timeupBattleCallback_();
                    break;
                case HudState.RentalSelect:
                case HudState.DeckSelect:
                    string caption = msgTA.getMessage("WindowMsg_169_Title");
                    string body = msgTA.getMessage("WindowMsg_169_Body");
                    string ok = msgTA.getMessage("WindowMsg_OK");

                    if (!escapeWindow)
                    {
                        escapeWindow = true;

                        commonWindow.pushOneButtonWindow(
                            caption,
                            body,
                            ok,
                            null,
                            delegate(System.Collections.Hashtable hash)
                            {
                                endCallback_();
                                photonDisconnect();
                                
							    if (null != rentalSelectView_)
							    {
							        rentalSelectView_.freeObject();
							        Destroy(rentalSelectView_.gameObject);
							        rentalSelectView_ = null;
							    }
                            },
                            0.0f);
                    }
                    break;
            }
        };
    }

    /// <summary>
    /// Shows the connect layout, rebuilds the chat, loads the single coop deck and member list, and
    /// starts coopTimerCount, which calls startBattle once the coop map has loaded.
    /// </summary>
    public void setupCoop()
    {
        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout("b_coop_connect", null);

        // バトルチャットがある場合はログを消す
		BattleChatMain.battleChatLogsClear();
        
        createBattleChat();
        setBattleButtonDelegate();
        
        CoopDeckData deck = ServiceLocator<summonMonsterCache>.Instance.CoopDeckData;
        choiceCommandListData_ = new CommandListData(1, 0, deck);
        commandList_.setupFromCommandListData(choiceCommandListData_);

        coopMembers_.setMembers(questSetting_.CoopMemberList);
        startCoroutine("coopTimerCount", coopTimerCount());

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        setBattleJoinCountText(photonManager.LocalRoomData.UserDataDict.Count);
        
        photonManager.EvtJoinDel_ = delegate(int userId, string name, int[] actorList)
        {
            startNewJoinUserView(name);
            setBattleJoinCountText(photonManager.LocalRoomData.UserDataDict.Count);
        };

        photonManager.EvtLeaveDel_ = delegate(int userId, string name, int[] actorList)
        {
            setBattleJoinCountText(photonManager.LocalRoomData.UserDataDict.Count);
            coopMembers_.removeMember(userId);
            
            eventLeaveUser(name);
            
            // When someone other than the first member leaves, a reliable RPC asks the server to
            // remove that user from the coop room, and the response is ignored.
            int masterUserId = questSetting_.CoopMemberList[0].userId;
            if (masterUserId != userId)
            {
                ServiceLocator<RpcQueue>.Instance.reliable(delegate(object sender)
                {
                    WebApiClient client = (WebApiClient)sender;
                    client.coopQuestKickRoom(questSetting_.CoopRoomId, userId, delegate(object result)
                    {
                    });
                });
            }
        };

        // A member whose battle finished remotely is marked dead.
        photonManager.EvtBattleFinishDel_ = delegate(int frame, int battleFrame, int userId)
        {
            coopMembers_.deadMember(userId);
        };

        // Only records the force-out; readers poll isCoopForceOut.
        photonManager.EvtForceOutDel_ = delegate(int frame, int reason)
        {
            isCoopForceOut_ = true;
            coopForceOutReason_ = reason;
        };
        
        photonManager.EvtPublishConLVDel_ = delegate(System.Collections.Generic.Dictionary<int, int> levelDict)
        {
            coopMembers_.signalLevelUpdate(levelDict);
        };
    }

    public void setupTutorial()
    {
    }

    /// <summary>
    /// Binds retreat and the back key to end the live view during Battle, and leaves the timer at 0
    /// and paused.
    /// </summary>
    public void setupLiveView()
    {
        string layoutName = "live_view";

        HudMain hudMain = HudMain.Instance;
        hudMain.replaceLayout(layoutName, null);

        System.Action liveViewRetreatCallback = delegate()
        {
            if (HudState.Battle == curHudState_)
            {
                if( null != endCallback_)
                {
                    endCallback_();
                }
                
                hudMain = HudMain.Instance;
                hudMain.popAndroidBackKeyAction(androidBackKeyActionId_);
            }
        };

        HudUtil.setButtonDelegate(retreatBtn_, "nt_sys_000", liveViewRetreatCallback, false);
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(liveViewRetreatCallback);

        HudTimer timer = BattleTimer;
        timer.play(0.0f, 0.0f, null);
        timer.pause();
    }

    /// <summary>
    /// Fills BP, binds the buttons, opens mini ranking deck selection and shows the configured BP
    /// cost; setupStartButton skips this mode, so this label is kept.
    /// </summary>
    public void setupMiniRankingPvp()
    {
        //BP なしでも戦えるので満タンにしておきます
        UserDataHolder.Own.Status.BattlePoint.UseRate = 1;

        setBattleButtonDelegate();

        rentalInfo_ = null;

        startMiniRankingBattleSelect();
		int useBp = Singleton<DefinesTableAccessor>.Instance.getValueInt("miniRankingUseBp");
        startButtonCostText_.Text = useBp.ToString();
    }

	/// <summary>
	/// Deck selection depends on the guild battle kind; any other kind opens no selection.
	/// </summary>
	public void setupGuildPvp()
	{
		setBattleButtonDelegate();

		rentalInfo_ = null;

        GuildBattleMain.Kind kind = Singleton<GuildBattleMain>.Instance.kind_;
        switch (kind)
        {
            case GuildBattleMain.Kind.Normal:
                startGuildDeckSelect();
                break;
            case GuildBattleMain.Kind.Tournament:
                startGuildTournamentDeckSelect();
                break;
        }
	}

    /// <summary>
    /// Binds the buttons, clears any rental and opens the fixed limited deck selection.
    /// </summary>
    public void setupLimitedDeckBattle()
    {
        setBattleButtonDelegate();

        rentalInfo_ = null;

        startLimitedDeckBattle();
    }

    /// <summary>
    /// Waits until the offense side has monsters, then, while the map is still in tutorial battle
    /// mode, calls the allDestroyed event once they are all gone. The same collection is polled
    /// every frame.
    /// </summary>
    public System.Collections.IEnumerator checkAllDestroyed()
    {
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        var monsters = map.MonsterManager.getMonstersOf(Side.Type.Offense);

        while (0 >= monsters.Count)
        {
            yield return null;
        }

        while (PoliticMap.MapMode.TutorialBattle == map.Mode)
        {
            if (0 >= monsters.Count)
            {
                InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
                IEUiMng.call("allDestroyed");
                break;
            }
            yield return null;
        }
        yield break;
    }

    /// <summary>
    /// Ignored unless the battle HUD is the active HUD. PvP modes start their timer, quests play
    /// the start event once the cut scene is done, global raids set up the damage meter and boss
    /// gauge, and replay and live view start the battle at once.
    /// </summary>
    public void onFadeInFinish()
    {
        if (HudMain.HudType.Battle != HudMain.Instance.hudType)
        {
            return;
        }

        // HudEvaluate分離対応用
        this.isFadeInFinish_ = true;

        switch (battleType_)
        {
            case BattleType.Pvp:
            case BattleType.GuildPvp:
                BattleTimer.play();
                break;

            case BattleType.Quest:
                if (this.isFadeInFinish_ == true && this.isBossCutSceneFinish_ == true)
                {
                    playStartEvent();
                }
                break;

            case BattleType.Raid:
                if (questSetting_.IsGlobalRaid)
                {
                    PoliticMonsterManager monsterMnager = ServiceLocator<PoliticMap>.Instance.MonsterManager;

                    drMeter_.init();
                    drMeter_.setRatioActive(false);
                    
                    string bossId = monsterMnager.getBossId();
                    bossGauge_.setOverGaugeText(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_gRaid_Battle_text10"));
                    bossGauge_.BossId = bossId;

                    // The boss gauge counts down toward the bronze threshold: maximum and value
                    // both start at the bronze damage, and updateGlobalRaidDamage lowers the value
                    // as damage comes in.
                    globalRaidTargetDamage = Singleton<BossTableAccessor>.Instance.getBronzeDamage(questSetting_.RaidBossMasterId);
                    bossGauge_.HpGauge.MaxL = globalRaidTargetDamage;
                    bossGauge_.HpGauge.ValueL = globalRaidTargetDamage;
					
                    bossGauge_.HpGauge.MaxL = globalRaidTargetDamage;
					
					bossGauge_.transform.localPosition = new Vector3(64.0f, 255.0f, -10.0f);

                    bossGauge_.setColor(ColorTmp.DefaultBossGaugeColor);
                    
                    bossGaugeTopText_.gameObject.SetActive(true);

                    bossGauge_.show();
                }
                break;

            case BattleType.Replay:
            case BattleType.LiveView:
                startBattle();
                break;
			case BattleType.MiniRanking:
				break;
        }
    }

    /// <summary>
    /// 防衛側プレイヤーのデータをPVPHUDに渡す
    /// </summary>
    public void setPvpPlayerData(System.Collections.Hashtable defenseData)
    {
        // Stores the defender data for the result and reads the opponent name and crown count from
        // its profile when one exists.
        defensePlayerData_ = defenseData;

        HashAccessor defenseHA = new HashAccessor(defensePlayerData_);
        HashAccessor pfHa = defenseHA.getHashAccessor("profile");

        if (null != pfHa)
        {
            setAdversaryName(pfHa.getString("name"));
            enemyCrown = pfHa.getInt("battle_score");
        }
    }

    /// <summary>
    /// リプレイ用のプレイヤーデータをPVPHUDに渡す
    /// </summary>
    public void setReplayPlayerData(System.Collections.Hashtable offenseData, System.Collections.Hashtable defenseData, System.Collections.Hashtable resultData)
    {
        // Stores the three tables for onReplayResult, fills both player plates and builds the
        // replay command list from the attacker's data.
        offensePlayerData_ = offenseData;
        defensePlayerData_ = defenseData;
        replayResultData_ = resultData;

        offensePlayerPlate_.setupHud(offensePlayerData_, ReplayPlayerPlate.Side.Offense);
        defensePlayerPlate_.setupHud(defensePlayerData_, ReplayPlayerPlate.Side.Defense);

        commandList_.setupReplayDeck(offensePlayerData_);
    }

    /// <summary>
    /// Greys out and disables both retreat and start buttons, or restores them to white and normal.
    /// </summary>
    private void setButtonActive(bool active)
    {
        if (active)
        {
            retreatBtn_.Color = Color.white;
            retreatBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
            startButton_.Color = Color.white;
            startButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        else
        {
            retreatBtn_.Color = Color.gray;
            retreatBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            startButton_.Color = Color.gray;
            startButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
    }

    // バトル用のボタン処理
    private void setBattleButtonDelegate()
    {
        // During battle, retreat asks for confirmation with text that depends on the mode. Before
        // battle it calls endCallback_ at once and disconnects Photon.
        System.Action retreatAction = delegate()
        {
            if (HudState.Battle == curHudState_)
            {
                if(isOpenRetreatWindow_ || isOpenBuyGoldWindow_)
                {
                    return;
                }

                isOpenRetreatWindow_ = true;
                MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

                string msgTitleKey = "WindowMsg_137_Title";
                string msgBodyKey = "WindowMsg_137_Body";

                if (battleType_ == BattleType.Raid)
                {
                    if (questSetting_.IsGlobalRaid)
                    {
                        msgTitleKey = "WindowMsg_603_Title";
                        msgBodyKey = "WindowMsg_603_Body";
                    }
                    else
                    {
                        msgTitleKey = "WindowMsg_283_Title";
                        msgBodyKey = "WindowMsg_283_Body";
                    }
                }
                else if (battleType_ == BattleType.Mock)
                {
                    msgTitleKey = "WindowMsg_284_Title";
                    msgBodyKey = "WindowMsg_284_Body";
                }
                else if (battleType_ == BattleType.GuildPvp)
                {
                    msgTitleKey = "WindowMsg_403_Title";
                    msgBodyKey = "WindowMsg_403_Body";
                }

                commonWindow.pushYesNoWindow(
                    msgTA.getMessage(msgTitleKey),
                    msgTA.getMessage(msgBodyKey),
                    null,
                    delegate(System.Collections.Hashtable result)
                    {
                        isOpenRetreatWindow_ = false;
                        if (null == result)
                        {
                            return;
                        }
                        
                        HashAccessor ha = new HashAccessor(result);
                        if ("yes" == ha.getString("ans", "no"))
                        {
                            isRetreated_ = true;
                            if (null != endCallback_)
                            {
                                isCalledEndCallback_ = true;
                                if (questSetting_.IsGlobalRaid)
                                {
                                    bossGauge_.hide();
                                }
                                endCallback_();
                            }

                            // A confirmed retreat disconnects Photon in every quest type except
                            // raid.
                            if (Singleton<PoliticQuestSettings>.Instance.QType != PoliticQuestSettings.QuestType.Raid)
                            {
                                photonDisconnect();
                            }
                        }
                    },
                    0.0f,
                    null);
            }
            else
            {
                if (null != endCallback_)
                {
                    isCalledEndCallback_ = true;
                    if(questSetting_.IsGlobalRaid)
                    {
                        bossGauge_.hide();
                    }

                    endCallback_();
                }

                photonDisconnect();
            }
        };
        
        HudUtil.setButtonDelegate(retreatBtn_, "nt_sys_000", retreatAction, false);

        HudUtil.setButtonDelegate(toOtherButton_, "nt_sys_000", delegate()
        {
            // Searching for another opponent is ignored during battle and blocked by PvP or
            // all-battle maintenance.
            if (HudState.Battle == curHudState_)
            {
                return;
            }

            MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
            if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Pvp) ||
                mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
            {
                MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
                commonWindow.pushOneButtonWindow(
                    msgTA.getMessage("WindowMsg_173_Title"),
                    mainteAnnounce.Message,
                    msgTA.getMessage("SystemMsg_OK"),
                    null,
                    delegate(System.Collections.Hashtable hash0)
                    {
                        if (null != endCallback_)
                        {
                            endCallback_();
                        }
                    },
                    0.0f);

                return;
            }

            onGoToOtherUserMap();
        }, false);

        // The hardware back key only retreats during battle. Each call pushes a new back-key
        // action and overwrites the stored id, and onStop pops the id stored last.
        System.Action hardwareRetreatButton = delegate()
        {
            if (HudState.Battle == curHudState_)
            {
                retreatAction();
            }
        };

        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(hardwareRetreatButton);
    }

    /// <summary>
    /// リアルタイム対人戦で使用する索敵ボタンを初期化
    /// </summary>
    private void setupToOtherButton()
    {
        // The cost is drawn in red when gold is short; a cost of 500 with 300 gold shows a red
        // 500.
        int toOtherButtonCost = getPvpTargetSearchCost();
        UserStatus.Wallet haveGold = UserDataHolder.Own.Status.WalletGold;

        Color txtColor = Color.white;
        if (toOtherButtonCost > haveGold.Value)
        {
            txtColor = ColorTmp.Red_;
        }

        toOtherText_.Color = txtColor;
        toOtherText_.Text = StringUtil.ToSeparatorString(toOtherButtonCost);
    }

    /// <summary>
    /// バトルスタートボタンの初期化
    /// </summary>
    private void setupStartButton()
    {
		// Guild PvP and mini ranking set their own cost label, so it is not overwritten here. PvP
		// shows PvP BP and other modes show regular BP use.
		if(battleType_ == BattleType.GuildPvp ||
			battleType_ == BattleType.MiniRanking)
		{
			return;
		}

        // バトル開始のボタンにバトルポイントのコストを表示する。
        if (battleType_ == BattleType.Pvp)
        {
            startButtonCostText_.Text = UserDataHolder.Own.Status.PvpBp.ToString();
        }
        else
        {
            startButtonCostText_.Text = UserDataHolder.Own.Status.BattlePoint.Use.ToString();
        }
    }

    /// <summary>
    /// Pressing OK returns to the player's map.
    /// </summary>
    private void errorMiniRankingDeck()
    {
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        commonWindow.pushOneButtonWindow(
            msgTA.getMessage("WindowMsg_559_Title"),
            msgTA.getMessage("WindowMsg_559_Body"),
            msgTA.getMessage("WindowMsg_OK"),
            null,
            delegate (System.Collections.Hashtable hash)
            {
                if(null != forceReturnMyMapCallback_)
                {
                    forceReturnMyMapCallback_();
                }
            },
            0.0f);
    }

    /// <summary>
    /// 使用するコマンドリストの変更
    /// </summary>
    /// <param name="data">コマンドリストデータ</param>
    private void setupCommandList(CommandListData data, bool isLimited)
    {
        // The user deck is cleared before the new data is loaded; limited decks then hide the
        // parts they do not use.
        commandList_.UserDeck.clear();

        commandList_.setupFromCommandListData(data);

        if (isLimited)
        {
            commandList_.hideWhenLimitedDeck();
        }
    }

    /// <summary>
    /// Takes a zero-based deck index; it must be within commandListDataListCache_.
    /// </summary>
    public void setupCommandDeck(int deckId)
    {
        DeckId = deckId;
        CommandListData data = commandListDataListCache_[DeckId];
        setupCommandList(data, false);
    }

    /// <summary>
    /// レンタル画面を削除する
    /// </summary>
    private void closeRentalView()
    {
        // If a commonWindow is open under the HUD root, it is closed through its back button after
        // the rental view is destroyed.
        if (null != rentalSelectView_)
        {
            rentalSelectView_.freeObject();
            Destroy(rentalSelectView_.gameObject);
            rentalSelectView_ = null;

            HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
            Transform trans = hudRoot.transform.FindChild("commonWindow");
            if (null != trans)
            {
                commonWindow window = trans.GetComponent<commonWindow>();
                trans = null;
                if (null != window)
                {
                    window.onBackButton();
                }
            }
        }
    }

    /// <summary>
    /// Tutorials and live view skip the countdown and call the callback at once; other modes run it
    /// as a keyed coroutine.
    /// </summary>
    public void startCountDown(System.Action callback)
    {
        if (BattleType.Tutorial == battleType_ || BattleType.LiveView == battleType_)
        {
            countDown_.forceEnd();
            if (null != callback)
            {
                callback();
            }
            return;
        }

        startCoroutine("countDown", countDown_.countDown(callback));
    }

    public void startCountDownWithFixedUpdate()
    {
        countDown_.startCountDown();
    }

    public void endCountDownWithFixedUpdate()
    {
        countDown_.endCountDown();
    }

    public BattleHudCountDown.eState getNowCountDownState()
    {
        return countDown_.NowState;
    }

    public void forceEndCountDown()
    {
        countDown_.forceEnd();
    }

    public void updateCountDown(int frame)
    {
        countDown_.updateCountDown(frame);
    }

    /// <summary>
    /// Disconnects Photon first, then shows the time-over window, whose OK calls endCallback_;
    /// endCallback_ must be set.
    /// </summary>
    private void timeUpGlobalRaidBeforeBattle()
    {
        photonDisconnect();

        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;

        string caption = msgTA.getMessage("WindowMsg_598_Title");
        string body = msgTA.getMessage("WindowMsg_598_Body");
        string ok = msgTA.getMessage("WindowMsg_OK");
        
        commonWindow.pushOneButtonWindow(
            caption,
            body,
            ok,
            null,
            delegate(System.Collections.Hashtable hash)
            {
                endCallback_();
            },
            0.0f);
    }

    /// <summary>
    /// バトル開始までの時間のカウント
    /// 0秒になったらレンタル結果を問わず開始する
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator prepareTimerCount()
    {
        // Restarts the battle timer as a pre-battle countdown and steps it itself each frame until
        // it finishes. Global raids use the battle limit, or the boss escape time when sooner;
        // other modes use the prepare limit and start the battle on timeout.
        DefinesTableAccessor defineTA = Singleton<DefinesTableAccessor>.Instance;
		
        HudTimer timer = BattleTimer;
        timer.stop(false);

		string timeKey = "battlePrepareTimeLimit";
        float timeLimit = defineTA.getValue(timeKey);

        bool timerPause = true;
		
        if (questSetting_.IsGlobalRaid)
        {
            timeKey = "battleTimeLimit";
            timeLimit = defineTA.getValue(timeKey);

            long remain = questSetting_.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
            // With a battle limit of 180 and the boss escaping in 100 seconds, the limit becomes
            // 100 and the timer starts running instead of paused.
            if (remain < Mathf.FloorToInt(defineTA.getValue("battleTimeLimit")))
            {
                timeLimit = remain;
                timerPause = false;
            }

            timer.play(timeLimit, Singleton<DefinesTableAccessor>.Instance.getValue("battleTimerAlertTime"),
                timeUpGlobalRaidBeforeBattle);
        }
        else
        {
            timer.play(timeLimit, -1.0f,
                delegate()
                {
                    // The timeout does nothing once the battle has begun; otherwise it forces the
                    // rental timeout and starts the battle unless the retreat handling already
                    // ran.
                    if (curHudState_ != HudState.Battle)
                    {
                        if (null != rentalSelectView_)
                        {
                            // 確定演出中なら演出が終わってから。
                            if (rentalSelectView_.beginCostMana)
                            {
                                return;
                            }

                            rentalSelectView_.callTimeup();
                        }

                        if(isCalledEndCallback_ == false)
                        {
                            startBattle();
                        }
                    }
                });
        }

        // A paused countdown waits for a later play call, for example the one in onFadeInFinish
        // for PvP.
        if (timerPause)
        {
            timer.pause();
        }
        
        while (!timer.IsFinish)
        {
            timer.update(Time.deltaTime);
            yield return null;
        }
    }

    /// <summary>
    /// バトル終了後全滅確定前の生存チェック
    /// </summary>
    /// <param name="sec">終了までにかかる時間(秒)</param>
    public void startPostTimerCount(float sec)
    {
        // Stops the prepare and raid countdowns and Unity coroutines, starts the post-battle
        // countdown, disables the buttons and removes any open rental view.
        stopCoroutine("prepareTimerCount");
        stopCoroutine("raidTimerCount");
		base.StopAllCoroutines();
		startCoroutine("raidPostTimerCount", raidPostTimerCount(sec));
        setButtonActive(false);
		
        // レンタル確認画面が表示されていたら、閉じる
        if (null != rentalSelectView_)
        {
            rentalSelectView_.freeObject();
            Destroy(rentalSelectView_.gameObject);
            rentalSelectView_ = null;
        }
    }

    /// <summary>
    /// ポストバトルの処理を行う
    /// </summary>
    private System.Collections.IEnumerator raidPostTimerCount(float sec)
    {
		// Runs the timer for sec seconds, with the alert from the start. For sec 10, the chat
		// opens while the remaining time floors to 5.
		HudTimer timer = BattleTimer;
		timer.stop(false);
        timer.play(sec, sec, null);

		(timer.transform.parent).transform.localPosition = new Vector3(24.0f, 221.0f, 0.0f);
		
        while (!timer.IsFinish)
        {
            // レイド戦突入前にチャットを開く
            if (Mathf.FloorToInt(timer.RemainingTime) == Mathf.FloorToInt(sec / 2) && battleChat_ != null)
            {
                battleChat_.Open();
            }
            timer.update(Time.deltaTime);
            yield return null;
        }

		(timer.transform.parent).transform.Translate(new Vector3(0f, 10000.0f, 0f));

        startCoroutine("raidTimerCount", raidTimerCount());
    }

    /// <summary>
    /// Counts down to the boss escape time, then resyncs to the room's master frame. Buttons are
    /// disabled once the raid crystal core has ended its activity.
    /// </summary>
    private System.Collections.IEnumerator raidTimerCount()
    {
        HudTimer timer = BattleTimer;
        timer.stop(false);
        
        float escapeTime = questSetting_.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
        timer.play(escapeTime, -1.0f, null);

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;        
        int serverMasterFrame = photonManager.LocalRoomData.getFrame(RoomData.FrameKeyMaster);
        float lifeSpan = (float)(photonManager.LocalRoomData.BossEndAtUtc-photonManager.LocalRoomData.BossStartAtUtc);

        var mm = PoliticMap.Instance.MonsterManager;
        while (!timer.IsFinish)
        {
            if(mm.raidCrystalCore_ != null)
            {
                BossBase boss = mm.raidCrystalCore_;
                if(boss.IsEndActivity)
                {
                    setButtonActive(false);
                }
            }

            int curServerFrame = photonManager.LocalRoomData.getFrame(RoomData.FrameKeyMaster);
            // When the master frame advances, the remaining time becomes lifespan minus frame
            // divided by 300; a lifespan of 600 at frame 9000 gives 570.
            if (curServerFrame > serverMasterFrame)
            {
                // 残り時間 ＝ ボス存命時間 － 経過時間
                float sec = (curServerFrame / 300.0f);

                float remain = lifeSpan - sec;
                timer.play(remain, -1.0f, null);
                serverMasterFrame = curServerFrame;
            }

            timer.update(Time.deltaTime);
            yield return null;
        }
    }

    /// <summary>
    /// Coop用タイマー
    /// </summary>
    private System.Collections.IEnumerator coopTimerCount()
    {
        // Shows the connecting panel and waits until the coop map has loaded or the Photon
        // connection is lost, which sets IsPhotonDisconnectedInFadeInOut, then starts the battle
        // in either case.
        HudTimer timer = BattleTimer;
        timer.stop(false);

        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Connecting);

        while (true)
        {
            NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
            if (photonManager == null ||
                photonManager.ConnectState != NestPhotonPeerListener.State.Connected)
            {
                this.IsPhotonDisconnectedInFadeInOut = true;
                break;
            }

            if (questSetting_.IsCoopMapLoadFinished)
            {
                break;
            }
            yield return null;
        }

        panel.onDisable();
        startBattle();
    }

    public long getBossGaugeMaxHpL()
    {
        return bossGauge_.HpGauge.MaxL;
    }

    public void setBossMaxHpL(long hpL)
    {
        bossGauge_.HpGauge.MaxL = hpL;
    }

    /// <summary>
    /// Clamps negative values to 0, so -50 is written as 0. At 0 the buttons are disabled, and any
    /// give-up arrow is destroyed along with open scenes.
    /// </summary>
    public void setBossHpL(long hpL)
    {
        hpL = System.Math.Max(hpL, 0L);
        if (bossGauge_.HpGauge.ValueL != hpL)
        {
            bossGauge_.HpGauge.ValueL = hpL;
        }

        if (0 >= hpL)
        {
            setButtonActive(false);

            if (arrowInstance != null)
            {
                SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
                sceneManager.removeAllScene();
                Destroy(arrowInstance);
                arrowInstance = null;
            }
        }
    }

    /// <summary>
    /// The top text is hidden even when the gauge is already hidden.
    /// </summary>
    private void hideBossGauge()
    {
        bossGaugeTopText_.gameObject.SetActive(false);
        if (bossGauge_.isHid)
        {
            return;
        }

        bossGauge_.hide();
    }

    /// <summary>
    /// Replays and live view each have their own timer; every other mode uses battleTimer_.
    /// </summary>
    private HudTimer BattleTimer
    {
        get
        {
            if (BattleType.Replay == battleType_)
            {
                return replayTimer_;
            }
            else if (BattleType.LiveView == battleType_)
            {
                return liveViewTimer_;
            }

            return battleTimer_;
        }
    }

    public void forceTimeup()
    {
        // Stops battleTimer_ with true, which the time-up handling treats as a forced time-up.
        battleTimer_.stop(true);
    }

    public void forceTimerStop()
    {
        // Queues every timer coroutine for removal and stops battleTimer_ without a time-up.
        stopCoroutine("prepareTimerCount");
        stopCoroutine("raidTimerCount");
        stopCoroutine("raidPostTimerCount");
        stopCoroutine("coopTimerCount");

        battleTimer_.stop(false);
    }

    /// <summary>
    /// Set when coopTimerCount sees the Photon connection lost; cleared by onInit and setup.
    /// </summary>
    public bool IsPhotonDisconnectedInFadeInOut
    {
        get;
        private set;
    }

    public void photonDisconnect(bool eventDisable = false)
    {
        // Photon delegates are cleared before disconnecting, then the battle chat is destroyed.
        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (photonManager != null)
        {
            photonManager.clearDelegate();
            photonManager.disconnect(eventDisable);
        }

        if (null != battleChat_)
        {
            Destroy(battleChat_.gameObject);
            battleChat_ = null;
        }
    }

    /// <summary>
    /// Shows the join notice for about 4 seconds, stepping by the frame delta time once per frame,
    /// then restores the player count. If several joins overlap, the first one to finish ends the
    /// notice.
    /// </summary>
    private System.Collections.IEnumerator eventJoinUserWait(string name)
    {
        for (float remainingTime = newJoinUserViewFinishTime_; 0.0f < remainingTime; remainingTime -= Time.deltaTime)
        {
            yield return null;
        }

        // The count shown is the latest one stored by setBattleJoinCountText, including joins or
        // leaves that arrived during the notice.
        isRaidNewUserJoinView_ = false;
        setBattleJoinCountText(raidEntryUserCount_);
    }

    /// <summary>
    /// Uses one coroutine key, so a join during a notice replaces the running wait and the notice
    /// lasts four seconds from the latest join.
    /// </summary>
    private void startNewJoinUserView(string name)
    {
        isRaidNewUserJoinView_ = true;
        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        raidEntryUserText_.characterSize = newJoinCharactorSize_;
        raidEntryUserText_.text = StringUtil.format(msgTA.getMessage("SystemMsg_BattleJoinNow"), name);
        startCoroutine("eventJoinUserWait", eventJoinUserWait(name));
    }

    /// <summary>
    /// Leave messages need the chat; without it nothing is shown, not even a balloon.
    /// </summary>
    private void eventLeaveUser(string name)
    {
        if (null == battleChat_)
        {
            return;
        }

        string itemId = "ChatItem_05_005";
        baloonList_.addBalloon(itemId, name, name);

        battleChat_.addSystemMessage(
            itemId,
            name,
            name,
            ServiceLocator<ClockTimer>.Instance.ServerSec,
            true,
            true);
    }

    /// <summary>
    /// Posts the weak-point break both as a balloon and as a chat system message; isSelf marks the
    /// local player's own break.
    /// </summary>
    public void eventBreakWeak(string name, bool isSelf)
    {
        if (null == battleChat_)
        {
            return;
        }

        string itemId = "ChatItem_05_004";
        baloonList_.addBalloon(itemId, name, name);

        battleChat_.addSystemMessage(
            itemId,
            name,
            name,
            ServiceLocator<ClockTimer>.Instance.ServerSec,
            isSelf,
            true);
    }

    /// <summary>
    /// The skill name is found through the skill table's name id and the message table, then used
    /// as the message body.
    /// </summary>
    public void eventUseSkill(string name, string skillId, bool isSelf)
    {
        if (null == battleChat_)
        {
            return;
        }

        string itemId = "ChatItem_05_001";
        MessageTableAccessor messageTA = Singleton<MessageTableAccessor>.Instance;
        SkillTableAccessor skillTableAccessor = Singleton<SkillTableAccessor>.Instance;
        string nameId = skillTableAccessor.getNameId(skillId);
        string messageBody = messageTA.getMessage(nameId);

        baloonList_.addBalloon(itemId, name, messageBody);

        battleChat_.addSystemMessage(
            itemId,
            name,
            messageBody,
            ServiceLocator<ClockTimer>.Instance.ServerSec,
            isSelf,
            true);
    }

    /// <summary>
    /// The buff rate is shown with one decimal, so 1.5 gives 1.5 and 2 gives 2.0; unknown
    /// categories use the attack message.
    /// </summary>
    public void eventBattleStartAccumulatedBuffMessage(BuffCategory cat, float rate)
    {
        string itemId = string.Empty;

        if (null == battleChat_)
        {
            return;
        }

        switch (cat)
        {
            case BuffCategory.ATK:
                itemId = "ChatItem_05_006";
                break;
            case BuffCategory.DEF:
                itemId = "ChatItem_05_007";
                break;
            case BuffCategory.CRITICAL:
                itemId = "ChatItem_05_008";
                break;
            case BuffCategory.MOVE_SP:
                itemId = "ChatItem_05_009";
                break;
            default:
                itemId = "ChatItem_05_006";
                break;
        }

        string rateString = rate.ToString("F1");

        baloonList_.addBalloon(itemId, string.Empty, rateString);

        battleChat_.addSystemMessage(
            itemId,
            string.Empty,
            rateString,
            ServiceLocator<ClockTimer>.Instance.ServerSec,
            false,
            true);
    }

    /// <summary>
    /// Always stores the count, but only redraws while no join notice is shown. The player label is
    /// formatted with the count and then placed into the join-count message.
    /// </summary>
    private void setBattleJoinCountText(int num)
    {
		raidEntryUserCount_ = num;
		if(isRaidNewUserJoinView_ == false)
		{
			MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
			raidEntryUserText_.characterSize = entryCountCharactorSize_;
			
			MessageTableAccessor messageTableAccess = Singleton<MessageTableAccessor>.Instance;
			string labelString = messageTableAccess.getLocalMessageFormat("SystemMsg_Players", raidEntryUserCount_);
			raidEntryUserText_.text = StringUtil.format(msgTA.getMessage("SystemMsg_BattleJoinNum"),
				StringUtil.format(labelString, raidEntryUserCount_));
		}
    }

    // guide
    private System.Collections.IEnumerator updateGuideGauge()
    {
        // Mirrors the drone count into the guide gauge while any drones exist, then sets it to 0
        // and turns guiding off.
        PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
        guideGauge_.setState(BattleHudGuideGauge.State.Inactive);

        while (0 < monsterManager.DroneCnt)
        {
            guideGauge_.Value = monsterManager.DroneCnt;

            yield return null;
        }

        guideGauge_.Value = 0;

        switchGuide(false);
    }

    /// <summary>
    /// Polls each frame until drones appear, then hands over to updateGuideGauge and ends.
    /// </summary>
    private System.Collections.IEnumerator checkGuideDroneCnt()
    {
        PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;

        while (true)
        {
            if (0 < monsterManager.DroneCnt)
            {
                startCoroutine("updateGuideGauge", updateGuideGauge());

                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Sets the guide type, then reads IsGuided back: when guiding, it watches for drones;
    /// otherwise the watcher is queued to stop.
    /// </summary>
    private void switchGuide(bool type)
    {
        PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
        monsterManager.setGuideType(type);

        if(monsterManager.IsGuided)
        {
            guideGauge_.setState(BattleHudGuideGauge.State.Select);

            startCoroutine("checkGuideDroneCnt", checkGuideDroneCnt());
        }
        else
        {
            guideGauge_.setState(BattleHudGuideGauge.State.Normal);

            stopCoroutine("checkGuideDroneCnt");
        }
    }

    /// <summary>
    /// The gauge runs from 0 to the drone time, and its button toggles guiding only while no drones
    /// are active.
    /// </summary>
    private void showGuideGague(bool doShowNoGuideIcon = false)
    {
        guideGauge_.show(doShowNoGuideIcon);
        guideGauge_.setState(BattleHudGuideGauge.State.Normal);

        PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;

        MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
        guideGauge_.Text_.Text = msgTA.getMessage("SystemMsg_Guide");

        guideGauge_.Gauge_.Max = PoliticMonsterManager.DroneTime;
        guideGauge_.Gauge_.Min = 0.0f;
        guideGauge_.Value = 0;

        guideGauge_.setButtonDelegate(
            delegate()
            {
                if (0 >= monsterManager.DroneCnt)
                {
                    switchGuide(!monsterManager.IsGuided);
                }
        });
    }

    private void hideGuideGauge()
    {
        // Already hidden gauges are left alone; otherwise the gauge hides and its update coroutine
        // is queued to stop.
        if (guideGauge_.isHid)
        {
            return;
        }

        guideGauge_.hide();
        stopCoroutine("updateGuideGauge");
    }

	/// <summary>
	/// After the fade-in, shows the meter without the ratio. When shared damage reaches the current
	/// threshold below rank 3, it ranks up, posts a message and moves to the next threshold; with
	/// bronze 1000 and silver 3000, rank 1 sets maximum 2000 and value 3000.
	/// </summary>
	private void checkGlobalDamage()
	{
		if(this.isFadeInFinish_ == true && drMeter_.gameObject.activeSelf == false)
		{
            drMeter_.viewInfoBar = false;
			drMeter_.setRatioActive(false);
			
			drMeter_.transform.localPosition = new Vector3(-290.0f, 267.0f, 0.0f);
			drMeter_.gameObject.SetActive(true);
		}
		
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        long bossGlobalDamage = 0;

		if(photonManager != null)
		{
			bossGlobalDamage = photonManager.LocalRoomData.GlobalRaidBossParticularDamageAmount; 
		}
        
        // No rank change happens while the shared damage is still 0, and at most one rank is
        // gained per frame.
        if(drMeter_.ClearRank < 3 && bossGlobalDamage != 0 && bossGlobalDamage >= globalRaidTargetDamage)
		{
			drMeter_.RankUp();
			string msg = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_gRaid_Battle_text" + (drMeter_.ClearRank)), 
				StringUtil.ToSeparatorString(globalRaidTargetDamage));

			HudMain.Instance.InfobarManager.createTimer( HudMain.Instance.gameObject, msg, 5.0f );

			long addDamage = 0;
			if (drMeter_.ClearRank == 1)
			{
				addDamage = globalRaidTargetDamage;

				bossGauge_.setColor(ColorTmp.UnionBossGaugeSilver);
				
				globalRaidTargetDamage = Singleton<BossTableAccessor>.Instance.getSilverDamage(questSetting_.RaidBossMasterId);
			}
			else if (drMeter_.ClearRank == 2)
			{
				addDamage = globalRaidTargetDamage;

				bossGauge_.setColor(ColorTmp.UnionBossGaugeGold);

				globalRaidTargetDamage = Singleton<BossTableAccessor>.Instance.getGoldDamage(questSetting_.RaidBossMasterId);
			}

			// At rank 3 the gauge shows total damage and the over-gauge text in the win color.
			if (drMeter_.ClearRank == 3)
			{
				bossGauge_.HpGauge.init(bossGlobalDamage, bossGlobalDamage, 0);
				bossGauge_.setOverGaugeTextActive(true);

				bossGauge_.setColor(ColorTmp.WinRed_);
			}
			else
			{
				bossGauge_.HpGauge.MaxL = globalRaidTargetDamage - addDamage;
				bossGauge_.HpGauge.ValueL = globalRaidTargetDamage;
				
				bossGauge_.HpGauge.MaxL = globalRaidTargetDamage - addDamage;
			}
		}
	}
	
	/// <summary>
	/// The top text shows boss max HP minus universal damage while positive, otherwise the
	/// above-target text, with a 5-second infobar the first time it appears during battle. It needs
	/// a Photon manager, room data and a displayed boss.
	/// </summary>
	public void updateGlobalRaidDamage()
	{
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;

        long bossGlobalDamage = 0;

        if(photonManager == null)
        {
            return;
        }

        if(photonManager.LocalRoomData == null)
        {
            return;
        }

		PoliticMonsterManager monsterMnager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
		BossBase boss = monsterMnager.getDispBoss();

		if(boss == null)
		{
			return;
		}
        
		bossGlobalDamage = photonManager.LocalRoomData.GlobalRaidBossParticularDamageAmount;

        if (boss.MaxHpL > photonManager.LocalRoomData.GlobalRaidBossUniversalDamageAmount)
		{
			bossGaugeTopText_.Text = 
				StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_gRaid_Battle_text5"),
				StringUtil.ToSeparatorString(boss.MaxHpL - photonManager.LocalRoomData.GlobalRaidBossUniversalDamageAmount));
		}
		else
		{
			string above_target_text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_gRaid_Battle_text4");
            if (bossGaugeTopText_.Text != above_target_text && curHudState_==HudState.Battle)
            {
                HudMain.Instance.InfobarManager.createTimer(HudMain.Instance.gameObject, above_target_text, 5.0f);
            }
            bossGaugeTopText_.Text = above_target_text;

		}

		// Below rank 3 the value is target minus damage, or the full target once damage reaches
		// it: target 1000 with damage 400 gives 600. At rank 3 the gauge shows damage beyond the
		// gold threshold.
		if (bossGlobalDamage > 0 && bossGauge_.HpGauge.ValueL != globalRaidTargetDamage - bossGlobalDamage)
		{
			if (drMeter_.ClearRank == 3)
			{
				bossGauge_.HpGauge.init(bossGlobalDamage - globalRaidTargetDamage, bossGlobalDamage - globalRaidTargetDamage, 0);
            }
            else
            {
                bossGauge_.HpGauge.ValueL = (globalRaidTargetDamage - bossGlobalDamage <= 0 ? globalRaidTargetDamage : globalRaidTargetDamage - bossGlobalDamage);
            }
		}
	}

    /// <summary>
    /// Only queues the start; it takes effect at the next update, and a later start with the same
    /// key before then wins.
    /// </summary>
    private void startCoroutine(string key, System.Collections.IEnumerator routine)
    {
        if (enumeratorAddDict_.ContainsKey(key))
        {
            enumeratorAddDict_[key] = routine;
        }
        else
        {
            enumeratorAddDict_.Add(key, routine);
        }
    }

    /// <summary>
    /// Only queues the stop, once per key; the coroutine is dropped during the next update.
    /// </summary>
    private void stopCoroutine(string key)
    {
        if (!enumeratorRemoveList_.Contains(key))
        {
            enumeratorRemoveList_.Add(key);
        }
    }

    /// <summary>
    /// True only for coroutines already merged into the running set, not pending starts.
    /// </summary>
    private bool containCoroutine(string key)
    {
        return enumeratorDict_.ContainsKey(key);
    }

    /// <summary>
    /// Drops running, pending and stopping coroutines at once.
    /// </summary>
    private void clearCoroutines()
    {
        enumeratorDict_.Clear();
        enumeratorAddDict_.Clear();
        enumeratorRemoveList_.Clear();
    }

    /// <summary>
    /// 敵を探した時に消費するゴールドの量を取得する
    /// </summary>
    /// <returns></returns>
    public static int getPvpTargetSearchCost()
    {
        // The cost table is keyed by nest grade as a plain number, so grade 3 uses 3, unlike the
        // two-digit key used for the PvP deck cost.
        Battle_pvp_costTableAccessor pvpCostTableAccessor = Singleton<Battle_pvp_costTableAccessor>.Instance;
        return (int)pvpCostTableAccessor.getCost(UserDataHolder.Own.HomeMap.NestGrade.ToString());
    }

    /// <summary>
    /// ゴールドを買うフローの開始
    /// </summary>
    /// <param name="buyValue"></param>
    /// <param name="callback"></param>
    private void startGoldBuyFrow(int buyValue, System.Action<bool> callback)
    {
        // Runs the gold purchase flow as a keyed coroutine so stopGoldBuyFrow can cancel it.
        startCoroutine(
            "waitBuyResourceFlow", PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
                        DataModel.MoneyType.Gold,
                        buyValue,
                        false,
                        callback,
                        false));
    }

    /// <summary>
    /// ゴールドを買うフローの停止
    /// </summary>
    private void stopGoldBuyFrow()
    {
        // 他の所から切り替わったらコルーチンの停止
        if (containCoroutine("waitBuyResourceFlow"))
        {
            stopCoroutine("waitBuyResourceFlow");
        }

        // 3Dシーンが残っていたら、削除する
        ServiceLocator<SceneManager>.Instance.removeAll();
        // Clearing the flag lets the retreat and search buttons open windows again.
        isOpenBuyGoldWindow_ = false;
    }

    /// <summary>
    /// 他ユーザーの養殖場に移動
    /// </summary>
    private void onGoToOtherUserMap()
    {
        // With enough gold, stops timers and calls toOtherCallback_. When short, it buys the gap:
        // a cost of 500 with 300 held buys 200, and after a completed purchase it only proceeds if
        // the battle has not started.
        int toOtherButtonCost = getPvpTargetSearchCost();
        UserStatus.Wallet haveGold = UserDataHolder.Own.Status.WalletGold;
        if (toOtherButtonCost > haveGold.Value)
        {
            if(isOpenBuyGoldWindow_ || isOpenRetreatWindow_)
            {
                return;
            }

            isOpenBuyGoldWindow_ = true;
            int buyValue = toOtherButtonCost - haveGold.Value;
            startGoldBuyFrow(buyValue, delegate(bool isComplete)
            {
                if (isComplete && curHudState_ != HudState.Battle)
                {
                    forceTimerStop();
                    if(null != toOtherCallback_)
                    {
                        toOtherCallback_();
                    }
                }
                isOpenBuyGoldWindow_ = false;
            });
        }
        else
        {
            forceTimerStop();

            if (null != toOtherCallback_)
            {
                toOtherCallback_();
            }
        }
    }

    /// <summary>
    /// Only cleared quests play a finish event; in every other case onEndEvent runs at once.
    /// </summary>
    public void playFinishEvent(System.Action onEndEvent)
    {
        if (0 >= getClearRank() || BattleType.Quest != battleType_)
        {
            if (null != onEndEvent)
            {
                onEndEvent();
            }
            return;
        }

        // インサートイベント再生開始
        string stageId = questSetting_.StageId;
        int eventId = questSetting_.StageListTable.getFinishEventId(stageId);
        InsertEventManager IEMng = ServiceLocator<InsertEventManager>.Instance;
        IEMng.play(InsertEventManager.EventType.Quest, eventId, onEndEvent, true);
    }

    public void playStartEvent()
    {
        // インサートイベント再生開始
        string stageId = questSetting_.StageId;
        // The start event id comes from the stage list table of the current stage.
        int eventId = questSetting_.StageListTable.getStartEventId(stageId);
        InsertEventManager IEMng = ServiceLocator<InsertEventManager>.Instance;
        IEMng.play(InsertEventManager.EventType.Quest, eventId, null, true);
    }

    /// <summary>
    /// Places the chat under the Politic chat root, turns each new message into a balloon and
    /// disables the chat back button until onStop.
    /// </summary>
    private void createBattleChat()
    {
        GameObject battleChatPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleChatView");
        GameObject battleChatObj = Instantiate(battleChatPrefab) as GameObject;
		battleChatObj.transform.parent = HudMain.Instance.Politic.ChatRoot.transform;
		battleChatObj.transform.localPosition = Vector3.zero;
        battleChat_ = battleChatObj.GetComponent<BattleChatMain>();

        battleChat_.AddMessageEvent_ = delegate(string itemId, string name, long sendTime)
        {
            baloonList_.addBalloon(itemId, name);
        };

        HudMain.Instance.Politic.ChatViewObj.BackButtonActive = false;
    }

    private GuildBattleDeckData getGuildDeckDataByDeckId(int id)
    {
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
        switch (id)
        {
            case 1:
                return summonCache.GuildBattleFirstDeck;
            case 2:
                return summonCache.GuildBattleSecondDeck;
            default:
                return null;
        }
    }

    private GuildBattleDeckData getGuildTournamentDeckDataByDeckId(int id)
    {
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
        switch (id)
        {
            case 1:
                return summonCache.GuildTournamentFirstDeck;
            case 2:
                return summonCache.GuildTournamentSecondDeck;
            default:
                return null;
        }
    }

    public void setMaxAttackInfo(GuildMemberInfo.BattleInfo battleInfo, string name)
    {
        // gvgMaxAttackInfo_ is created in setup, so this must not be called before setup.
        gvgMaxAttackInfo_.setup(battleInfo, name);
    }

	/// <summary>
	/// Reads the rental choice, adds its monster to the commands when one was chosen and closes the
	/// view; without a rental view nothing changes.
	/// </summary>
	private void setupRentalCmd()
	{
		if (null != rentalSelectView_)
		{
			rentalInfo_ = rentalSelectView_.RentalInfo;
			
			if (rentalInfo_ != null)
			{
				commandList_.setupRental(rentalInfo_.Info.RentalMonster);
			}

			closeRentalView();
		}
	}

    /// <summary>
    /// The quest map mode splits into Raid, Coop or Quest by quest type; map modes not listed fall
    /// back to Quest.
    /// </summary>
    public BattleType getBattleType()
    {
        BattleType ret = BattleType.Quest;

        switch (mapMode_)
        {
            case PoliticMap.MapMode.QuestBattle:
                if (questSetting_.QType == PoliticQuestSettings.QuestType.Raid)
                {
                    ret = BattleType.Raid;
                }
                else if (questSetting_.QType == PoliticQuestSettings.QuestType.Coop)
                {
                    ret = BattleType.Coop;
                }
                else
                {
                    ret = BattleType.Quest;
                }
                break;
            case PoliticMap.MapMode.PvpBattle:
            case PoliticMap.MapMode.RevengeBattle:
                ret = BattleType.Pvp;
                break;
            case PoliticMap.MapMode.TutorialBattle:
                ret = BattleType.Tutorial;
                break;
            case PoliticMap.MapMode.ReplayBattle:
            case PoliticMap.MapMode.GuildPvpReplay:
            case PoliticMap.MapMode.MiniRankingPvpReplay:
			case PoliticMap.MapMode.ChampLeaguePvpReplay:
				ret = BattleType.Replay;
                break;
            case PoliticMap.MapMode.MockBattleVsSelf:
            case PoliticMap.MapMode.MockBattleVsOther:
            case PoliticMap.MapMode.DebugLogBattle:
                ret = BattleType.Mock;
                break;
            case PoliticMap.MapMode.GuildPvpBattle:
                ret = BattleType.GuildPvp;
                break;
            case PoliticMap.MapMode.LiveViewObserver:
            case PoliticMap.MapMode.LiveViewPvp:
                ret = BattleType.LiveView;
                break;
            case PoliticMap.MapMode.MiniRankingPvpBattle:
                ret = BattleType.MiniRanking;
                break;
        }

        return ret;
    }

    /// <summary>
    /// No rule data means no rule is active.
    /// </summary>
    private bool isActiveRule(BattleRuleData.RuleType type)
    {
        if (ruleData_ == null)
        {
            return false;
        }

        return ruleData_.isActiveRule(type);
    }

    /// <summary>
    /// Captures the battle time only once: if the rank turns positive at 42.3 seconds,
    /// clearProcessTime_ becomes 43, rounded up, and later calls keep it.
    /// </summary>
    private void checkVictory()
    {
        if (clearProcessTime_ <= 0)
        {
            int rank = getClearRank();
            if (0 < rank)
            {
                clearProcessTime_ = Mathf.CeilToInt(battleTimer_.ProcessTime);
            }
        }
    }
}
