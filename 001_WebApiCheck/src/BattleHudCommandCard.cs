/*
 * Drives one slot of the battle HUD command bar, which can show a summonable monster, a dragon, a
 * dragon skill or an empty slot, each in a live or a replay form. Every setup path first releases
 * any earlier icons through freeObject and then calls init to reset the shared skill state. It
 * then builds a BattleCmdData, attaches an icon and installs a button delegate that reads state_
 * when tapped. Each setup also picks informAction_, which informUse later runs on each deployment:
 * decUseNum, decUseNumForReplay or setupInactive. Legendary monsters with a tap skill get a
 * MonsterActiveSkill state machine, which update advances, and a legend skill overlay; dragging
 * upward off the card fires the skill.
 */
using System;
using UnityEngine;

public class BattleHudCommandCard : BattleHudCommandBase
{
    /// <summary>
    /// Slot id written into the dragon's command data by setupDragon, whichever card is hosting the
    /// dragon.
    /// </summary>
    public const int DRAGON_SLOT_ID = 7;

    /// <summary>
    /// Taken from the summonMonsterCache pool, and freeObject hands it back, so a card must free it
    /// before it allocates another one.
    /// </summary>
    private monsterIcon monsterIcon_;

    /// <summary>
    /// Created fresh on each dragon skill setup and destroyed, not pooled, in freeObject.
    /// </summary>
    private DragonSkillIcon dragonSkillIcon_;

    // 伝説モンスター用スキルデータ
    public MonsterActiveSkill MonsterActiveSkillData { get; private set; }

    /// <summary>
    /// Created only for monsters whose legend table yields a positive tap skill frame count;
    /// destroyed in freeObject.
    /// </summary>
    private BattleHudCommandLegendSkill legendSkill_;

    // ドラゴンスキルデータ
    public DragonDataContainer.Data.SkillData SkillData_ { get; private set; }

    // 召喚モンスター連続使用可能
    bool isContine_;

    // Informされた時に実行するAction
    System.Action informAction_;

    // 最大数でのドラッグ処理
    System.Action<BattleHudCommandCard> unitZeroCB_;

    // 最大数での連続使用時の増加処理
    System.Action unitContinueCB_;


    /// <summary>
    /// Advances the skill's frame counter only while it is in ValidTime; it relies on init having
    /// already created MonsterActiveSkillData.
    /// </summary>
    public override void update(float deltaTime)
    {
        MonsterActiveSkillData.update();
    }

    /// <summary>
    /// Clears SkillData_ so that onSkillActive and onSkillDeactive ignore a card that no longer
    /// holds a dragon skill. The skill object is reused between setups and reset to None, so its
    /// canUse is false until a legend setup arms it again.
    /// </summary>
    protected override void init()
    {
        SkillData_ = null;

        if (MonsterActiveSkillData == null)
        {
            MonsterActiveSkillData = new MonsterActiveSkill();
        }
        MonsterActiveSkillData.Reset();

        base.init();
    }

    /// <summary>
    /// 各ドラッグオブジェクトの初期化.
    /// </summary>
    /// <param name="status">ステータス.</param>
    /// <param name="slotId">スロットID.</param>
    /// <param name="selectCB">選択された時に呼ばれるコールバック.</param>
    public void setupMonster(summonMonsterStatus status, int slotId
                             ,System.Action<BattleHudCommandBase> selectCB)
    {
        state_ = State.Active;

        // 一旦モンスターアイコンを開放.
        freeObject();

        // For live monsters, each informUse lowers the remaining count by one.
        informAction_ = decUseNum;
        init();

        BattleCmdData data = new BattleCmdData();
        data.setMonster(status, slotId);
        CommandData = data;

        // 使用可能回数表示.
        monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
        GameObject iconObj = monsterIcon_.gameObject;
        iconObj.SetActive(true);
        SimpleSprite msObj = monsterIcon_.GetComponentInChildren<monsterObject>().GetComponent<SimpleSprite>();
        monsterIcon_.setup(status.MonsterId);
        setIconSprite(iconObj, msObj);

        // For a legend with MaxUnit 5 and Unit 2, a mock battle shows 5 and calls
        // setupUseNum(5,5), while any other battle shows 2 and calls setupUseNum(2,5).
        int unitCount = 0;

        if (status.isLegend())
        {
            // レジェンドモンスターの場合.
            var battleType = HudMain.Instance.Battle.getBattleType();
            if (battleType == HudBattle.BattleType.Mock)
            {
                // モック戦闘では、最大数まで
                unitCount = status.MaxUnit;
            }
            else
            {
                unitCount = status.Unit;
            }
            setupUseNum(unitCount , status.MaxUnit);

            // レジェンドモンスターは使用可能回数0でドラッグ不可
            if (0 >= unitCount)
            {
                // A legend with no units left starts in the continue flow instead of the normal
                // drag flow.
                setInitContinue();
            }
        }
        else
        {
            unitCount = status.Unit;
            // A non-legend monster passes its current Unit as both the count and the maximum.
            setupUseNum(status.Unit, status.Unit);
        }
        // Overwrites UseNum with the chosen count, clamped at zero, and refreshes the count panel.
        setUnitNum(unitCount);

        if (selectCB != null)
        {
            SelectCB = selectCB;
            // Active and Inactive both forward to SelectCB. Continue runs callContinue, then
            // redraws UseNum and notifies unitContinueCB_. Empty and Interval do nothing except
            // raise the event below.
            setButtonDelegate(() =>
            {
                switch (state_)
                {
                    case State.Active:
                    case State.Inactive:
                        SelectCB(this);
                        break;
                    case State.Continue:
                        callContinue(() =>
                        {
                            setUnitNum(UseNum);
                            if (unitContinueCB_ != null)
                            {
                                unitContinueCB_();
                            }
                        });
                        break;
                }
                // Raised with the card's GameObject name on every tap, whatever the state.
                Singleton<InsertEventUIManager>.Instance.call(name);
            });
        }

        // Runs after setUnitNum so that the legend overlay and the manager registration receive
        // the current UseNum.
        setupMonsterActiveSkillData(status);
    }

    public void setupReplayMonster(summonMonsterStatus status, int slotId)
    {
        state_ = State.Active;

        // 一旦モンスターアイコンを開放.
        freeObject();

        // The replay decrement uses the replay panel offset and never calls unitZeroCB_.
        informAction_ = decUseNumForReplay;
        init();

        BattleCmdData data = new BattleCmdData();
        data.setMonster(status, slotId);
        CommandData = data;

        // 使用可能回数表示.
        monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
        GameObject iconObj = monsterIcon_.gameObject;
        iconObj.SetActive(true);
        SimpleSprite msObj = monsterIcon_.GetComponentInChildren<monsterObject>().GetComponent<SimpleSprite>();
        monsterIcon_.setup(status.MonsterId);
        setIconSprite(iconObj, msObj, replayCardIconWidth, replayCardIconHeight);

        // リプレイではドラッグしない
        setButtonDelegate(() =>
                          {
                          });

        setLevel(status.Level);
        setUnitNumForReplay(status.Unit);

        setupMonsterActiveSkillDataForReplay(status);

        // A replay card with no units goes inactive through the base implementation, which skips
        // this class's override that clears the texts and the icon.
        if (status.Unit <= 0)
        {
            base.setupInactive();
        }
    }

    /// <summary>
    /// 各ドラッグオブジェクトの初期化.
    /// </summary>
    /// <param name="status">ステータス.</param>
    /// <param name="slotId">スロットID.</param>
    /// <param name="selectCB">選択された時に呼ばれるコールバック.</param>
    public void setupListMonster(summonMonsterStatus status, int slotId
                                 ,System.Action<BattleHudCommandBase> selectCB
                                 ,System.Action<BattleHudCommandCard> unitZeroCB
                                 ,System.Action unitContinueCB)
    {
        // Stored before setupMonster because decUseNum and the continue lambda read them later.
        // setupMonster itself never clears them, so a reused card that is set up through
        // setupMonster alone keeps its earlier callbacks.
        unitZeroCB_ = unitZeroCB;
        unitContinueCB_ = unitContinueCB;
        setupMonster(status, slotId, selectCB);
    }

    /// <summary>
    /// ドラゴンを配備する.
    /// </summary>
    /// <param name="data">ドラゴンデータ.</param>
    public void setupDragon(DragonDataContainer.Data data, int skillSetid
        , System.Action<BattleHudCommandBase> selectCB)
    {
        // 前に使用していた表示の名残があるのでまず掃除.
        freeObject();
        init();

        state_ = State.Active;
        // A dragon can be used once: its first informUse makes the card inactive.
        informAction_ = setupInactive;

        // One use with no count text; the dragon card shows no remaining-number panel.
        setupUseNum(1, 1);
        setUseCountPanel(null, 0f);

        // ドラッグデータ作成.
        summonMonsterStatus status = new summonMonsterStatus();
        status.setup(data, skillSetid);
        BattleCmdData commandData = new BattleCmdData();
        commandData.setDragon(status, DRAGON_SLOT_ID);
        CommandData = commandData;

        string dragonID = data.id_;
        monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
        monsterIcon_.setup(dragonID);
        GameObject iconObj = monsterIcon_.gameObject;
        SimpleSprite msObj = null;
        monsterObject mObj = monsterIcon_.GetComponentInChildren<monsterObject>();
        // The monsterObject child may be missing on a dragon icon, in which case setIconSprite
        // receives a null sprite.
        if (null != mObj)
        {
            msObj = mObj.GetComponent<SimpleSprite>();
        }

        setIconSprite(iconObj, msObj);

        if (selectCB != null)
        {
            SelectCB = selectCB;
            // Inactive is not handled here, so tapping an inactive dragon only raises the event.
            // Continue runs callContinue with no follow-up action.
            setButtonDelegate(() =>
                              {
                switch (state_)
                {
                    case State.Active:
                        SelectCB(this);
                        break;
                    case State.Continue:
                        callContinue(() =>
                        {
                        });
                        break;
                }
                Singleton<InsertEventUIManager>.Instance.call(name);
            });
        }
    }

    /// <summary>
    /// Replay dragon card: the dragon of the table data at the replay's level, with no tap action.
    /// </summary>
    public void setupReplayDragon(string dragonId, int lv)
    {
        // With a null callback no tap delegate is installed. The level is written after setup so
        // that the command data and the label show the replay's level rather than the table's.
        setupDragon(Singleton<DragonDataContainer>.Instance.dataDic[dragonId], -1, null);
        CommandData.MonsterStatus.Level = lv;
        setLevel(lv);
    }

    /// <summary>
    /// Replay dragon skill card: as setupDragonSkill, but taps do nothing.
    /// </summary>
    public void setupDragonSkillForReplay(DragonDataContainer.Data.SkillData skillData, int slotId)
    {
        // The delegate that setupDragonSkill installs would call the null callbacks, so it is
        // replaced at once.
        setupDragonSkill(skillData, slotId, null, null);
        // リプレイでは操作しない
        setButtonDelegate(() => { });
    }

    /// <summary>
    /// ドラゴンスキルを配備する.
    /// </summary>
    public void setupDragonSkill(DragonDataContainer.Data.SkillData skillData,
        int slotId, System.Action<BattleHudCommandCard> selectCB
                             , System.Action<BattleHudCommandCard> cancelCB)
    {
        // 前に使用していた表示の名残があるのでまず掃除.
        freeObject();
        init();

        state_ = State.Active;
        informAction_ = setupInactive;

        setupUseNum(1, 1);
        setUseCountPanel(null, 0f);

        // ドラッグデータ作成.
        SkillData_ = skillData;
        BattleCmdData commandData = new BattleCmdData();
        commandData.setSkill(skillData, slotId);
        CommandData = commandData;

        // Each skill icon is placed under the card at the local origin with unit scale, and
        // auto-resize is turned off before setIconSprite sizes it.
        GameObject dragonSkillIconObj = DragonSkillIcon.createPrefab();
        dragonSkillIcon_ = DragonSkillIcon.createInst(dragonSkillIconObj);
        dragonSkillIcon_.transform.parent = this.transform;
        dragonSkillIcon_.transform.localPosition = Vector3.zero;
        dragonSkillIcon_.transform.localScale = Vector3.one;
        dragonSkillIcon_.attachSkillData = skillData;
        dragonSkillIcon_.CurrentIconSprite.autoResize = false;
        setIconSprite(dragonSkillIcon_.gameObject, dragonSkillIcon_.CurrentIconSprite);

        {
            // Acts as a toggle: tapping a card that is already selected calls cancelCB, and
            // otherwise selectCB. Both callbacks are invoked without a null check. isSelected is
            // kept up to date by selectAction.
            setButtonDelegate(() =>
            {
                if (isSelected)
                {
                    cancelCB(this);
                }
                else
                {
                    selectCB(this);
                }
                Singleton<InsertEventUIManager>.Instance.call(name);
            });
        }
    }

    /// <summary>
    /// モンスタースペシャルスキルをセットアップする
    /// </summary>
    /// <param name="status">Status.</param>
    private void setupMonsterActiveSkillData(summonMonsterStatus status)
    {
        // Arms the tap skill only when the legend table enables it and the level maps to a
        // positive frame count. Otherwise it resets the skill and returns before creating any
        // overlay or input handler.
        Monster_legendTableAccessor monsterLegendTable = Singleton<Monster_legendTableAccessor>.Instance;

        // モンスターレジェンドからスキルを使うかどうかを確認する
        bool useActiveSkill = monsterLegendTable.getUseActiveSkill(status.MonsterId);
        if (!useActiveSkill)
        {
            MonsterActiveSkillData.Reset();
            return;
        }

        // 段階ごとのスキルを読み込む
        Monster_legend_characterTableAccessor monsterLegendCharTable = Singleton<Monster_legend_characterTableAccessor>.Instance;
        // Loads this monster's character table by name, then reads the level threshold list and
        // the matching frame-count list.
        monsterLegendCharTable.setup(monsterLegendTable.getTableName(status.MonsterId));
        ParameterTable.Array tapSkillLvArray = monsterLegendCharTable.getArray(PoliticMonsterManager.columnLegendTapSkillLvList);
        ParameterTable.Array tapSkillIdArray = monsterLegendCharTable.getArray(PoliticMonsterManager.columnLegendTapSkillFrameList);
        int tapSkillAppearanceId = 0;
        if (tapSkillLvArray != null && tapSkillLvArray.Count > 0 && tapSkillIdArray != null && tapSkillIdArray.Count > 0)
        {
            int indexNo = PoliticLegendMonsterProc.getChangeLevelIndex(status.Level, tapSkillLvArray);
            // The clamp keeps the index inside the frame list when the two lists differ in length:
            // with 3 frame entries, an index of 5 becomes 2 and an index of -1 becomes 0.
            indexNo = Mathf.Clamp(indexNo, 0, tapSkillIdArray.Count - 1);
            // This value becomes ValidFrame, the number of update calls the skill stays active
            // once fired.
            tapSkillAppearanceId = (int)tapSkillIdArray[indexNo];
        }

        // モデル切り替えのスキルでなければReturn.
        if (tapSkillAppearanceId <= 0)
        {
            MonsterActiveSkillData.Reset();
            return;
        }

        // With actuateMax set to 1, the skill can fire once and then moves to Finished after its
        // valid frames run out.
        MonsterActiveSkillData.setup(1 , tapSkillAppearanceId);

        // int.Parse throws if the user id is not numeric.
        int userID = int.Parse(UserDataHolder.Own.UserId);
        PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
        monsterManager.addActiveAct(Side.Type.Offense, userID, status.MonsterId, status.Level, UseNum);

        string uiAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
        GameObject legendSkillObj = SceneResources.load<GameObject>(uiAssetName, "battleHudLegendSkill");
        legendSkill_ = GameObject.Instantiate(legendSkillObj).GetComponent<BattleHudCommandLegendSkill>();
        legendSkill_.transform.parent = this.transform;
        legendSkill_.transform.localPosition = Vector3.zero;
        legendSkill_.transform.localScale = Vector3.one * defaultLegendSkillObjScale;

        // The defeated-count provider reads CommandData.SlotId each time it is called, not when
        // setup runs.
        legendSkill_.setup(MonsterActiveSkillData, UseNum, () =>
        {
            return monsterManager.getDefeatedNumBySlot(CommandData.SlotId);
        });

        // When the skill ends with units still left, a selected card gets back its cursor without
        // the skill marker. With no units left, the card goes inactive and loses its cursor.
        legendSkill_.EndSkillAction = () =>
        {
            if (0 < UseNum)
            {
                // 出し直し中に残回数が残っている場合
                if (isSelected)
                {
                    setCursor(true, false);
                }
            }
            else
            {
                setupInactive();
                if (this.isSelected)
                {
                    setCursor(false, false);
                }
            }
        };

        AutoSpriteControlBase uiButton = button_ as AutoSpriteControlBase;
        // Fires the skill when a drag that started on the card is released above it. Input is
        // ignored until the battle has started.
        uiButton.AddInputDelegate((ref POINTER_INFO ptr) =>
        {
            // проверка: нельзя жать кнопку при ожидании расстановки
            if (!ServiceLocator<PoliticMap>.Instance.Battle.isStartBattle())
            {
                return;
            }

            switch (ptr.evt)
            {
                case POINTER_INFO.INPUT_EVENT.PRESS:
                    // A press is armed only while the skill is waiting, so a drag after it has
                    // fired or finished does nothing.
                    if (!MonsterActiveSkillData.canUse())
                    {
                        break;
                    }

                    this.isPress = true;
                    break;

                case POINTER_INFO.INPUT_EVENT.RELEASE:
                case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
                case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                    if (!this.isPress)
                    {
                        break;
                    }

                    this.isPress = false;

                    // Releasing back over the card's own collider counts as no skill gesture.
                    if (ptr.hitInfo.collider == button_.GetComponent<Collider>())
                    {
                        break;
                    }

                    Vector3 pos = Camera.main.ScreenToWorldPoint(ptr.devicePos);
                    // The release point, in world space through the main camera, must be above the
                    // icon's top edge. For example, with the button at y 100 and an icon height of
                    // 80, only a release above y 140 fires the skill.
                    if (pos.y > this.button_.transform.position.y + iconSprite_.height / 2f)
                    {
                        this.actuateMonsterActiveSkill();
                    }
                    break;

                case POINTER_INFO.INPUT_EVENT.TAP:
                    // A plain tap disarms the press, so a later release cannot fire the skill.
                    this.isPress = false;
                    break;
            }
        });
    }

    /// <summary>
    /// Does the same table lookup as the live version, but uses the replay scale and setupForReplay
    /// and adds no input handler; its end action only turns the card inactive once no units are
    /// left.
    /// </summary>
    private void setupMonsterActiveSkillDataForReplay(summonMonsterStatus status)
    {
        Monster_legendTableAccessor monsterLegendTable = Singleton<Monster_legendTableAccessor>.Instance;

        // モンスターレジェンドからスキルを使うかどうかを確認する
        bool useActiveSkill = monsterLegendTable.getUseActiveSkill(status.MonsterId);
        if (!useActiveSkill)
        {
            MonsterActiveSkillData.Reset();
            return;
        }

        // 段階ごとのスキルを読み込む
        Monster_legend_characterTableAccessor monsterLegendCharTable = Singleton<Monster_legend_characterTableAccessor>.Instance;
        monsterLegendCharTable.setup(monsterLegendTable.getTableName(status.MonsterId));
        ParameterTable.Array tapSkillLvArray = monsterLegendCharTable.getArray(PoliticMonsterManager.columnLegendTapSkillLvList);
        ParameterTable.Array tapSkillIdArray = monsterLegendCharTable.getArray(PoliticMonsterManager.columnLegendTapSkillFrameList);
        int tapSkillAppearanceId = 0;
        if (tapSkillLvArray != null && tapSkillLvArray.Count > 0 && tapSkillIdArray != null && tapSkillIdArray.Count > 0)
        {
            int indexNo = PoliticLegendMonsterProc.getChangeLevelIndex(status.Level, tapSkillLvArray);
            indexNo = Mathf.Clamp(indexNo, 0, tapSkillIdArray.Count - 1);
            tapSkillAppearanceId = (int)tapSkillIdArray[indexNo];
        }

        // モデル切り替えのスキルでなければReturn.
        if (tapSkillAppearanceId <= 0)
        {
            MonsterActiveSkillData.Reset();
            return;
        }

        MonsterActiveSkillData.setup(1, tapSkillAppearanceId);

        int userID = int.Parse(UserDataHolder.Own.UserId);
        PoliticMonsterManager monsterManager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
        monsterManager.addActiveAct(Side.Type.Offense, userID, status.MonsterId, status.Level, UseNum);

        string uiAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
        GameObject legendSkillObj = SceneResources.load<GameObject>(uiAssetName, "battleHudLegendSkill");
        legendSkill_ = GameObject.Instantiate(legendSkillObj).GetComponent<BattleHudCommandLegendSkill>();
        legendSkill_.transform.parent = this.transform;
        legendSkill_.transform.localPosition = Vector3.zero;
        legendSkill_.transform.localScale = Vector3.one * replayLegendSkillObjScale;

        legendSkill_.setupForReplay(MonsterActiveSkillData, UseNum, () =>
        {
            return monsterManager.getDefeatedNumBySlot(CommandData.SlotId);
        });

        legendSkill_.EndSkillAction = () =>
        {
            if (0 < UseNum)
            {
                // 出し直し中に残回数が残っている場合
            }
            else
            {
                setupInactive();
            }
        };
    }

    /// <summary>
    /// モンスタースペシャルスキルを実行する(ドラッグ直後は発動しない)
    /// </summary>
    public void actuateMonsterActiveSkill()
    {
        // The state is rechecked here, because the drag handler only checked it at press time.
        if (!MonsterActiveSkillData.canUse())
        {
            return;
        }

        // アクティブスキル実行

        MonsterActiveSkillData.actuate();

        // アクティブスキル実行ログを残す

        int playerId = int.Parse(UserDataHolder.Own.UserId);
        // Logs the actuation with the slot, the monster status and the frame count it stays valid.
        ServiceLocator<PoliticMap>.Instance.Battle.MonsterOperator.addActiveActLog(playerId, CommandData.SlotId, CommandData.MonsterStatus, MonsterActiveSkillData.ValidFrame);
    }


    /// <summary>
    /// 空白用にセットアップ.
    /// </summary>
    public void setEmpty(bool isReplay = false)
    {
        // The Empty state makes canUse false whatever UseNum holds.
        state_ = State.Empty;
        init();
        setButtonActive(false);

        setEmptyIconActive(true);
        if (!isReplay)
        {
            // Live slots use a 74 by 74 empty icon, and replay-style lists use 60 by 60.
            setEmptyIconSize(74f, 74f);
        }
        else
        {
            // リプレイの場合と召喚出しなおしの場合とドラッグ一覧.
            setEmptyIconSize(60f, 60f);
        }

        if (monsterIcon_ != null)
        {
            // The icon is only hidden here; it stays allocated until the next freeObject.
            monsterIcon_.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ドラゴンスキルが使用可能となった時に呼び出される.
    /// </summary>
    public void onSkillActive()
    {
        // Only cards set up as dragon skills react; init clears SkillData_ for every other kind.
        if (SkillData_ != null)
        {
            setupActive();
        }
    }

    /// <summary>
    /// ドラゴンスキルが使用不可となった時に呼び出される.
    /// </summary>
    public void onSkillDeactive()
    {
        if (SkillData_ != null)
        {
            base.setupInactive();
        }
    }

    /// <summary>
    /// ドラゴンスキルの使用終了を受け取る.
    /// </summary>
    public void changeMode()
    {
        setupResult();
    }

    /// <summary>
    /// ドラゴンスキル結果表示モードに移行する.
    /// </summary>
    public void setDragonResultViewMode()
    {
        // Also clears the bottom text after switching to result mode.
        setupResult();
        setBottomText(null, 0, defaultButtomTextScale);
    }

    public override void informUse()
    {
        if (informAction_ != null)
        {
            informAction_();
        }
    }

    /// <summary>
    /// Unlike actuateMonsterActiveSkill, this fires the skill without writing an action log.
    /// </summary>
    public void informDoActiveAct()
    {
        if (MonsterActiveSkillData != null)
        {
            if (!MonsterActiveSkillData.canUse())
            {
                return;
            }
        }

        MonsterActiveSkillData.actuate();
    }

    /// <summary>
    /// Returns true only in Active or another state not listed here, and only while at least one
    /// use remains.
    /// </summary>
    public override bool canUse()
    {
        return state_ != State.Empty
            && state_ != State.Inactive
            && state_ != State.Interval
            && state_ != State.Continue
            && 0 < UseNum;
    }

    public override void freeObject()
    {
        if (null != monsterIcon_)
        {
            // Detached from this card before it goes back to the pool.
            monsterIcon_.transform.parent = null;
            monsterIcon_.free();
            ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);

            monsterIcon_ = null;
        }

        if (null != dragonSkillIcon_)
        {
            GameObject.DestroyImmediate(dragonSkillIcon_.gameObject);
            dragonSkillIcon_ = null;
        }

        if (legendSkill_ != null)
        {
            GameObject.DestroyImmediate(legendSkill_.gameObject);
            legendSkill_ = null;
        }
    }

    /// <summary>
    /// 使用可能数を変更する.
    /// </summary>
    public void setUnitNum(int num)
    {
        // Negative counts are clamped, so decrementing at zero leaves UseNum at 0.
        UseNum = Mathf.Max(num, 0);

        string messageGemDot = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DotValue");
        setUseCountPanel(StringUtil.format(messageGemDot, UseNum), 0f);
    }

    /// <summary>
    /// 使用可能数を変更する（リプレイ用）.
    /// </summary>
    public void setUnitNumForReplay(int num)
    {
        UseNum = Mathf.Max(num, 0);

        string messageGemDot = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DotValue");
        // Same as setUnitNum but places the panel at a 6 offset for the replay layout.
        setUseCountPanel(StringUtil.format(messageGemDot, UseNum), 6f);
    }

    /// <summary>
    /// モンスターを配備した時の残り回数を減らす.
    /// </summary>
    public void decUseNum()
    {
        int unitNum = UseNum;
        setUnitNum(unitNum - 1);

        // Compares the count from before the decrement: 1 going to 0 triggers this branch, while 0
        // stays at 0 and fails 0 < unitNum, so the zero handling runs only once.
        if (0 < unitNum && 0 >= UseNum)
        {
            // 残回数が0になったとき.
            if (unitZeroCB_ != null)
            {
                // List cards that have a zero callback hand control to it and start the continue
                // interval; other cards simply go inactive.
                unitZeroCB_(this);
                // インターバル開始.
                callContinueInterval();

                Singleton<InsertEventUIManager>.Instance.call("fullAddOffenseUnit");
            }
            else
            {
                setupInactive();
            }
        }
    }

    /// <summary>
    /// モンスターを配備した時の残り回数を減らす.（リプレイ用）
    /// </summary>
    public void decUseNumForReplay()
    {
        int unitNum = UseNum;
        setUnitNumForReplay(unitNum - 1);

        if (0 < unitNum && 0 >= UseNum)
        {
            // 残回数が0になったとき.
            setupInactive();
        }
    }

    /// <summary>
    /// 選択された時の処理.
    /// </summary>
    public override void selectAction(bool active)
    {
        bool useLegendActiveSkill = false;
        if (MonsterActiveSkillData != null)
        {
            // The cursor shows the skill marker while the skill is waiting or running.
            useLegendActiveSkill = MonsterActiveSkillData.canUse() || MonsterActiveSkillData.isValidTime();
        }

        setCursor(active, useLegendActiveSkill);

        isSelected = active;
    }

    public void setLevel(int lv)
    {
        string messageLv = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue");
        setBottomText(StringUtil.format(messageLv, lv), 8f, replayBottomTextScale);
    }

    /// <summary>
    /// Clears the texts and hides the icon, but keeps the button active while the skill is waiting,
    /// so a legend can still fire its skill after its last unit is used.
    /// </summary>
    protected override void setupInactive()
    {
        state_ = State.Inactive;

        setTopText(null);
        setBottomText(null, 0f, defaultButtomTextScale);
        setIconActive(false);
        if (!MonsterActiveSkillData.canUse())
        {
            setButtonActive(false);
        }
    }

    public enum MonsterActiveSkillState
    {
        None,
        Wait,
        ValidTime,
        Finished,
    }

    /// <summary>
    /// Per-card skill timer that steps through None, Wait, ValidTime, and then either Wait again or
    /// Finished, counting frames through update calls.
    /// </summary>
    public class MonsterActiveSkill
    {
        public void setup(int actuateMax, int validFrame)
        {
            this.actuateMax = actuateMax;
            this.ValidFrame = validFrame;
            // With an actuateMax of 0 or less, the state stays None and the skill can never be
            // used.
            if (actuateMax > 0)
            {
                this.CurState = MonsterActiveSkillState.Wait;
            }
        }

        /// <summary>
        /// Does not check the state itself; callers gate it with canUse.
        /// </summary>
        public void actuate()
        {
            this.actuateNum++;
            this.CurState = MonsterActiveSkillState.ValidTime;
        }

        public void update()
        {
            if (!isValidTime())
            {
                return;
            }

            this.CurFrame++;

            // Example: with ValidFrame 3 and actuateMax 1, the third update after actuate reaches
            // Finished; with actuateMax 2 it returns to Wait with CurFrame reset to 0.
            if (this.CurFrame >= this.ValidFrame)
            {
                if (this.actuateNum >= this.actuateMax)
                {
                    this.CurState = MonsterActiveSkillState.Finished;
                }
                else
                {
                    this.CurState = MonsterActiveSkillState.Wait;
                    this.CurFrame = 0;
                }
            }
        }

        public void Reset()
        {
            this.CurState = MonsterActiveSkillState.None;
            this.actuateNum = 0;
            this.actuateMax = 0;
            this.CurFrame = 0;
            this.ValidFrame = 0;
        }

        public MonsterActiveSkillState CurState { get; private set; }
        private int actuateNum;
        private int actuateMax;

        public int CurFrame { get; private set; }
        public int ValidFrame { get; private set; }

        public bool canUse()
        {
            return this.CurState == MonsterActiveSkillState.Wait;
        }

        public bool isValidTime()
        {
            return this.CurState == MonsterActiveSkillState.ValidTime;
        }
    }

    /// <summary>
    /// Set on a press while the skill is waiting; cleared on release, move-off or tap.
    /// </summary>
    private bool isPress;
}
