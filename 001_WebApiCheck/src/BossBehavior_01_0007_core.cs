using UnityEngine;
using MsgPack;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The strings passed to ActivityController.play and to the ForceMotionParam list match the names
/// of coroutines defined in this class, such as onIdle, onDamage or onAttack5_press. Renaming a
/// coroutine therefore also means updating every string that refers to it.
/// </summary>
public class BossBehavior_01_0007_core : BossBehaviorBase
{
    /// <summary>
    /// Runs before setup. It builds the two-entry goal route and the three-entry action list around
    /// grid (25,25) with an offset of 5, and it loads the five effect animators. Bones and nodes
    /// are attached to these animators later, in setup, once the body model can be searched.
    /// </summary>
    public BossBehavior_01_0007_core(BossBase bossBase)
        : base(bossBase)
    {

        map_ = ServiceLocator<PoliticMap>.Instance;
        int gridSize = 25;
        int gridOffset = 5;

        goalList = new List<Vector2>();
        // The goals come out as (20,20) and (30,30): gridSize 25 minus the offset 5, and 25 plus
        // 5.
        goalList.Add(new Vector2(gridSize - gridOffset, gridSize - gridOffset));
        goalList.Add(new Vector2(gridSize + gridOffset, gridSize + gridOffset));
        goalIndex = 0;
        // setNextGoal writes goal 0, (20,20), into bossBase_.TargetPosition and targetPosition_
        // and advances goalIndex to 1. Resetting goalIndex to 0 on the next line means the next
        // setNextGoal call targets (20,20) again instead of (30,30).
        setNextGoal();
        goalIndex = 0;

        actionList = new List<ActionParam>();
        // All three entries share the target (20,20); only the action name differs. setNextAction
        // cycles actionIndex through the entries modulo 3.
        actionList.Add(new ActionParam("attack1", new Vector2(gridSize - 5, gridSize - 5)));
        actionList.Add(new ActionParam("attack2", new Vector2(gridSize - 5, gridSize - 5)));
        actionList.Add(new ActionParam("attack3", new Vector2(gridSize - 5, gridSize - 5)));
        actionIndex = 0;

        // The water gun is left without a node. onAttack3Event sets its position, rotation and
        // length directly before each shot.
        waterGun_ = PoliticUtil.loadAnimator("bos1_007_ef05");
        waterGun_.node_ = null;

        bigWave_ = PoliticUtil.loadAnimator("bos1_007_ef13");

        // The left and right connectors load the same animator as two separate instances. setup
        // attaches each one to its own arm bone.
        shieldConnect_L_ = PoliticUtil.loadAnimator("bos1_007_ef01a");
        shieldConnect_R_ = PoliticUtil.loadAnimator("bos1_007_ef01a");

        tailLight_ = PoliticUtil.loadAnimator("bos1_007_ef17");
    }

    /// <summary>
    /// This static facing table is shared by every instance. Row lookDir_ holds the grid (x, y) the
    /// body turns toward. setup replaces these rows using the start position. Code that advances
    /// lookDir_ wraps it by GetLongLength(0), which is 2 here, so the index toggles between 0 and
    /// 1.
    /// </summary>
    static int[,] lookDirList_g = 
                        new int[,] {
                            {30,50},
                            { 0,20},
                        };
                        

    /// <summary>
    /// Pairs an action name with a grid position. It is only constructed to fill actionList in the
    /// constructor.
    /// </summary>
    public class ActionParam
    {
        public ActionParam(string act, Vector2 pos)
        {
            targetAct = act;
            targetPos = pos;
        }

        public string targetAct { get; set; }
        public Vector2 targetPos { get; set; }
    }

    /// <summary>
    /// The texture property that jointWater_ scrolls, passed to it in setup.
    /// </summary>
    private const string UV_TEXTURE_NAME = "_MainTex";
    private const string coreAnimHead = "c_";

    public const float walkRange_g = 2;
    public const float shakeRate_g = 0.68f;

    /// <summary>
    /// Snap tolerance for rotateFromVelocity_trans. The Euler delta's squared length is compared
    /// with 1² + 1² + 1² = 3, so a turn snaps to its target once about one degree per axis remains.
    /// </summary>
    static Vector3 rotateFixThreshold_g = new Vector3(1.0f, 1.0f, 1.0f);

    // パラメータ

    int smallRange = 5;
    /// <summary>
    /// These ranges are grid cells passed to searchByGrid. Phase one tests smallRange + 3 = 8 cells
    /// for Near and middleRange, 17 cells, for Far. onSearchEnemy2nd uses smallRange, middleRange
    /// and longRange around the boss itself.
    /// </summary>
    int middleRange = 17;
    /// <summary>
    /// Sets the phase-two sniping reach as CellSize * 14 in onActionSequence2nd.
    /// </summary>
    int snipeRange = 14;
    int longRange = 21;
    /// <summary>
    /// A Far classification only passes when a draw from 0 up to this value comes out below 1, so
    /// it acts as a one-in-N gate.
    /// </summary>
    int randomFarAttackValue = 10;

    //ruin用
    int switchPressCount_ = 5;
    /// <summary>
    /// Camera distance for the intro. The close-up on the core uses zoom - 100, which is 600.
    /// </summary>
    float zoom = 700;
    /// <summary>
    /// Seconds the intro holds on the whole body before the camera moves to the core.
    /// </summary>
    float armorWait = 2.0f;
    /// <summary>
    /// Seconds the intro holds on the core. The value is also passed to setCameraFocus as coreWait
    /// * 60, which is 120.
    /// </summary>
    int coreWait = 2;
    //boss7 用

    Vector2 leftPos = new Vector2( 5.0f, 5.0f) ;//灯台配置
    /// <summary>
    /// Both corner positions are replaced in setup: leftPos becomes (5,5) and rightPos (43,43).
    /// onAttack5_raise alternates the rolling destination between them.
    /// </summary>
    Vector2 rightPos = new Vector2(35.0f,35.0f);

    // 変数

    BossBehavior_01_0007_shield shield_;
    SoundPlayer soundPlayer_;
    /// <summary>
    /// World-space sniping reach. Phase one starts it at CellSize * (bullet_range + 10) and widens
    /// it in steps while a long-range attacker stays outside it. Phase two sets it to CellSize *
    /// snipeRange.
    /// </summary>
    float snipeOutRange_;
    /// <summary>
    /// The pause after each water-gun shot, read from the attack3 entry of the action-wait table.
    /// </summary>
    float snipeWait;
    /// <summary>
    /// Damage budget during the ruin charge. damageReaction subtracts each hit while isCharge_ is
    /// set, and onChangeRuins diverts to onBreakRuin once the value is at or below zero.
    /// </summary>
    int chargeArmor_;
    /// <summary>
    /// True while the ruin charge is running. While it is set, updateSyncObj hides target points 0
    /// and 2 on every call.
    /// </summary>
    bool isCharge_;
    PoliticMap map_;

    /// <summary>
    /// Damage carried by the ground-tap effects. setup builds it from an effect's parameters with
    /// range 3, attack 1 and the Defense side as the attacker.
    /// </summary>
    DamageParameter footDamage_;
    /// <summary>
    /// Grid targets cycled by setNextGoal and getNearGoal. goalIndex holds the entry that the next
    /// setNextGoal call will use.
    /// </summary>
    List<Vector2> goalList;
    int goalIndex;
    List<ActionParam> actionList;
    int actionIndex;
    int coreShadowIndex;
    /// <summary>
    /// Shadow scales saved by onChangeRuins, indexed like bossBase_.ShadowList. onBreakRuin or the
    /// normal end of onChangeRuins writes them back.
    /// </summary>
    float[] ruinShadowScale_;

    /// <summary>
    /// 敵ソートタイプ
    /// </summary>
    enum SearchType
    {
        None,
        Near,
        Middle,
        Far,
    };

    // 処理変数
    SearchType searchType;
    /// <summary>
    /// Length of the search window in seconds, drawn once in setup. onSearchEnemy compares
    /// elapsedFrame_ with this value divided by Time.fixedDeltaTime, so 2 s at 0.02 s per step
    /// gives a 100-frame window.
    /// </summary>
    float waitSearchTime_;
    /// <summary>
    /// Checked by onWaitForDirection, onAttack1 and onAttack2 to cut a step short. The attacks
    /// clear it after their main motion whether or not it was set.
    /// </summary>
    bool isActCancel_;
    /// <summary>
    /// Raised when HP falls below change_hp_l during phase one. While it is raised, getAIMode
    /// reports mode 1 even before switchMode has run; switchMode clears it when the switch actually
    /// starts.
    /// </summary>
    bool isNeedModeChange_;
    /// <summary>
    /// The world point the water gun aims at. onAttack3 or onAttack6 chooses it, and onAttack3Event
    /// uses it.
    /// </summary>
    Vector3 shootTarget_;

    Transform headNode_;
    Transform tailNode_;
    Transform bodyNode_;
    Transform ballNode_;
    /// <summary>
    /// Target nodes found by name in setup: tailParts_ is the node named light and ballParts_ is
    /// the one named root_ball. The down sequences expose the tail as the weak point; the ball is
    /// re-armed as the weak point afterwards, and breaking it triggers breakWeakPoint.
    /// </summary>
    PoliticMonsterTargetNode tailParts_;
    PoliticMonsterTargetNode ballParts_;
    /// <summary>
    /// The action wait of the attack3 motion. It is reused as the turn time for onLookAtNoAnim and,
    /// multiplied by three, as the time to face forward.
    /// </summary>
    float attack3Wait_;

    /// <summary>
    /// A bit mask, not a frame count. updateSyncObj fires a ground tap when (elapsedFrame_ &amp;
    /// span) == 0, so 63 fires once every 64 frames and 7, used while reeling, once every 8 frames.
    /// </summary>
    int footEffectSpan_;
    string footEffectId_;
    /// <summary>
    /// Speeds read from the animation table for the roll motions. MoveAndRoll divides distance by
    /// rollSpeed_, whereas RollingMove takes its duration from down_roll_sec and ignores these
    /// speeds.
    /// </summary>
    float rollSpeed_;
    float rollBackSpeed_;

    /// <summary>
    /// Counter-mode flag. A core hit in phase one or a long-range attacker seen in onActionSequence
    /// sets it. While it is set, onAttack1, onAttack1_simple and onAttack2 return early, and the
    /// sequence may start a counter volley.
    /// </summary>
    bool isCoreDamage_;

    /// <summary>
    /// The action loop that onIdle runs: onActionSequence, until onSwitchMode2 swaps in
    /// onActionSequence2nd.
    /// </summary>
    BossAction ActionSeq_;

    /// <summary>
    /// Links the shield behavior. The coroutines use shield_ directly, so it has to be linked
    /// before they run.
    /// </summary>
    public void setShield(BossBehavior_01_0007_shield s)
    {
        shield_ = s;
    }

    /// <summary>
    /// Reports the mode to act in. It returns 1 once HP is below change_hp_l or a mode change is
    /// pending, and otherwise returns aiMode_ as it stands.
    /// </summary>
    public int getAIMode() 
    {
        //普通に死んでいたら
        if (bossBase_.HpL < getSwitchDamageL())
        {
            // Reading the mode has a side effect here: once HP is under the threshold, it turns
            // off the slave's part-broken counting.
            bossBase_.slave_[0].isEnablePartsBrokenCount_ = false;
            return 1;
        }

        if (isNeedModeChange_)
            return 1;
        else
            return aiMode_;        
    }
    /// <summary>
    /// 0 in the first form and 1 after onSwitchMode2 or switchMode. It selects onDamage1 or
    /// onDamage2 and gates the phase-one checks in onIdle and damageReaction.
    /// </summary>
    int aiMode_;
    /// <summary>
    /// Counts completed phase-two cycles. When it reaches ruin_switch_count, that cycle ends with a
    /// wave, a press and the ruin, and the count is reset to 0.
    /// </summary>
    int pressCount_;

    /// <summary>
    /// Tuning loaded in setup. The getters below read it, so they depend on setup having run.
    /// </summary>
    public Boss07CordinateParam cordinateParam;
    PoliticUtil.AnimatorStruct waterGun_;//boss1_007_ef05
    PoliticUtil.AnimatorStruct bigWave_;
    PoliticEffectBody chargeEfx_;
    PoliticUtil.AnimatorStruct shieldConnect_L_;
    PoliticUtil.AnimatorStruct shieldConnect_R_;
    PoliticUtil.AnimatorStruct tailLight_;
    PoliticUtil.UVScrollStruct jointWater_;
    /// <summary>
    /// The elapsedFrame_ value at which the last ground tap fired. It keeps onFootGraundEffect from
    /// firing twice for the same frame value.
    /// </summary>
    int effectedFrame_;
    /// <summary>
    /// The start grid position from the boss table. It is the basis for lookDirList_g and the
    /// return point of onAttack5_wave.
    /// </summary>
    Vector2 firstPos_;

    /// <summary>
    /// These are static, so every instance shares them. lookDir_ indexes lookDirList_g,
    /// lookRollDir_ is the row onDamage1 rolls toward, isRolling_ marks a turn that has not
    /// finished, and isNeedCentering_ asks the next down roll to go straight ahead.
    /// </summary>
    static int lookDir_;
    static int lookRollDir_;
    static bool isRolling_;
    static bool isNeedCentering_;

    /// <summary>
    /// Set by the enemy searches. Null means no valid enemy was found, and the returned position is
    /// then only a point in front of the boss.
    /// </summary>
    PoliticMonster targetMonster_;

    /// <summary>
    /// Roll endpoints saved by onBreak_CounterRolling, so that onBreak_CounterRollingBack can
    /// travel the same path in reverse.
    /// </summary>
    Vector3 breakPos_;
    Vector3 rollTarget_;
    /// <summary>
    /// The reactivation effect started near the end of onDamage1. onDamageRollEnd stops it.
    /// </summary>
    PoliticEffectBody rev_;
    /// <summary>
    /// Incremented by each raise or wave roll. In onAttack5_raise, its parity picks leftPos when
    /// odd and rightPos when even.
    /// </summary>
    int shiftCnt_;
    Vector3 startPos_;
    Vector3 nextPos_;
    Vector2 nowTarget_;
    /// <summary>
    /// Set to 1 when the check after a search decides the enemy is behind. It suppresses the
    /// turn-or-attack choice for that cycle and is cleared afterwards.
    /// </summary>
    int isBackAtk_;
    /// <summary>
    /// Set to 1 when onSearchEnemy already turned during this cycle, so onActionSequence does not
    /// turn or attack again.
    /// </summary>
    int looked_;

    #region getter
   
    public bool IsCharge()
    {
        return isCharge_;
    }

    SearchType searchType_
    {
        get { return searchType; }
        set { searchType = value; }
    }


    /// <summary>
    /// はじめの姿から攻撃するまでの待ち時間
    /// </summary>
    public float getActionWait()
    {
        // Base wait plus a random offset within ±after_action_wait_rand_. With 2.0 and 0.5, the
        // result lies between 1.5 and 2.5 seconds. The draw comes from bossBase_.brain_.Random,
        // the same generator the search coroutines draw from.
        return cordinateParam.after_action_wait_ + bossBase_.brain_.Random.Range(-cordinateParam.after_action_wait_rand_, cordinateParam.after_action_wait_rand_);
    }

    public float getIdlingWait()
    {
        // The same base-plus-jitter scheme using idling_wait_. Phase two converts the result to
        // frames for its sniping window.
        return cordinateParam.idling_wait_ + bossBase_.brain_.Random.Range(-cordinateParam.idling_wait_rand_, cordinateParam.idling_wait_rand_);
    }
    public float getChargeTime()
    {
        // Ruin charge duration with its own jitter. onChangeRuins waits this long before the wave
        // unless the armor breaks first.
        return cordinateParam.charge_time_ + bossBase_.brain_.Random.Range(-cordinateParam.charge_time_rand_, cordinateParam.charge_time_rand_);
    }
    public float getDownTime()
    {
        return cordinateParam.down_time_;
    }
    public float getShortDownTime()
    {
        // How long the tail stays exposed as the weak point in the down sequences. By argument
        // position, this comes from the essencial_down_time table label.
        return cordinateParam.down_time_short_;
    }
    /// <summary>
    /// はじめの姿へ戻るをHPとかで判定
    /// </summary>
    public long getSwitchDamageL()
    {
        // HP threshold below which phase one hands over to phase two. By position, it comes from
        // the cancel_hp label.
        return cordinateParam.change_hp_l;
    }
    public int getRuinBreakDamage() {
        // Starting armor for the ruin charge. By position, it comes from the cancel_damage label.
        return cordinateParam.ruin_break_damage;
    }
    /// <summary>
    /// 転がるアクションの時間
    /// </summary>
    /// <returns></returns>
    public float getRollTime()
    {
        // Fixed duration of a down roll in seconds, taken by position from the down_speed label.
        // RollingMove uses this value whatever the distance.
        return cordinateParam.down_roll_sec;
    }
    public float getWallDamageRate()
    {
        return cordinateParam.wall_damage;
    }

    /// <summary>
    /// 狙い撃ち束撃ち撃
    /// </summary>
    /// <returns></returns>
    public int getSnipeCount() 
    {
        // Shots per sniping volley, from the watergun_count label.
        return cordinateParam.bullet_num;
    }
    public float getSnipePow() 
    {
        // Multiplier applied to the water gun's knockback in onAttack3Event, from the
        // watergun_knockback label.
        return cordinateParam.bullet_pow;
    }
    public float getSnipeRange() 
    {
        // Sniping reach in cells, before phase one adds its 10-cell margin; from the
        // watergun_range label.
        return cordinateParam.bullet_range;
    }



    public float getSnipeFreq() 
    {
        // Percent chance that a counter volley starts, compared with a draw from 0 to 100; from
        // the watergun_rate label.
        return cordinateParam.shoot_ratio;
    }
    public int getHummerCount() 
    {
        // Upper bound of the number of press rounds per phase-two cycle, from the guillotine_count
        // label.
        return cordinateParam.hummer_count;
    }
    public int getRuinSwitchCount() 
    {
        // Number of phase-two cycles between ruins, from the atk_set_count label.
        return cordinateParam.ruin_switch_count;
    }

    public int getTurnRate() 
    {
        // Percent chance of turning toward the other look row in phase one, compared with a draw
        // from 0 to 100.
        return cordinateParam.turn_rate;
    }
#endregion


    public bool isSwitchHP()
    {
        // True once HP is strictly below the threshold; HP equal to the threshold does not count.
        return bossBase_.HpL < getSwitchDamageL();
    }


    /// <summary>
    /// Has to run before the coroutines. It reads the start position and the boss_param_07 tuning,
    /// finds target nodes and bones by name, registers the force actions with their priorities,
    /// resets the AI flags, effects and shadows, and sets the ball's HP.
    /// </summary>
    public override void setup()
    {
        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

        BossTableAccessor accessor = Singleton<BossTableAccessor>.Instance;
        ParameterTable.Array ind = accessor.getStart_position( bossBase_.bossName_);
        // Table values come back boxed as double, so each is unboxed as double and then narrowed
        // to float.
        firstPos_ = new Vector2((float)(double)ind[0], (float)(double)ind[1]);
        // Rebuilds the static facing table from the start position. With a start of (40,20), row 0
        // becomes (40,50) and row 1 becomes (8,20).
        lookDirList_g = new int[,] { { (int)firstPos_.x, (int)firstPos_.y + 30 }, { (int)firstPos_.x - 32, (int)firstPos_.y } };
        leftPos = firstPos_;
        // Set overwrites the copied start position, so leftPos ends up (5,5) and rightPos (43,43).
        leftPos.Set(5.0f, 5.0f);

        rightPos = firstPos_;
        rightPos.Set(43.0f, 43.0f);
        // Registers onAppearanceEvent on the appearance motion at 0.627.
        List<AnimationEventParam> animEvent = new List<AnimationEventParam>()
        {
            new AnimationEventParam("appearance", 0.627f, onAppearanceEvent),
        };
        bossBase_.animationEvent = animEvent;

        attack3Wait_ = bossBase_.AnimationTable.getAction_wait("attack3");
        rollSpeed_ = bossBase_.AnimationTable.getSpeed("down_roll");
        rollBackSpeed_ = bossBase_.AnimationTable.getSpeed("down_rollback");
        setMotionEvents(animEvent);

        // The arguments below map to Boss07CordinateParam by position, not by label.
        // down_time_rand fills down_time_rand_, essencial_down_time fills down_time_short_,
        // cancel_hp fills change_hp_l, down_speed fills down_roll_sec, and cancel_damage fills
        // ruin_break_damage. The four watergun labels fill bullet_num, bullet_pow, bullet_range
        // and shoot_ratio, guillotine_count fills hummer_count, and atk_set_count fills
        // ruin_switch_count.
        Boss_param_TableAccessor tableAccesser07 = new Boss_param_TableAccessor("boss_param_07");
        cordinateParam = new Boss07CordinateParam
            (

                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "after_action_wait"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "after_action_wait_rand"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "idling_wait"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "idling_wait_rand"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "charge_time"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "charge_time_rand"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "down_time"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "down_time_rand"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "essencial_down_time"),
                (long)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "cancel_hp"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "down_speed"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "wall_damage"),
                (int)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "cancel_damage"),
                (int)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "watergun_count"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "watergun_knockback"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "watergun_range"),
                tableAccesser07.getFloatParamByLabel(bossBase_.bossName_, "watergun_rate"),
                (int)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "guillotine_count"),
                (int)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "atk_set_count"),
                (int)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "turn_rate")
            );

        // Starts the pre-battle wait coroutine, which idles until the battle begins.
        bossBase_.ActivityController.play("onInitialWait", () => { });
        createBossNode();
        PoliticMonsterTargetNode pmtn;
        // Every monster target node is made hittable from both ranges, and the root_ball and light
        // nodes are remembered. ballParts_ has to be found here because the end of setup writes
        // its HP and break action.
        foreach (PoliticTargetPoint populationItem in bossBase_.TargetManager.TargetPoints)
        {
            pmtn = populationItem as PoliticMonsterTargetNode;
            if (pmtn != null)
            {
                pmtn.Range = PoliticRange.Both;
                if (pmtn.nodeName_ == "root_ball")
                {
                    ballParts_ = pmtn;
                }
                if (pmtn.nodeName_ == "light")
                {
                    tailParts_ = pmtn;
                }
            }
        }

        {
            // Bones used for aiming and effects: head is the water-gun origin, light carries the
            // tail glow, root_pilot is the body that turns without animation, and root_ball is
            // where ground taps and the charge effect spawn.
            Transform[] all = bossBase_.BodyModel.GetComponentsInChildren<Transform>();
            foreach (Transform t in all)
            {
                if (t.name == "head")
                {
                    headNode_ = t;
                }
                else if (t.name == "light")
                {
                    tailNode_ = t;
                }
                else if (t.name == "root_pilot")
                {
                    bodyNode_ = t;
                }
                else if (t.name == "root_ball")
                {
                    ballNode_ = t;
                }
            }

            createAttackEffect();

            searchType_ = SearchType.None;
            // The search window length is drawn once here, and every onSearchEnemy call reuses it.
            waitSearchTime_ = getIdlingWait();

            shakeRate_ = shakeRate_g;

            bossBase_.transform.localEulerAngles = new Vector3(0, 270, 0);


            footDamage_ = DamageParameter.createFromEffect("effect01_0010");
            footDamage_.event_.attackerSide_ = Side.Type.Defense;
            footDamage_.base_.range_ = 3;
            footDamage_.attack_.attack_ = 1;


            // Clears the AI flags and the base stun state before the first action and keeps the
            // weak point display in front.
            isActCancel_ = false;
            isNeedModeChange_ = false;
            bossBase_.isStunDamage_ = false;
            bossBase_.isStunState = false;
            bossBase_.isShowWeakForefront_ = true;
            bossBase_.isHaveParentParts_ = true;
            bossBase_.DamageParameter.base_.range_ = 3;
            bossBase_.Range = PoliticRange.Both;

            // Force actions with priority tiers. Damage, death, breaking, rebuilding, the mode
            // switch, onChangeRuin and onEnd get PRIORITY_MAX. Attacks, counter steps,
            // watch-centre and the ruin pair get MAX-1. Walking, the action loops, the search and
            // the direction wait get MAX-2. Idle and look-at-body get MAX-3.
            List<ForceMotionParam> ForceActionList = new List<ForceMotionParam>()
            {
                new ForceMotionParam( "onWalk", null, ForceMotionParam.PRIORITY_MAX -2),

                new ForceMotionParam( "onBroken",                   null, ForceMotionParam.PRIORITY_MAX),
                new ForceMotionParam( "onRebuild",                  null, ForceMotionParam.PRIORITY_MAX),
                
                new ForceMotionParam( "onAttack1",                  null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack1_simple",           null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack2",                  null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack2_simple",           null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack3",                  null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack4",                  null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack6",                  null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack5_reraise",          null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack5_raise",            null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack5_press",            null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onAttack5_wave",             null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onCounterSync", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onCounterWait", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam( "onCounterReturn", null, ForceMotionParam.PRIORITY_MAX - 1),

                new ForceMotionParam( "onSwitchMode2",              null, ForceMotionParam.PRIORITY_MAX),
                
                new ForceMotionParam( "onChangeRuin",               null, ForceMotionParam.PRIORITY_MAX),

                
                new ForceMotionParam( "onDamage1",                  null, ForceMotionParam.PRIORITY_MAX),
                new ForceMotionParam( "onDamage2",                  null, ForceMotionParam.PRIORITY_MAX),
                new ForceMotionParam( "onDamageSudden",             null, ForceMotionParam.PRIORITY_MAX),
                new ForceMotionParam( "onDamageRollEnd",            null, ForceMotionParam.PRIORITY_MAX),		
 	
                new ForceMotionParam( "onDead",                     null, ForceMotionParam.PRIORITY_MAX),

                new ForceMotionParam( "onIdle",                     null, ForceMotionParam.PRIORITY_MAX-3),

                new ForceMotionParam( "onLookAtBody",               null, ForceMotionParam.PRIORITY_MAX-3),
                new ForceMotionParam( "onAttackSequence",           null, ForceMotionParam.PRIORITY_MAX-2),
                new ForceMotionParam( "onSearchEnemy",              null, ForceMotionParam.PRIORITY_MAX-2),
                new ForceMotionParam( "onActionSequence",           null, ForceMotionParam.PRIORITY_MAX-2),
                new ForceMotionParam( "onActionSequence2nd",        null, ForceMotionParam.PRIORITY_MAX-2),
                new ForceMotionParam( "onWaitForDirection",         null, ForceMotionParam.PRIORITY_MAX-2),
                new ForceMotionParam( "onWatchCenter",         null, ForceMotionParam.PRIORITY_MAX-1),
                new ForceMotionParam( "onChangeRuins",         null, ForceMotionParam.PRIORITY_MAX-1),
                new ForceMotionParam( "onRuinsReset",         null, ForceMotionParam.PRIORITY_MAX-1),


                new ForceMotionParam( "onEnd",                      null, ForceMotionParam.PRIORITY_MAX),	
            };

            createForceAction(ForceActionList);
            isNeedSlaveSync_ = false;

            // Both look indices start at 1, so the first facing target is row 1, (start.x - 32,
            // start.y).
            lookDir_ = lookRollDir_ = 1;
            isRolling_ = false;
            isNeedCentering_ = false;
            targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
            bossBase_.TargetPosition = targetPosition_;
            isCoreDamage_ = false;
            
            Transform[] bosss = bossBase_.BodyModel.GetComponentsInChildren<Transform>();
            waterGun_.node_ = null;
            // The wave effect is placed at the fixed grid cell (35,22) and turned -90 degrees
            // about Y.
            bigWave_.offsetPos_ = bossBase_.getGrid2WorldPosition(new Vector2(35,22));
            bigWave_.rotate_ = Quaternion.Euler(0, -90, 0);
            
            // The connector effects follow the arm water bones. onIdle replays them each time it
            // runs.
            shieldConnect_L_.node_ = PoliticUtil.findNode(bosss, "L_arm_water3");
            shieldConnect_L_.rotate_ = bossBase_.Rotation;
            shieldConnect_R_.node_ = PoliticUtil.findNode(bosss, "R_arm_water3");
            shieldConnect_R_.rotate_ = bossBase_.Rotation;
            shieldConnect_L_.play();
            shieldConnect_R_.play();
            // The phase-one loop, used until onSwitchMode2 swaps it.
            ActionSeq_ = onActionSequence;
            pressCount_ = 0;

            aiMode_ = 0;

            bossBase_.isWaitDeadAct_ = true;
            stopWeakPoint();
            snipeWait = bossBase_.AnimationTable.getAction_wait("attack3");   //1.6

            
            // Shadows move from the whole model to three nodes: the ball and the pilot get the
            // model's shadow scale and tail2 gets 75% of it. The model's own shadow is then
            // switched off by scale 0 and id -1.
            List<string> nodeNames = new List<string>();
            nodeNames.Add("root_ball");
            nodeNames.Add("root_pilot");
            nodeNames.Add("tail2");
            float[] ranges = new float[nodeNames.Count];
            ranges[0] = bossBase_.Model.ShadowScale;
            ranges[1] = bossBase_.Model.ShadowScale;
            ranges[2] = bossBase_.Model.ShadowScale * 0.75f;
            bossBase_.createNodesShadow(nodeNames.ToArray(),ranges);
            bossBase_.Model.ShadowScale = 0.0f;
            bossBase_.Model.ShadowId = -1;
            // Normal ground-tap cadence: mask 63, which gives one tap every 64 frames.
            footEffectSpan_ = 63;
            footEffectId_ = "eff_bo01_0045";
            // Initial armor. onChangeRuins replaces it with ruin_break_damage at each charge.
            chargeArmor_ = 10000;

            // Sets up the UV scroll on the mesh named water, passing the first optional
            // action-wait value of the idle motion.
            jointWater_.setup(bossBase_.BodyModel, "water", UV_TEXTURE_NAME, (float)(double)bossBase_.AnimationTable.getAction_wait_opt("idle")[0]);

            // Ball HP comes from the ball_hp label, and the ball starts at full HP. Breaking the
            // ball calls breakWeakPoint, which starts the damage coroutine.
            ballParts_.MaxHpL = (long)tableAccesser07.getDoubleParamByLabel(bossBase_.bossName_, "ball_hp");
            ballParts_.HpL = ballParts_.MaxHpL;
            ballParts_.setNodeChainParam();
            ballParts_.setBreakAction(breakWeakPoint);
        }
    }

    /// <summary>
    /// Runs the base cleanup, then frees the five animators loaded in the constructor.
    /// </summary>
    public override void clearBoss()
    {
        base.clearBoss();
        waterGun_.free();
        bigWave_.free();
        shieldConnect_L_.free();
        shieldConnect_R_.free();
        tailLight_.free();
    }

    /// <summary>
    /// Receives extra force parameters. Index 10, when present, carries the look direction.
    /// </summary>
    public override void forceActionExt(int[] param)
    {
        if (param.Length > 10)
            lookDir_ = param[10];
    }

    /// <summary>
    /// Called when host status is assigned. A host restores the target ranges saved in oriRange and
    /// makes onIdle the idle action. Idle looping is switched on only for the host.
    /// </summary>
    public override void setHostBehavior()
    {
        if (bossBase_.getHost())
        {
            PoliticTargetPoint[] targets = bossBase_.TargetManager.TargetPoints;
            if (targets != null)
            {
                for (int i = 0; i < targets.Length; i++)
                {
                    targets[i].Range = oriRange[i];
                }
            }

            bossBase_.recalcPoliticRange();
            bossBase_.ActivityController.setIdleAction("onIdle");
        }

        bossBase_.ActivityController.setIdleLoop(bossBase_.getHost());
    }


    public override void updateSyncObj()
    {
        base.updateSyncObj();
        if (!bossBase_.getHost())
        {
            // A client marks the slave as synced once, when a sync request is pending and the core
            // is not down. A dead boss is left unsynced, but the request is still consumed.
            if (!isBroken_ && isNeedSlaveSync_)
            {
                if (!bossBase_.IsDead)
                    bossBase_.IsSyncSlave_ = true;

                isNeedSlaveSync_ = false;
            }

        }
        // Mask test with footEffectSpan_: with 63, frames 0, 64 and 128 pass.
        if ((elapsedFrame_ & footEffectSpan_) == 0)
        {
            onFootGraundEffect();
        }

        // Keeps the tail glow effect positioned on the tail bone.
        tailLight_.model_.transform.position = tailNode_.position;


        // While the ruin charge runs, the body and tail target points (indices 0 and 2) are
        // deactivated and moved far off the map. This happens on every call rather than once, so
        // they stay hidden for the whole charge.
        if (isCharge_)
        {
            PoliticTargetPoint body = bossBase_.TargetManager.TargetPoints[0];
            body.IsActive = false;
            body.WorldPosition = new Vector3(-100000, -100000, -100000);

            PoliticTargetPoint tail = bossBase_.TargetManager.TargetPoints[2];
            tail.IsActive = false;
            tail.WorldPosition = new Vector3(-100000, -100000, -100000);
        }

        jointWater_.update();

        // A host waiting to go idle starts onIdle once the slave reports synced and the core is
        // not down.
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            if (!isBroken_ && bossBase_.IsSyncSlave_)
            {
                bossBase_.ActivityController.play("onIdle", () => { });
                bossBase_.isWaitHostIdle_ = false;
            }
        }
    }

    /// <summary>
    /// Routes hits by mode. In phase one only the host reacts: it flags a pending mode change when
    /// HP is under the threshold, or enters counter mode on a core hit. In phase two, hits drain
    /// the ruin armor while charging, and a dead current weak point marks the core broken.
    /// </summary>
    public override void damageReaction(int damage, bool isCoreAttack)
    {
        if (aiMode_ == 0)
        {
            if (bossBase_.getHost())
            {
                //1段階目ここに到達する場合は、強制ダウン攻撃を受けているので、何もしない
                if (bossBase_.HpL < getSwitchDamageL())
                {

                    isNeedModeChange_ = true;
                }
                //コアへのダメージであれば研究モードに入る
                else if (isCoreAttack)
                    isCoreDamage_ = true;

                // Clears the hit node id after each host-side hit in phase one.
                bossBase_.effectHitNodeId = -1;
            }
        }
        else
        {
            if (isCharge_)
            {
                // Damage can push the armor below zero. onChangeRuins tests for a value at or
                // below zero.
                chargeArmor_ -= damage;
            }

            // ここでブレイクしたかの判定をしています。
            if (nowWeak != null && nowWeak.IsDead)
            {
                isBroken_ = true;
            }
        }
    }
    /// <summary>
    /// はじめの姿
    /// </summary>
    public void switchMode()
    {
        //とくしゅしょり
        if (bossBase_.HpL < getSwitchDamageL())
        {
            // Does not interrupt a running damage command. While the command name contains
            // onDamage, the switch is skipped, and a later onIdle in phase one calls switchMode
            // again.
            if (bossBase_.ActivityController.Command.IndexOf("onDamage") < 0)
            {
                bossBase_.ActivityController.play("onSwitchMode2", () => { });
                aiMode_ = 1;
                isNeedModeChange_ = false;
            }
        }
    }

    /// <summary>
    /// Entry point for the first encounter. It starts the quest BGM, prepares the shield's first
    /// contact, sets both bodies to init_wait, and then steps onFirstAppearance.
    /// </summary>
    public override IEnumerator onFirstContact()
    {
        PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
        String bgmName = setting.BgmName;
        soundPlayer_.bgmPlayWithPointLoop(bgmName, 0, -1, true, () => { });


        isFirstTime_ = true;
        BossBehavior_01_0007_shield body = shield_;
        body.setupFirstContact();

        string initAnim = "init_wait";
        bossBase_.AnimationController.play(initAnim, bossBase_.TimeScale);
        bossBase_.slave_[0].AnimationController.play(initAnim, bossBase_.TimeScale);

        // The nested coroutine is driven by hand, so each of its steps costs one frame here,
        // whatever it yields.
        IEnumerator e = onFirstAppearance();
        while (e.MoveNext())
        {
            yield return null;
        }

    }

    /// <summary>
    /// Intro cutscene in timed stages. It hides the shadows, holds on the body for armorWait
    /// seconds, moves the camera to the core for coreWait seconds, then plays the appearance. The
    /// appearance has sound cues on its optional action waits and a seq timeline: name card at 5.0
    /// s, shake at 7.8 s and white fade at 8.1 s. It ends by returning to idle.
    /// </summary>
    public IEnumerator onFirstAppearance()
    {
        MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
        Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_07");

        Fader fader = ServiceLocator<Fader>.Instance;

        string bynameId = paramTbl.getName(bossBase_.bossName_);

        string name = msgTable_.getMessage(bynameId);

        BossNameEffecter nameObj = new BossBehaviorBase.BossNameEffecter(name, "0.5,0.2,0.80,1");
        Transform rootNode_ = bossBase_.findNode("root_pilot");




        // YACCのために、影非表示
        float[] shadowScale = new float[bossBase_.ShadowList.Length];
        // Scales are saved by list index, so the appearance's second optional action wait can put
        // them back.
        foreach(LannoriaModel sh in bossBase_.ShadowList){
        	shadowScale[Array.IndexOf(bossBase_.ShadowList, sh)] = sh.ShadowScale;
        	sh.ShadowScale = 0.0f;
        	sh.ShadowId = -1;
        }

        
        setCameraFocus(bossBase_.Position, zoom, false);

        elapsedFrame_ = 0;
        // elapsedFrame_ is reset before each stage, so each wait counts from the start of that
        // stage.
        while (FixedFrameToSec(elapsedFrame_) < armorWait)
        {
            yield return null;
        }

        elapsedFrame_ = 0;
        Vector3 pos = rootNode_.transform.position;
        float fcsX = pos.x;
        // coreWait * 60 is passed to setCameraFocus; with coreWait at 2, that is 120.
        setCameraFocus(rootNode_.position, zoom - 100, (coreWait * 60), true);

        while (FixedFrameToSec(elapsedFrame_) < coreWait)
        {
            yield return null;
        }

        elapsedFrame_ = 0;

        bossBase_.AnimationController.play("appearance", bossBase_.TimeScale);
        bossBase_.slave_[0].AnimationController.play("appearance", bossBase_.TimeScale);
        soundPlayer_.sePlay("nt_bat_092");

        // seq steps through 0, 3, 5, 10, 20 and 30. Each cue is guarded by the previous value, so
        // it fires once even though the loop runs every frame.
        int seq = 0;
        int nextIndex = 0;
        float animTime = bossBase_.AnimationController.getAnimLength("appearance");




        while (FixedFrameToSec(elapsedFrame_) < animTime)
        {
            // While seq is 0, the camera follows the core's height and depth but keeps the x saved
            // before the appearance started.
            if (FixedFrameToSec(elapsedFrame_) > 0 && seq == 0)
            {
                setCameraFocus(new Vector3(fcsX, rootNode_.transform.position.y, rootNode_.transform.position.z), zoom - 100, false);
            }
            // nextIndex walks the motion's optional action waits in order. Wait 0 plays a sound,
            // wait 1 plays another and restores the shadows with id 4, and wait 2 plays a third.
            if (bossBase_.AnimationController.isActionWaitOptDone_(nextIndex)) 
            {
                switch(nextIndex) {
                	case 0:
		            	soundPlayer_.sePlay("nt_bat_092");
            			break;
		            case 1:
            			soundPlayer_.sePlay("nt_bat_095");
            			// YACCのために、影非表示解除
            			foreach(LannoriaModel sh in bossBase_.ShadowList){
            				sh.ShadowScale = shadowScale[Array.IndexOf(bossBase_.ShadowList, sh)];
            				sh.ShadowId = 4;
            			}
            			shadowScale = null;
            			
            			break;
		            case 2:
            			soundPlayer_.sePlay("nt_bat_090");	            			
		            	break;
                }
                nextIndex++;
            }
            // After the slave's first optional wait, its wall is held off until its second
            // optional wait is also done, and then switched on.
            if (bossBase_.slave_[0].AnimationController.isActionWaitOptDone_(0)) 
            {
                if (bossBase_.slave_[0].AnimationController.isActionWaitOptDone_(1))
                    bossBase_.slave_[0].isWallEnable_ = true;
                else
                    bossBase_.slave_[0].isWallEnable_ = false;
            }
            if (FixedFrameToSec(elapsedFrame_) > 1.6f && seq == 0)
            {
                // At 1.6 s zoomCnt is set to 1. The stage from seq 3 to 5 at 3.3 s is a pure
                // delay.
                bossBase_.zoomCnt = 1;

                seq = 3;
            }
            if (FixedFrameToSec(elapsedFrame_) > 3.3f && seq == 3)
            {
                seq = 5;
            }
            if (FixedFrameToSec(elapsedFrame_) > 5.0f && seq == 5)
            {
                nameObj.play();
                seq = 10;
            }

            if (FixedFrameToSec(elapsedFrame_) > (7.8f) && seq == 10)
            {
                shakeCamera(30, 0.5f);
                soundPlayer_.sePlay("nt_bat_084");
                seq = 20;
            }
            if (FixedFrameToSec(elapsedFrame_) > (8.1f) && seq == 20)
            {
                fader.setColor(255, 255, 255);
                fader.play(1f, 1f, true);
                seq = 30;
            }


            yield return null;
        }

        // Waits for the fader to finish before switching both bodies to idle.
        while (fader.IsRunning)
            yield return null;

        elapsedFrame_ = 0;
        nameObj.destroyFont();
        bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
        bossBase_.slave_[0].AnimationController.play("idle", bossBase_.TimeScale);
        elapsedFrame_ = 0;

        while (FixedFrameToSec(elapsedFrame_) < 1.5f)
        {
            yield return null;
        }

        // Final fader call, after 1.5 s of idle.
        fader.play(0.0f, 0f, true);

    }

    /// <summary>
    /// Pre-battle wait. It idles until the clan gate reports that the battle has started, then
    /// plays the weak point's intro motion if a weak point is current, and stops forcing animation
    /// updates.
    /// </summary>
    public IEnumerator onInitialWait()
    {
        string animationName = "idle";

        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

        while (!PoliticBrains.ClanGate.isStartBattle())
            yield return null;

        if (nowWeak != null && nowWeak.CurrentWeak)
        {
            bossBase_.playWeakMotion("in_init");
        }
        bossBase_.AnimationController.ForceUpdate = false;

    }
    /// <summary>
    /// Skipped on the first encounter, because onFirstAppearance already played the appearance.
    /// Otherwise the slave plays its own appearance while this body waits for the motion.
    /// </summary>
    public IEnumerator onAppearance()
    {
        if (isFirstTime_)
            yield break;

        string animationName = "appearance";
        bossBase_.slave_[0].ActivityController.play("onAppearance", () => { });

        IEnumerator e = onMotionWait(animationName);
        while (e.MoveNext())
        {
            yield return null;
        }

        yield return null;
    }

    /// <summary>
    /// The ball's break action. It restores normal time scale and starts the damage coroutine.
    /// </summary>
    public override void breakWeakPoint(PoliticMonsterTargetNode target)
    {
        bossBase_.TimeScale = 1.0f;

        bossBase_.ActivityController.play("onDamage", () => { });
    }


    /// <summary>
    /// While neither the core nor the shield is broken, waits out the broken motion of the slave's
    /// current weak node, if that node has one.
    /// </summary>
    public override IEnumerator onBrokenWeakPoint()
    {

        if (!isBroken_)
        {
            PoliticMonsterTargetNode weak = bossBase_.slave_[0].BossBehavior.getNowWeakNode();
            BossBehavior_01_0007_shield slave = shield_;
            if ((!slave.IsBroken) && (weak != null) && (weak.brokenMotion_ != string.Empty))
            {
                e_ = onMotionWait(weak.brokenMotion_);
                while (e_.MoveNext())
                {
                    yield return null;
                }
            }
        }
    }

    /// <summary>
    /// 滅びの形態になった際に、ボディ部分を弱点に設定するために使います
    /// </summary>
    public override void setWeakPoint()
    {
        // Exposes the core node with full HP, cleared break state and no break action, then starts
        // the damage coroutine. It is skipped when the node is missing or the core is down.
        PoliticMonsterTargetNode body = findTargetNode(bossBase_.coreNode_);
        if (body != null && !isBroken_)
        {
            body.HpL = body.MaxHpL;
            body.breakClear();
            body.IsWeak = true;
            body.setBreakAction(null);
            body.setNodeChainParam();

            bossBase_.ActivityController.play("onDamage", () => { });
            bossBase_.TargetManager.showTargetSight(body.Id);
            nowWeak = body;
            nowWeak.CurrentWeak = true;
        }
    }

    /// <summary>
    /// ballを再び弱点に設定する
    /// </summary>
    /// <param name="pmtn"></param>
    public void resetWeakPoint(PoliticMonsterTargetNode pmtn)
    {
        // Replaces nowWeak with the given node, refills its HP and plays the in_init weak motion.
        // CurrentWeak is not set here, and the previous node's weak flags are left as they were.
        if (pmtn != null)
        {
            nowWeak = pmtn;
            nowWeak.IsWeak = true;
            nowWeak.HpL = nowWeak.MaxHpL;
            nowWeak.setNodeChainParam();
            bossBase_.playWeakMotion("in_init");
        }
    }
    /// <summary>
    /// Re-arms the ball only if it is not already weak.
    /// </summary>
    public void resetBallWeak()
    {
        if (ballParts_.IsWeak == false)
            resetWeakPoint(ballParts_);
    }

    /// <summary>
    /// Undoes the weak point fully: clears both flags, updates the node chain, plays the out motion
    /// and forgets nowWeak. It does nothing when no weak point is set.
    /// </summary>
    public void stopWeakPoint()
    {
        if (nowWeak != null)
        {
            nowWeak.IsWeak = false;
            nowWeak.CurrentWeak = false;
            nowWeak.setNodeChainParam();
            bossBase_.playWeakMotion("out");
            nowWeak = null;
        }
    }

    /// <summary>
    /// Weak point update driven by received ids. Only the first id is used, mapped to a node name
    /// through weakRaidIdList, and nothing happens while that list is empty.
    /// </summary>
    public override void setWeakPoint(byte[] nodeIds, bool isDefeatNow)
    {
        if (nodeIds != null && nodeIds.Length > 0)
        {
            if (weakRaidIdList == null || weakRaidIdList.Count <= 0)
                return;
            BeforeRaidIds = nodeIds;
            int id = nodeIds[0];
            PoliticMonsterTargetNode weakPointHeadToBreak = null;
            string nodeName = string.Empty;
            photonRaidId = id;// きめうち
            if (weakRaidIdList.TryGetValue(id, out nodeName))// ここでIDから名前の変換
                weakPointHeadToBreak = findTargetNode(nodeName);

            PoliticMonsterTargetNode weakPointHeapToBreak = null;
            // With a parent boss, the parent's current weak node and broken state decide whether
            // this boss takes the new weak point at all.
            if (bossBase_.parent_ != null)
            {
                weakPointHeapToBreak = bossBase_.parent_.BossBehavior.getNowWeakNode();
                if (bossBase_.parent_.BossBehavior.IsBroken)
                {//親部位を壊したら，子の部位は設定を受けない．最後にもう一回呼ばれるのでそれであげる
                    // Parent broken with no weak point: the parent is asked to pick its next one.
                    if (weakPointHeapToBreak == null)
                        bossBase_.parent_.BossBehavior.setNextWeakPoint();

                    else if (!bossBase_.getHost())
                    {
                        // 今次の弱点に出ているのを消す
                        PoliticMonsterTargetNode weak = bossBase_.BossBehavior.getNowWeakNode();
                        if (weak != null)
                        {
                            weak.IsWeak = false;
                            weak.CurrentWeak = false;
                            weak.setNodeChainParam();
                        }
                        bossBase_.playWeakMotion("out");
                        bossBase_.BossBehavior.setNowWeak(null);
                    }
                    return;
                }
            }
            // Normal path: both candidate nodes go to actWeakReaction.
            actWeakReaction(weakPointHeadToBreak, weakPointHeapToBreak, isDefeatNow);
        }
    }

    /// <summary>
    /// Moves the weak point to node. When the node changes or the boss is being defeated, the old
    /// weak point's break action plays once the battle has started, parent and child weak motions
    /// are swapped as needed, and setWeakPoint(node) applies the new one. When node is already
    /// current, the flags and chain are re-asserted.
    /// </summary>
    public override void actWeakReaction(PoliticMonsterTargetNode node, PoliticMonsterTargetNode parentNode, bool isDefeatNow)
    {

        if (isDefeatNow || (!isBroken_ && nowWeak != node))
        {
            bool actWeakDestroyAnim = false;
            if (PoliticBrains.ClanGate.isStartBattle() && nowWeak != null)
            {
                if (node != null)
                {
                    nowWeak.playBreakAction();

                    actWeakDestroyAnim = true;
                }

                // On defeat with no new node, the old weak point still breaks, unless the parent's
                // node is the current weak point.
                if (isDefeatNow && !actWeakDestroyAnim)
                {
                    if (parentNode == null || (parentNode != null && !parentNode.CurrentWeak))
                    {
                        nowWeak.playBreakAction();
                    }
                }
            }
            // 親部位のみ壊されなおした場合にも対応
            if (bossBase_.parent_ != null)
            {
                // Only the parent's part was rebuilt, so this boss's weak flags are dropped.
                if (node == null && parentNode != null)
                {
                    if (nowWeak != null)
                    {
                        nowWeak.CurrentWeak = false;
                        nowWeak.IsWeak = false;
                    }
                }
                else if (node != null)
                {
                    if (parentNode != null)
                    {
                        bossBase_.parent_.BossBehavior.setNowWeak(null);
                        bossBase_.parent_.playWeakMotion("out");
                        bossBase_.playWeakMotion("in");
                    }

                    if (nowWeak != null)
                    {
                        nowWeak.CurrentWeak = true;
                        nowWeak.IsWeak = true;
                    }
                }
            }
            setWeakPoint(node);
        }
        else if (nowWeak != null)
        {
            if ((bossBase_.parent_ != null) && (parentNode != null))
            {
                bossBase_.parent_.BossBehavior.setNowWeak(null);
                bossBase_.parent_.playWeakMotion("out");
                bossBase_.playWeakMotion("in");
            }
            nowWeak.CurrentWeak = true;
            nowWeak.IsWeak = true;
            nowWeak.setNodeChainParam();
        }
    }

    /// <summary>
    /// Starts the damage coroutine when the core is down, the ball is dead and idle switching is
    /// allowed. The phase-two loop polls this during its movement and press steps.
    /// </summary>
    public void checkAndSwitchDown()
    {
        if (isBroken_ && ballParts_.IsDead && bossBase_.isCanSwitchIdle_)
            bossBase_.ActivityController.play("onDamage", () => { });
    }

    /// <summary>
    /// Places a ground tap at the ball, at most once per elapsedFrame_ value. While the slave's
    /// wall is up and the slave is alive, it also places the damaging line between the two bodies
    /// in phase one and notifies the shield.
    /// </summary>
    private void onFootGraundEffect()// 床タップを発生させるエフェクト
    {
        if (effectedFrame_ == elapsedFrame_)
            return;
        effectedFrame_ = elapsedFrame_;
        Vector3 pos = ballNode_.position;
        pos.y = 0.0f;
        map_.EffectPlayer.setNextPlayClone();
        map_.EffectPlayer.play(footEffectId_, pos, Quaternion.identity, footDamage_);

        BossBase b = bossBase_.slave_[0];
        if (b.isWallEnable_ && !b.IsDead)
        {
            // dif runs from this boss's target point 1 to the slave's, and two hazards sit at 50%
            // and 25% along it. With points at (0,0,0) and (10,0,0), they land at (5,0,0) and
            // (2.5,0,0).
            Vector3 dif = b.TargetManager.TargetPoints[1].WorldPosition - bossBase_.TargetManager.TargetPoints[1].WorldPosition;
            if (aiMode_ == 0)
            {

                PoliticEffectBody efx1;
                efx1 = map_.EffectPlayer.play("eff_bo01_0058", bossBase_.TargetManager.TargetPoints[1].WorldPosition + dif * 0.5f, Quaternion.identity, footDamage_);
                // Each spawned hazard's attack is set to 1 on its own damage parameter.
                efx1.DamageParam.attack_.attack_ = 1;
                efx1 = map_.EffectPlayer.play("eff_bo01_0058", bossBase_.TargetManager.TargetPoints[1].WorldPosition + dif * 0.25f, Quaternion.identity, footDamage_);
                efx1.DamageParam.attack_.attack_ = 1;
            }
            shield_.onTubeGroundEvent();

        }
    }

    /// <summary>
    /// A single ground effect at the ball, without the per-frame guard or the wall line.
    /// </summary>
    private void onFootRollingEffect()// 床タップを発生させるエフェクト
    {
        Vector3 pos = ballNode_.position;
        pos.y = 0.0f;
        map_.EffectPlayer.play("eff_bo01_0045", pos, Quaternion.identity, footDamage_);
    }

    /// <summary>
    /// Fires one water-gun shot from the head toward shootTarget_. The beam model is rotated toward
    /// the target and stretched along z to the distance, and the attack3 knockback is raised for
    /// this shot only.
    /// </summary>
    public void onAttack3Event()
    {
        Vector3 dif = (shootTarget_ - headNode_.position);

        waterGun_.offsetPos_ = headNode_.position;

        waterGun_.rotate_ = Quaternion.LookRotation(dif);

        waterGun_.play();

        // The stretch is applied after play. A target 30 units away gives a z scale of 30.
        waterGun_.model_.transform.localScale = new Vector3(1.0f, 1.0f, dif.magnitude);
        DamageParameter dp = atkEffectList["attack3"].dp_;

        float kockRate = dp.attack_.nockbackForce_;

        // Temporary knockback: with a base of 0.5 and bullet_pow 2, the shot uses (0.5 + 1) * 2 =
        // 3. The original value is written back right after playAttackEffect.
        dp.attack_.nockbackForce_ = (kockRate + 1.0f) * getSnipePow();


        playAttackEffect("attack3", shootTarget_);
        dp.attack_.nockbackForce_ = kockRate;
    }

    public void onAppearanceEvent()
    {
    }

    public int getLookDir()
    {
        return lookDir_;
    }
    /// <summary>
    /// Direction suffix for the forward roll effect name. Look 0 gives down_rollc, look 1 gives
    /// down_rollb, and any other value falls back to c.
    /// </summary>
    public string getEffectDir()
    {
        switch (lookDir_)
        {
            case 0:
                return "c";
            case 1:
                return "b";
        }
        return "c";
    }
    /// <summary>
    /// Suffix for the roll-back effect, with the reverse pairing: 0 gives d, 1 gives a, and other
    /// values give d.
    /// </summary>
    public string getEffectBackDir()
    {
        switch (lookDir_)
        {
            case 0:
                return "d";
            case 1:
                return "a";
        }
        return "d";
    }

    /// <summary>
    /// Sends the action, then faces the current look row and idles for the search window.
    /// </summary>
    public IEnumerator onWaitForDirection()
    {
        sendForceAction("onWaitForDirection");
        return onWaitForDirection(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1], waitSearchTime_);
    }

    /// <summary>
    /// アイドル状態の処理(向ける 待機)
    /// </summary>
    /// <returns>IEnumerator</returns>
    public IEnumerator onWaitForDirection(float x, float y, float sec)
    {
        string animationName = endIdleMotion_;
        // The target is set before the turn, because onLookAtImplement reads it from
        // targetPosition_.
        setTargetPosition(new Vector2(x, y));
        bossBase_.TargetPosition = targetPosition_;

        // Only the first two names are used: rotation_l for a negative yaw delta and rotation_r
        // otherwise.
        IEnumerator e = onLookAtImplement("rotation_l", "rotation_r", "c_rotation_l", "c_rotation_r");

        while (e.MoveNext())
        {
            // A cancel ends the whole coroutine and consumes the flag.
            if (isActCancel_)
            {
                isActCancel_ = false;
                yield break;
            }
            yield return null;
        }
        
        // After the turn, both bodies play the end idle, and the wait can be cancelled too.
        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
        bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
        e = waitSec(sec);
        while (e.MoveNext())
        {
            if (isActCancel_)
            {
                isActCancel_ = false;
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Idle entry. It restarts the connector effects, finishes an interrupted turn by snapping,
    /// stops the charge effect, handles a pending phase switch, re-enters damage if the ball died
    /// while the core was down, and then runs ActionSeq_ until it ends.
    /// </summary>
    public override IEnumerator onIdle()
    {
        sendForceAction("onIdle");

        shieldConnect_L_.play();
        shieldConnect_R_.play();

        // isRolling_ still being set means onLookAtImplement was cut off. The boss is snapped to
        // face targetPosition_, so the next action starts from the expected heading.
        if (isRolling_)
        {
            adjustBodyLookForward();
            Vector3 selfPos = bossBase_.Position;
            Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
            Vector3 direction = Vector3.Normalize(targetPos - selfPos);
            Quaternion newRotation = Quaternion.LookRotation(direction);
            bossBase_.Rotation = newRotation;
            isRolling_ = false;
        }

        if (chargeEfx_ != null)
            chargeEfx_.stop();

        if (aiMode_ == 0 && bossBase_.HpL < getSwitchDamageL())
        {
            isNeedModeChange_ = true;
            switchMode();

        }
        //荒れ地ルインを1匹で食らった場合，タイミング次第では，既に第1art溶融フェーズに入っている．
        else if (aiMode_ == 0)
        {
            // In phase one this also switches when the room data's BossStateA is 1.
            NestPhotonManager npm = ServiceLocator<NestPhotonManager>.InstanceOrNull;
            if (npm != null && npm.LocalRoomData.BossStateA == 1)
            {
                isNeedModeChange_ = true;
                switchMode();

            }
            // Clients repair the shield on each idle in phase one.
            if (!bossBase_.getHost())
            {
                shield_.onRepairShield();
            }
        }
        if (isBroken_)
        {
            if (ballParts_.IsDead)
            {
                bossBase_.ActivityController.play("onDamage", () => { });
            }
        }
        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onIdle", () => { });
        bossBase_.slave_[0].BossBehavior.sendForceParam();
        // ActionSeq_ is read once here, so a swap made by onSwitchMode2 during this loop takes
        // effect at the next onIdle.
        IEnumerator e = ActionSeq_();
        while (e.MoveNext())
        {
            yield return null;
        }

    }

    /// <summary>
    /// Endless patrol: face the current target, then advance to the next goal, alternating between
    /// the two goal cells.
    /// </summary>
    public IEnumerator onRotation()
    {
        while (true)
        {
            IEnumerator e = onLookAtBody();

            while (e.MoveNext())
                yield return null;

            setNextGoal();
        }
    }

    /// <summary>
    /// Either makes the core node the current weak point, with full HP and breakWeakPoint_ as its
    /// break action, or clears the current weak point.
    /// </summary>
    public void setWeakState(bool activate)
    {
        if (activate)
        {
            PoliticMonsterTargetNode body = findTargetNode(bossBase_.coreNode_);
            if (body == null)
                return;
            body.HpL = body.MaxHpL;
            body.breakClear();
            body.IsWeak = true;
            body.setBreakAction(breakWeakPoint_);
            body.CurrentWeak = true;
            nowWeak = body;
        }
        else
        {
            if (nowWeak != null)
            {
                nowWeak.IsWeak = false;
                nowWeak.CurrentWeak = false;
                nowWeak = null;
            }
        }
    }

    /// <summary>
    /// In networked quests, drops this boss's weak point once the slave's weak node is no longer
    /// current.
    /// </summary>
    private void checkWeakState()
    {
        if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest)
        {
            PoliticMonsterTargetNode slaveNowWeak = bossBase_.slave_[0].BossBehavior.getNowWeakNode();
            if (slaveNowWeak != null)
            {
                if (nowWeak != null && !slaveNowWeak.CurrentWeak)
                    setWeakState(false);
            }
        }
    }

    /// <summary>
    /// Cycles through the goals. With two goals, index 0 yields (20,20) and moves the index to 1;
    /// index 1 yields (30,30) and wraps to 0.
    /// </summary>
    private void setNextGoal()
    {
        bossBase_.TargetPosition = goalList[goalIndex];
        goalIndex = (goalIndex + 1) % goalList.Count;
        targetPosition_ = bossBase_.TargetPosition;
    }
    private void setNextAction()
    {
        actionIndex = (actionIndex + 1) % actionList.Count;
    }
    /// <summary>
    /// Picks the goal closest to the current TargetPosition by squared distance. If that goal is
    /// the one goalIndex already holds, it takes the next entry instead, then moves goalIndex past
    /// the choice. From (20,20) with goalIndex 0: the nearest is 0, bumped to 1, so the target is
    /// (30,30) and goalIndex becomes 0.
    /// </summary>
    private void getNearGoal()
    {
        float min = 0;
        int minIndex = -1;
        for (int i = 0; i < goalList.Count; ++i)
        {
            float dis = (goalList[i] - bossBase_.TargetPosition).sqrMagnitude;
            // minIndex -1 seeds the minimum with the first distance.
            if (dis < min || minIndex == -1)
            {
                minIndex = i;
                min = dis;
            }
        }
        if (minIndex == goalIndex)
            minIndex = (minIndex + 1) % goalList.Count;
        bossBase_.TargetPosition = goalList[minIndex];
        goalIndex = (minIndex + 1) % goalList.Count;
        targetPosition_ = bossBase_.TargetPosition;
    }

    private Vector3 getNearestEnemyPos()
    {
        return getNearestEnemyPos(bossBase_.Position);
    }
    /// <summary>
    /// 近い敵がいるか(条件付き)
    /// </summary>
    /// <returns>Vector3</returns>
    private Vector3 getNearestEnemyPos(Vector3 srcPos)
    {
        // Finds the nearest living Offense monster whose first target point is active, by squared
        // distance from srcPos. When none qualifies, targetMonster_ becomes null and the result is
        // getForwardOffsetPosition(0). Callers therefore test targetMonster_, not the position.
        PoliticMonsterManager monMgr = bossBase_.monsterMgr_;
        List<PoliticMonster> monList = monMgr.getMonstersOf(Side.Type.Offense);
        if (monList.Count == 0)
        {
            targetMonster_ = null;
            return getForwardOffsetPosition(0);
        }
        Vector3 dist = monList[0].Position - srcPos;
        float dist2 = dist.sqrMagnitude;
        int index = -1;
        int i = 0;
        // The first pass stops on the first eligible monster with i still on it. The second pass
        // resumes from that same i to compare the rest.
        for (; i < monList.Count; ++i)
        {
            if (monList[i].IsDead)
                continue;
            if (!monList[i].TargetManager.TargetPoints[0].IsActive)
                continue;

            index = i;
            dist = monList[i].Position - srcPos;
            dist2 = dist.sqrMagnitude;
            break;
        }
        if (index < 0)
        {
            targetMonster_ = null;
            return getForwardOffsetPosition(0);
        }

        for (; i < monList.Count; ++i)
        {
            if (monList[i].IsDead)
                continue;
            if (!monList[i].TargetManager.TargetPoints[0].IsActive)
                continue;

            dist = monList[i].Position - srcPos;
            float len = dist.sqrMagnitude;
            if (dist2 > len)
            {
                dist2 = len;
                index = i;
            }
        }
        if (monList[index].IsDead || !monList[index].TargetManager.TargetPoints[0].IsActive)
        {
            targetMonster_ = null;
            return getForwardOffsetPosition(0);
        }

        targetMonster_ = monList[index];
        return monList[index].Position;
    }


    /// <summary>
    /// Finds the farthest eligible monster inside range of srcPos, compared in squared units, so
    /// range 10 gives a bound of 100. The search is seeded with the first list entry. The winner
    /// must be alive, active and strictly inside the range; otherwise targetMonster_ is null and
    /// the forward point is returned.
    /// </summary>
    private Vector3 getFarestEnemyPos_range(Vector3 srcPos, float range)
    {
        PoliticMonsterManager monMgr = bossBase_.monsterMgr_;
        List<PoliticMonster> monList = monMgr.getMonstersOf(Side.Type.Offense);
        if (monList.Count == 0)
        {
            targetMonster_ = null;
            return getForwardOffsetPosition(0);
        }
        Vector3 dist = monList[0].Position - srcPos;
        float range2 = range * range;
        float dist2 = dist.sqrMagnitude;

        int index = 0;
        for(int i=1;i<monList.Count; ++i)
        {
            if (monList[i].IsDead) 
                continue;
            if (!monList[i].TargetManager.TargetPoints[0].IsActive)
                continue;

            dist = monList[i].Position - srcPos;
            float magSq = dist.sqrMagnitude;
            if (dist2 < magSq && magSq < range2 )
            {
                dist2 = magSq;
                index = i;
            }
        }
        if (dist2 < range2 && !monList[index].IsDead && monList[index].TargetManager.TargetPoints[0].IsActive)
        {
            targetMonster_ = monList[index];
            return monList[index].Position;
        }
        targetMonster_ = null;
        return getForwardOffsetPosition(0);
    }

    /// <summary>
    /// Pulls the aim point back toward src by slideLength times the target's moveSpeed_, or 1
    /// without a target. For example, src (0,0,0), target (100,0,0), slide 15 and speed 2 give
    /// (70,0,0). If src and target coincide, the normalized direction is zero and the target comes
    /// back unchanged.
    /// </summary>
    private Vector3 slideForShootingPos(Vector3 src, Vector3 target, float slideLength)
    {
        Vector3 dif = target - src;
        float moveSpeed = 1.0f;

        if (targetMonster_ != null)
        {
            moveSpeed = targetMonster_.moveSpeed_;
        }

        dif = Vector3.Normalize(dif);
        return target - dif * slideLength * moveSpeed;
    }
    /// <summary>
    /// 攻撃1(中距離)の実装
    /// </summary>
    /// <returns>IEnumerator</returns>
    public IEnumerator onAttack1()
    {
        // The slave aims at the same grid target before any other step.
        bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
        // A pending cancel skips the attack and consumes the flag.
        if (isActCancel_)
        {
            isActCancel_ = false;
            yield break;
        }

        // Other peers are told to run the _simple variant, which has no cancel checks.
        sendForceAction("onAttack1_simple");
        float tmptime = bossBase_.TimeScale;
        // Both bodies run at normal speed for the attack. The previous scale is restored after the
        // main motion.
        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;

        // Counter mode takes over, so the attack stops here.
        if (isCoreDamage_)
            yield break;
        shield_.shineEye_yellow();
        soundPlayer_.sePlay("nt_bat_099");
        e_ = onMotionWait("attack1_in");
        bossBase_.slave_[0].AnimationController.play("attack1_in", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        // The wind-up hold lasts 1.5 times the jittered action wait; with 2.0 s that is 3.0 s.
        e_ = onWait("attack1_soon", getActionWait() * 1.5f);
        bossBase_.slave_[0].AnimationController.play("attack1_soon", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.slave_[0].ActivityController.play("onAttack1", () => { });
        // Idle switching is blocked during the strike, so onDamage returns the previous sequence
        // instead of starting a down.
        bossBase_.isCanSwitchIdle_ = false;
        soundPlayer_.sePlay("nt_bat_100");
        e_ = onMotionWait("attack1");

        while (e_.MoveNext())
        {
            // A cancel stops the strike early but still runs the restore steps below.
            if (isActCancel_)
                break;
            yield return e_;
        }
        bossBase_.TimeScale = tmptime;
        bossBase_.slave_[0].TimeScale = tmptime;

        isActCancel_ = false;

        bossBase_.isCanSwitchIdle_ = true;
        e_ = onWait(endIdleMotion_, getActionWait());
        while (e_.MoveNext())
        {
            yield return null;
        }
        // A host that was waiting for idle starts onIdle now that the attack is over.
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }
    /// <summary>
    /// Copy of onAttack1 without the starting cancel check or the cancel during the strike;
    /// onAttack1 sends this variant to other peers.
    /// </summary>
    public IEnumerator onAttack1_simple()
    {
        bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
        float tmptime = bossBase_.TimeScale;
        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;

        if (isCoreDamage_)
            yield break;
        shield_.shineEye_yellow();
        soundPlayer_.sePlay("nt_bat_099");
        e_ = onMotionWait("attack1_in");
        bossBase_.slave_[0].AnimationController.play("attack1_in", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        e_ = onWait("attack1_soon", getActionWait() * 1.5f);
        bossBase_.slave_[0].AnimationController.play("attack1_soon", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.slave_[0].ActivityController.play("onAttack1", () => { });
        bossBase_.isCanSwitchIdle_ = false;
        soundPlayer_.sePlay("nt_bat_100");
        e_ = onMotionWait("attack1");
        while (e_.MoveNext())
        {
            yield return e_;
        }
        bossBase_.TimeScale = tmptime;
        bossBase_.slave_[0].TimeScale = tmptime;

        isActCancel_ = false;

        bossBase_.isCanSwitchIdle_ = true;
        e_ = onWait(endIdleMotion_, getActionWait());
        while (e_.MoveNext())
        {
            yield return null;
        }
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// 攻撃2(遠距離)の実装
    /// </summary>
    /// <returns>IEnumerator</returns>
    public IEnumerator onAttack2()
    {
        bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
        if (isActCancel_)
        {
            isActCancel_ = false;
            yield break;
        }
        sendForceAction("onAttack2_simple");
        float tmptime = bossBase_.TimeScale;
        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;

        if (isCoreDamage_)
            yield break;

        // Blue eyes mark this far attack, where onAttack1 uses yellow.
        shield_.shineEye_blue();
        soundPlayer_.sePlay("nt_bat_099");

        e_ = onMotionWait("attack2_in");
        bossBase_.slave_[0].AnimationController.play("attack2_in", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        e_ = onWait("attack2_soon", getActionWait() * 1.5f);
        bossBase_.slave_[0].AnimationController.play("attack2_soon", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.slave_[0].ActivityController.play("onAttack2", () => { });
        bossBase_.isCanSwitchIdle_ = false;
        soundPlayer_.sePlay("nt_bat_100");
        e_ = onMotionWait("attack2");
        while (e_.MoveNext())
        {
            if (isActCancel_)
                break;
            yield return e_;
        }
        bossBase_.TimeScale = tmptime;
        bossBase_.slave_[0].TimeScale = tmptime;

        isActCancel_ = false;

        bossBase_.isCanSwitchIdle_ = true;
        e_ = onWait(endIdleMotion_, getActionWait());
        while (e_.MoveNext())
        {
            yield return null;
        }
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }
    /// <summary>
    /// Copy of onAttack2 without the cancel checks, and unlike onAttack2 it does not stop for
    /// counter mode.
    /// </summary>
    public IEnumerator onAttack2_simple()
    {
        bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
        float tmptime = bossBase_.TimeScale;
        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;

        shield_.shineEye_blue();
        soundPlayer_.sePlay("nt_bat_099");

        e_ = onMotionWait("attack2_in");
        bossBase_.slave_[0].AnimationController.play("attack2_in", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        e_ = onWait("attack2_soon", getActionWait() * 1.5f);
        bossBase_.slave_[0].AnimationController.play("attack2_soon", bossBase_.TimeScale);
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.slave_[0].ActivityController.play("onAttack2", () => { });
        bossBase_.isCanSwitchIdle_ = false;
        soundPlayer_.sePlay("nt_bat_100");
        e_ = onMotionWait("attack2");
        while (e_.MoveNext())
        {
            yield return e_;
        }
        bossBase_.TimeScale = tmptime;
        bossBase_.slave_[0].TimeScale = tmptime;

        isActCancel_ = false;

        bossBase_.isCanSwitchIdle_ = true;
        e_ = onWait(endIdleMotion_, getActionWait());
        while (e_.MoveNext())
        {
            yield return null;
        }
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// 攻撃3の実装：snipe
    /// </summary>
    /// <returns>IEnumerator</returns>
    public IEnumerator onAttack3()
    {
        // Aims 15 units short of the nearest enemy, scaled by its move speed. With no enemy, the
        // shot is dropped before anything is played.
        shootTarget_ = getNearestEnemyPos();
        shootTarget_ = slideForShootingPos(bodyNode_.position, shootTarget_, 15.0f);
        if (targetMonster_ == null)
        {
            yield break;
        }
        
        float tmptime = bossBase_.TimeScale;
        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
        bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
        // The slave plays its side of attack3 while this body turns.
        bossBase_.slave_[0].ActivityController.play("onAttack3", () => { });

        sendForceAction("onAttack3");
        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.isCanSwitchIdle_ = false;
        // Turns the pilot body toward the target over attack3Wait_ seconds, fires at the motion's
        // action wait, and then restores the time scale.
        IEnumerator e = onLookAtNoAnim(shootTarget_, attack3Wait_);

        while (e.MoveNext())
            yield return null;
        bossBase_.AnimationController.play("attack3", bossBase_.TimeScale);
        while (!bossBase_.AnimationController.isActionWaitDone)
            yield return null;

        onAttack3Event();

        bossBase_.TimeScale = tmptime;
        bossBase_.slave_[0].TimeScale = tmptime;
        isActCancel_ = false;
        bossBase_.isCanSwitchIdle_ = true;

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// Damages each Offense monster in the list by 99% of its current HP, rounded down by integer
    /// division, which stays below the current HP for positive values: 1000 gives 990, 50 gives 49,
    /// and 1 gives 0.
    /// </summary>
    private void tidleWaveAttack()
    {
        PoliticMonsterManager monMgr = bossBase_.monsterMgr_;
        List<PoliticMonster> monList = monMgr.getMonstersOf(Side.Type.Offense);

        Vector3 vec = Vector3.zero;
        for (int i = 0; i < monList.Count; i++)
        {
            long dmg = monList[i].HpL * 99 / 100;
            if (monList[i].HpL <= dmg)
            {
                dmg = monList[i].HpL - 1;
            }
            monList[i].addDamageL(0, (int)dmg, ref vec);
        }
    }

    /// <summary>
    /// Tidal wave: plays the wave effect and a camera shake and lets the slave run its wave. The
    /// damage lands after a one-second wait.
    /// </summary>
    public IEnumerator onAttack4()
    {
        bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
        sendForceAction("onAttack4");

        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.slave_[0].ActivityController.play("onAttack4", () => { });

        bigWave_.play();
        soundPlayer_.sePlay("nt_bat_088");
        shakeCamera(32, 1.5f);
        IEnumerator e = onWait("attack4", 1.0f);

        bossBase_.slave_[0].ActivityController.play("onAttack4_wave", () => { });
        while (e.MoveNext())
            yield return null;

        tidleWaveAttack();

    }
    /// <summary>
    /// Phase-two shot without a slave attack. With no target, the body faces forward and returns to
    /// the end idle; otherwise it behaves like onAttack3 with the attack6 motion.
    /// </summary>
    public IEnumerator onAttack6()
    {
        sendForceAction("onAttack6");
        shootTarget_ = getNearestEnemyPos();
        shootTarget_ = slideForShootingPos(bodyNode_.position, shootTarget_, 15.0f);
        if (targetMonster_ == null)
        {
            float w = attack3Wait_;
            IEnumerator e2 = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
            while (e2.MoveNext())
                yield return null;
            bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
            yield break;
            
        }
        float tmptime = bossBase_.TimeScale;
        bossBase_.TimeScale = 1.0f;

        bossBase_.isCanSwitchIdle_ = false;

        IEnumerator e = onLookAtNoAnim(shootTarget_, attack3Wait_);
        while (e.MoveNext())
            yield return null;

        bossBase_.AnimationController.play("attack6", bossBase_.TimeScale);

        while (!bossBase_.AnimationController.isActionWaitDone)
            yield return null;

        onAttack3Event();

        bossBase_.TimeScale = tmptime;
        isActCancel_ = false;
        bossBase_.isCanSwitchIdle_ = true;

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
        yield return null;
    }

    /// <summary>
    /// Lerps the boss from src to dst over down_roll_sec seconds, whatever spd or the distance is,
    /// and skips moves shorter than 1 unit. With 1.0 s and a 0.02 s step, ratio reaches 1 after
    /// about 50 frames.
    /// </summary>
    IEnumerator RollingMove(Vector3 src, Vector3 dst, float spd)
    {
        Vector3 vec = dst - src;
        float length = vec.magnitude;
        if (length < 1.0f)
        {
            yield break;
        }
        vec.Normalize();
        Vector3 targetPos = src + vec * length;
        float sec = getRollTime();
        float ratio = 0.0f;
        float time = 0.0f;
        while (ratio < 1.0f)
        {
            ratio = Mathf.Min(time /  sec, 1.0f);
            bossBase_.Position = Vector3.Lerp(src, targetPos, ratio);
            time += Time.fixedDeltaTime;
            yield return null;
        }
    }


    /// <summary>
    /// Forward half of the down roll. It saves the start and the grid target so the roll back can
    /// reverse them, and spawns a roll effect at the ball's floor point every 8 frames.
    /// </summary>
    public IEnumerator onBreak_CounterRolling()
    {
        breakPos_ = bossBase_.Position;
        rollTarget_ = bossBase_.getGrid2WorldPosition(targetPosition_);

        bossBase_.AnimationController.play("down_roll", bossBase_.TimeScale);

        string ballEfx = "down_roll" + getEffectDir();

        int cnt = 0;
        IEnumerator e = RollingMove(breakPos_, rollTarget_, rollSpeed_);
        while (e.MoveNext())
        {
            if (cnt == 0)
            {

                Vector3 efxPos = ballNode_.transform.position;
                efxPos.y = 0;
                playAttackEffect(ballEfx, efxPos);
            }
            cnt++;
            // cnt counts 0 to 7 and wraps, so effects fire on frames 0, 8 and 16.
            cnt &= 7;
            yield return null;
        }
    }

    /// <summary>
    /// Rolls from rollTarget_ back to breakPos_ with the back-direction effect.
    /// onBreak_CounterRolling has to run first to set both points.
    /// </summary>
    public IEnumerator onBreak_CounterRollingBack()
    {
        bossBase_.AnimationController.play("down_rollback", bossBase_.TimeScale);

        string ballEfx = "down_roll" + getEffectBackDir();

        int cnt = 0;
        IEnumerator e = RollingMove(rollTarget_, breakPos_, rollBackSpeed_);
        while (e.MoveNext())
        {
            if (cnt == 0)
            {
                Vector3 efxPos = ballNode_.transform.position;
                efxPos.y = 0;
                playAttackEffect(ballEfx, efxPos);
            }
            cnt++;
            cnt &= 7;
            yield return null;
        }
    }

    /// <summary>
    /// Moves from src to dst at spd units per second while turning toward lookDst at 120 degrees
    /// per second; 300 units at 100 per second takes 3 s. Moves under 1 unit are skipped, including
    /// the turn.
    /// </summary>
    IEnumerator MoveAndRoll(Vector3 src, Vector3 dst, Vector3 lookDst, float spd)
    {
        Vector3 vec = dst - src;
        float length = vec.magnitude;
        if (length < 1.0f)
        {
            yield break;
        }
        vec.Normalize();
        Vector3 targetPos = src + vec * length;
        float sec = length / spd;
        float ratio = 0.0f;
        float time = 0.0f;
        // The final heading is measured from the destination, not from the start.
        Quaternion dstLook = Quaternion.LookRotation(lookDst - targetPos);
        float v = 0;
        while (ratio < 1.0f)
        {
            v += 0.01f;
            if(v > Time.fixedDeltaTime) v = Time.fixedDeltaTime;
            ratio = Mathf.Min(time / sec, 1.0f);
            bossBase_.Position = Vector3.Lerp(src, targetPos, ratio);
            time += Time.fixedDeltaTime;
            Quaternion srcr = bossBase_.Rotation;
            bossBase_.Rotation = Quaternion.RotateTowards(srcr, dstLook, 120 * Time.fixedDeltaTime);
            yield return null;
        }
    }

    /// <summary>
    /// Damage entry. It stops the water gun. If idle switching is blocked and a previous sequence
    /// exists, that sequence is handed back so the current action continues; otherwise the body
    /// faces forward and the mode picks onDamage1 or onDamage2.
    /// </summary>
    public override IEnumerator onDamage()
    {
        waterGun_.stop();
        if (!bossBase_.isCanSwitchIdle_ && bossBase_.ActivityController.BeforeSequence != null)
            return bossBase_.ActivityController.BeforeSequence;

        adjustBodyLookForward();
        if (aiMode_ != 1)
            return onDamage1();
        else
            return onDamage2();
    }

    /// <summary>
    /// Phase-one down. In raid quests under the threshold it becomes the mode switch. Otherwise it
    /// rolls the core, exposes the tail for the short down time, revives, rolls back and repairs
    /// the shield.
    /// </summary>
    public IEnumerator onDamage1()
    {
        if (questSettings_.QType == PoliticQuestSettings.QuestType.Raid)
        {
            if (isSwitchHP())
            {
                IEnumerator e = onSwitchMode2();
                while (e.MoveNext())
                {
                    yield return null;
                }
                yield break;
            }
        }


        sendForceAction("onDamage1");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        if (!bossBase_.getHost())
            adjustBodyLookForward();


        // Shadow 1 is hidden during the down, and its scale is restored at the end.
        float shScale = bossBase_.ShadowList[1].ShadowScale;
        bool isSounded = false;
        bossBase_.ShadowList[1].ShadowScale = 0.0f;

        endIdleMotion_ = "idle";
        stopWeakPoint();
        bossBase_.TimeScale = 1.0f;
        bossBase_.IsSyncSlave_ = false;
        bossBase_.isCanSwitchIdle_ = false;
        isBroken_ = true;

        // Clients take the roll row from their own lookDir_; the host uses lookRollDir_ as last
        // set by a turn.
        if (!bossBase_.getHost())
        {
            lookRollDir_ = lookDir_;
        }
        // After an interrupted turn or a pending centring, the roll goes 30 cells straight ahead
        // and the centring request is kept. Otherwise it goes to the current roll row.
        if (isRolling_ || isNeedCentering_)
        {
            targetPosition_ = bossBase_.getWorldPosition2Grid(getForwardOffsetPosition(map_.field_.MainGrid.CellSize * 30.0f));
            isNeedCentering_ = true;
        }
        else
        {
            targetPosition_ = new Vector2(lookDirList_g[lookRollDir_, 0], lookDirList_g[lookRollDir_, 1]);
        }

        soundPlayer_.sePlay("nt_bat_015");
        soundPlayer_.sePlay("nt_bat_092");

        bossBase_.slave_[0].AnimationController.play("down", bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onDamage", () => { });
        e_ = onMotionWait("down");
        while (e_.MoveNext())
        {
            // Plays the sound once, at the down motion's action wait.
            if (bossBase_.AnimationController.isActionWaitDone && !isSounded)
            {
                soundPlayer_.sePlay("nt_bat_093");
                isSounded = true;
            }
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("down_roll", bossBase_.TimeScale);

        e_ = onBreak_CounterRolling();

        while (e_.MoveNext())
        {
            yield return null;
        }

        map_.EffectPlayer.play("eff_bo01_0051", ballNode_.transform.position, Quaternion.identity, null);
        soundPlayer_.sePlay("nt_bat_094");

        bossBase_.slave_[0].AnimationController.play("down_stop", bossBase_.TimeScale);


        tailLight_.play();
        PoliticUtil.billBoard_simple(tailLight_.model_.transform);

        e_ = onMotionWait("down_stop");
        while (e_.MoveNext())
        {
            yield return null;
        }
        // The tail becomes the weak point and is hittable from both ranges for the duration of the
        // down wait.
        resetWeakPoint(tailParts_);
        tailParts_.Range = PoliticRange.Both;

        float downTime = getShortDownTime();

        bossBase_.slave_[0].AnimationController.play("down_wait", bossBase_.TimeScale);
        e_ = onWait("down_wait", downTime);
        while (e_.MoveNext())
        {
            yield return null;
        }

        stopWeakPoint();
        tailParts_.Range = PoliticRange.None;
        bossBase_.slave_[0].AnimationController.play("down_revive", bossBase_.TimeScale);
        e_ = onMotionWait("down_revive");

        int sounded = 0;
        while (e_.MoveNext())
        {
            // Two cues during the revive. At the action wait, a sound plays and the tail glow
            // stops; at the first optional wait, a second sound plays. sounded keeps each cue to
            // once.
            if (bossBase_.AnimationController.isActionWaitDone && sounded == 0)
            {
                sounded = 1;
                soundPlayer_.sePlay("nt_bat_092");
                tailLight_.stop();
            }
            if (bossBase_.AnimationController.isActionWaitOptDone_(0) && sounded == 1)
            {
                sounded = 2;
                soundPlayer_.sePlay("nt_bat_093");
            }
            yield return null;
        }


        bossBase_.slave_[0].AnimationController.play("down_rollback", bossBase_.TimeScale);
        e_ = onBreak_CounterRollingBack();
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("down_idle", bossBase_.TimeScale);
        e_ = onMotionWait("down_idle");
        rev_ = null;
        while (e_.MoveNext())
        {

            // The reactivation effect starts at the slave's action wait, at the shield centre.
            if (rev_ == null && bossBase_.slave_[0].AnimationController.isActionWaitDone)
            {
                soundPlayer_.sePlay("nt_bat_098");
                rev_ = map_.EffectPlayer.play("eff_bo01_0052", shield_.getShieldCenter(), Quaternion.identity, null);
            }
            // The loop ends as soon as this body's motion ends.
            if (bossBase_.AnimationController.isMotionEnd)
                break;
            yield return null;
        }
        
        bossBase_.ShadowList[1].ShadowScale = shScale;

        // onDamageRollEnd is registered with the same restore steps that run below.
        sendForceAction("onDamageRollEnd");
        bossBase_.IsSyncSlave_ = true;
        bossBase_.isCanSwitchIdle_ = true;
        isBroken_ = false;
        isCoreDamage_ = false;

        bossBase_.slave_[0].ActivityController.play("onRepairShield", () => { });
        stopWeakPoint();

        //ここのisWaitHostIdle_処理はダウン明け後にブレードアタック喰らったとき、ブレードアタック中に次の行動を始めてしまう問題があったので、ダウン明けには待つようにした。
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
        // After recovering in phase one: start the switch if HP is under the threshold, otherwise
        // finish any turn left open.
        if (aiMode_ == 0)
        {
            if (bossBase_.HpL < getSwitchDamageL())
                bossBase_.ActivityController.play("onSwitchMode2", () => { });
            else if (isRolling_)
            {
                IEnumerator e = onLookAtBody();
                while (e.MoveNext())
                {
                    yield return null;
                }
            }

        }
    }
    /// <summary>
    /// Short down without rolling. The tail is exposed for the short down time, then the sudden
    /// motion plays. The tail glow stops once the slave's play time passes FrameToSec(1, 20), and
    /// again at the end.
    /// </summary>
    public IEnumerator onDamageSudden()
    {
        sendForceAction("onDamageSudden");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        bossBase_.TimeScale = 1.0f;
        isBroken_ = true;

        soundPlayer_.sePlay("nt_bat_094");

        bossBase_.slave_[0].AnimationController.play("down_sudden_in", bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onDamage2", () => { });
        tailLight_.play();
        PoliticUtil.billBoard_simple(tailLight_.model_.transform);
        e_ = onMotionWait("down_sudden_in");
        while (e_.MoveNext())
        {
            yield return null;
        }

        // 弱点追加
        resetWeakPoint(tailParts_);
        tailParts_.Range = PoliticRange.Both;

        bossBase_.slave_[0].AnimationController.play("down_sudden_wait", bossBase_.TimeScale);
        e_ = onWait("down_sudden_wait", getShortDownTime());
        while (e_.MoveNext())
        {
            yield return null;
        }

        stopWeakPoint();
        tailParts_.Range = PoliticRange.None;

        isBroken_ = false;

        bossBase_.slave_[0].AnimationController.play("down_sudden", bossBase_.TimeScale);
        e_ = onMotionWait("down_sudden");
        while (e_.MoveNext())
        {
            if(bossBase_.slave_[0].AnimationController.PlayTime > BossBehaviorBase.FrameToSec(1,20))
            {
                tailLight_.stop();
            }
            yield return null;
        }
        tailLight_.stop();
    }
    /// <summary>
    /// Phase-two down. In a raid quest still in mode 0 under the threshold, it switches instead.
    /// Otherwise the wall drops and the tail is exposed for the short down time; then the ball is
    /// re-armed and the wall returns before the recovery motion.
    /// </summary>
    public IEnumerator onDamage2()
    {
        if (questSettings_.QType == PoliticQuestSettings.QuestType.Raid)
        {
            if (isSwitchHP())
            {
                if (aiMode_ == 0)
                {
                IEnumerator e = onSwitchMode2();
                while (e.MoveNext())
                {
                    yield return null;
                }
                yield break;
                }
            }
        }
        sendForceAction("onDamage2");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        if (!bossBase_.getHost())
            adjustBodyLookForward();

        bossBase_.TimeScale = 1.0f;
        isBroken_ = true;

        bossBase_.isWallEnable_ = false;
        soundPlayer_.sePlay("nt_bat_094");

        string downMotion = "down_fight_in";
        // A down that hits during attack5 uses the attack5_down motion instead.
        if (bossBase_.AnimationController.PlayingAnimation.IndexOf("attack5") >= 0)
            downMotion = "attack5_down";


        bossBase_.slave_[0].AnimationController.play(downMotion, bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onDamage2", () => { });

        tailLight_.play();
        PoliticUtil.billBoard_simple(tailLight_.model_.transform);

        e_ = onMotionWait(downMotion);
        while (e_.MoveNext())
        {
            yield return null;
        }

        // 弱点追加
        resetWeakPoint(tailParts_);
        tailParts_.Range = PoliticRange.Both;

        bossBase_.slave_[0].AnimationController.play("down_fight_wait", bossBase_.TimeScale);
        e_ = onWait("down_fight_wait", getShortDownTime());
        while (e_.MoveNext())
        {
            yield return null;
        }

        stopWeakPoint();
        tailParts_.Range = PoliticRange.None;

        resetWeakPoint(ballParts_);

        isBroken_ = false;
        //withWallよりこちらが先に無効となる．かつダウンアニメが流れる時間 withWallよりこちらが先に無効になる
        bossBase_.isWallEnable_ = true;
        bossBase_.slave_[0].AnimationController.play("down_fight", bossBase_.TimeScale);
        e_ = onMotionWait("down_fight");
        while (e_.MoveNext())
        {
            if (bossBase_.slave_[0].AnimationController.PlayTime > BossBehaviorBase.FrameToSec(1, 20))
            {
                tailLight_.stop();
            }
            yield return null;
        }
        tailLight_.stop();
    }
    /// <summary>
    /// Registered end of the down roll, which onDamage1 sends. It stops the reactivation effect and
    /// repeats onDamage1's restore and phase checks.
    /// </summary>
    public IEnumerator onDamageRollEnd()
    {
        if (rev_ != null)
            rev_.stop();
        bossBase_.IsSyncSlave_ = true;
        bossBase_.isCanSwitchIdle_ = true;
        isBroken_ = false;
        isCoreDamage_ = false;

        bossBase_.slave_[0].ActivityController.play("onRepairShield", () => { });
        stopWeakPoint();

        // ここのisWaitHostIdle_ は、ダウン明け後に　ブレードアタック喰らったとき、ブレードアタック中に次の行動を始めてしまう問題があったので、ダウン明けには待つようにした。
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
        if (aiMode_ == 0)
        {
            if (bossBase_.HpL < getSwitchDamageL())
                bossBase_.ActivityController.play("onSwitchMode2", () => { });
            else if (isRolling_)
            {
                IEnumerator e = onLookAtBody();
                while (e.MoveNext())
                {
                    yield return null;
                }
            }

        }
        yield return null;
    }

    /// <summary>
    /// Death. It notifies the manager, stops the effects, kills the slave, and plays dead on both
    /// bodies (on the slave only when synced). At the action wait, if IsDead is set, it hides the
    /// pilot body and the shadows and runs the stage's death act.
    /// </summary>
    public override IEnumerator onDead()
    {
        sendForceAction("onDead");
        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.monsterMgr_.notifyEndOfBoss();


        waterGun_.stop();
        if (chargeEfx_ != null)
            chargeEfx_.stop();
        tailLight_.stop();

        bossBase_.TimeScale = 1.0f;
        bossBase_.slave_[0].ActivityController.play("onDead", () => { });
        bossBase_.slave_[0].HpL = 0;
        bossBase_.zoomCnt = 10;
        bossBase_.playWeakMotion("out");
        isBroken_ = false;
        bossBase_.isStunDamage_ = true;

        stopWeakPoint();

        soundPlayer_.sePlay("nt_bat_097");

        string animationName = "dead";
        if (bossBase_.IsSyncSlave_)
            bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);

        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
        while (!bossBase_.AnimationController.isActionWaitDone)
            yield return null;
        if (bossBase_.IsDead)
        {
            // Scaling the pilot body to zero hides it without destroying it.
            bodyNode_.localScale = Vector3.zero;
            soundPlayer_.sePlay("nt_bat_085");
            foreach(LannoriaModel sh in bossBase_.ShadowList){
            	sh.ShadowScale = 0.0f;
            	sh.ShadowId = -1;
            }

            bossBase_.deadStageAct();
         }
        yield return null;
    }

    /// <summary>
    /// Switch to phase two. The body faces forward, the slave plays change_mode, the ball is
    /// re-armed and the shield lit, ActionSeq_ is swapped, aiMode_ becomes 1, and idle_fight
    /// becomes the end idle.
    /// </summary>
    public IEnumerator onSwitchMode2()
    {
        sendForceAction("onSwitchMode2");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        soundPlayer_.sePlay("nt_bat_094");

        bossBase_.TimeScale = 1.0f;
        bossBase_.isCanSwitchIdle_ = false;
        float w = attack3Wait_;
        IEnumerator e = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
        while (e.MoveNext())
            yield return null;
        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);

        bossBase_.slave_[0].ActivityController.play("onSwitchMode2", () => { });
        e_ = onMotionWait("change_mode");
        while (e_.MoveNext())
        {
            yield return null;
        }

        resetWeakPoint(ballParts_);

        shield_.onRepairShield_light();

        // The new loop starts at the next onIdle.
        ActionSeq_ = onActionSequence2nd;
        aiMode_ = 1;
        bossBase_.isCanSwitchIdle_ = true;
        bossBase_.IsSyncSlave_ = true;
        isBroken_ = false;
        endIdleMotion_ = "idle_fight";
        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// Ends the ruin early when the armor is spent. It stops the charge effect, plays ruin_break,
    /// and then restores shadows, the weak ball, walls, colliders, targets and ranges as the normal
    /// end of onChangeRuins does, minus the onRuinsReset message.
    /// </summary>
    public IEnumerator onBreakRuin()
    {
        isCharge_ = false;
        chargeEfx_.stop();

        map_.EffectPlayer.play("eff_bo01_0057", ballNode_.position, Quaternion.identity, null);// 中心


        IEnumerator it = onMotionWait("ruin_break");
        while (it.MoveNext())
            yield return null;

        //邪魔なので元に戻す
        foreach(LannoriaModel sh in bossBase_.ShadowList){
        	// The indices match because the same ShadowList is walked that onChangeRuins used when
        	// saving.
        	sh.ShadowScale = ruinShadowScale_[Array.IndexOf(bossBase_.ShadowList, sh)];
        }
        resetWeakPoint(ballParts_);
        isCharge_ = false;
        bossBase_.isWallEnable_ = true;
        bossBase_.slave_[0].isWallEnable_ = true;
        bossBase_.setCoreColliderActive(true);
        bossBase_.TargetManager.activateAll(true);

        PoliticTargetPoint[] targets = bossBase_.TargetManager.TargetPoints;
        if (targets != null)
        {
            for (int i = 0; i < targets.Length; i++)
            {
                targets[i].Range = oriRange[i];
            }
        }

        bossBase_.recalcPoliticRange();

        bigWave_.stop();

        bossBase_.isCanSwitchIdle_ = true;

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// Phase-two ruin. It hides the shadows, drops walls, colliders and targets while charging,
    /// then waves. Each wait after the change-in motion checks chargeArmor_ and diverts to
    /// onBreakRuin once it reaches zero.
    /// </summary>
    public IEnumerator onChangeRuins()
    {
        sendForceAction("onChangeRuins");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        bossBase_.TimeScale = 1.0f;
        bossBase_.isCanSwitchIdle_ = false;
        bossBase_.slave_[0].ActivityController.play("onChangeRuins_Before", () => { });

        //YAC対応としてここであえて影を非表示にする(たまに本体とかぶることがあり，これが解消される)
        ruinShadowScale_ = new float[bossBase_.ShadowList.Length];
        foreach(LannoriaModel sh in bossBase_.ShadowList){
        	// Shadows are hidden during the ruin and put back to their saved scales on exit.
        	ruinShadowScale_[Array.IndexOf(bossBase_.ShadowList, sh)] = sh.ShadowScale;
        	sh.ShadowScale = 0;
        }

        bossBase_.slave_[0].AnimationController.play("ruin_change_in", bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onChangeRuins", () => { });

        e_ = onMotionWait("ruin_change_in");

        while (e_.MoveNext())
        {
            yield return null;
        }

        stopWeakPoint();
        bossBase_.isWallEnable_ = false;
        bossBase_.slave_[0].isWallEnable_ = false;
        // From here on, damageReaction counts hits against the armor.
        isCharge_ = true;
        chargeArmor_ = getRuinBreakDamage();
        bossBase_.setCoreColliderActive(false);
        bossBase_.TargetManager.activateAll(false);

        // Target ranges are saved into oriRange before being cleared. onBreakRuin, the normal end,
        // onRuinsReset and setHostBehavior read them back.
        PoliticTargetPoint[] targets = bossBase_.TargetManager.TargetPoints;
        if (targets != null)
        {
            for (int i = 0; i < targets.Length; i++)
            {
                oriRange[i] = targets[i].Range;
                targets[i].Range = PoliticRange.None;
            }
        }
        bossBase_.recalcPoliticRange();
        bossBase_.slave_[0].AnimationController.play("ruin", bossBase_.TimeScale);
        Vector3 chargePos = ballNode_.position;
        chargePos.y = 0;
        chargeEfx_ = map_.EffectPlayer.play("eff_bo01_0054", chargePos, Quaternion.identity, null);
        soundPlayer_.sePlay("nt_bat_096");

        // The charge phase; hits can end it early.
        e_ = onWait("ruin", getChargeTime());
        while (e_.MoveNext())
        {
            if (chargeArmor_ <= 0)
            {
                IEnumerator it = onBreakRuin();
                while (it.MoveNext())
                    yield return null;
                yield break;
            }
            yield return null;
        }
        if (chargeEfx_ != null)
            chargeEfx_.stop();
        bool isShaked_ = false;
        int elp_ = 0;
        shield_.shineEye_red();


        shakeCamera(3.0f, 0.99f);
        bossBase_.AnimationController.play("ruin", bossBase_.TimeScale);
        e_ = waitSec(getActionWait());

        while (e_.MoveNext())
        {
            // A second shake, lasting one action wait, starts once elp_ passes 50 frames.
            if (!isShaked_ && elp_ > 50)
            {
                shakeCamera(4.0f, getActionWait());
                isShaked_ = true;
            }
            elp_++;
            if (chargeArmor_ <= 0)
            {
                IEnumerator it = onBreakRuin();
                while (it.MoveNext())
                    yield return null;
                yield break;
            }
            yield return null;
        }

        // The wave hits the Offense monsters, and the armor is still checked between its frames.
        IEnumerator atk4 = onAttack4();
        while (atk4.MoveNext())
        {
            if (chargeArmor_ <= 0)
            {
                IEnumerator it = onBreakRuin();
                while (it.MoveNext())
                    yield return null;
                yield break;
            }
            yield return null;
        }
        e_ = onWait("ruin", getActionWait());
        while (e_.MoveNext())
        {
            if (chargeArmor_ <= 0)
            {
                IEnumerator it = onBreakRuin();
                while (it.MoveNext())
                    yield return null;
                yield break;
            }
            yield return null;
        }
        bossBase_.slave_[0].AnimationController.play("ruin_idle", bossBase_.TimeScale);
        e_ = onMotionWait("ruin_idle");
        while (e_.MoveNext())
        {
            if (chargeArmor_ <= 0)
            {
                IEnumerator it = onBreakRuin();
                while (it.MoveNext())
                    yield return null;
                yield break;
            }
            yield return null;
        }
        foreach(LannoriaModel sh in bossBase_.ShadowList){
        	sh.ShadowScale = ruinShadowScale_[Array.IndexOf(bossBase_.ShadowList, sh)];
        }

        // onRuinsReset is registered with the same restore that runs below, apart from the
        // shadows.
        sendForceAction("onRuinsReset");

        resetWeakPoint(ballParts_);
        isCharge_ = false;
        bossBase_.isWallEnable_ = true;
        bossBase_.slave_[0].isWallEnable_ = true;
        bossBase_.setCoreColliderActive(true);
        bossBase_.TargetManager.activateAll(true);

        targets = bossBase_.TargetManager.TargetPoints;
        if (targets != null)
        {
            for (int i = 0; i < targets.Length; i++)
            {
                targets[i].Range = oriRange[i];
            }
        }

        bossBase_.recalcPoliticRange();

        bigWave_.stop();

        bossBase_.isCanSwitchIdle_ = true;

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// Registered end of the ruin. It stops the charge effect and restores the weak ball, walls,
    /// colliders, targets and ranges, without restoring the shadows.
    /// </summary>
    public IEnumerator onRuinsReset()
    {
        if (chargeEfx_ != null)
            chargeEfx_.stop();

        resetWeakPoint(ballParts_);
        isCharge_ = false;
        bossBase_.isWallEnable_ = true;
        bossBase_.slave_[0].isWallEnable_ = true;
        bossBase_.setCoreColliderActive(true);
        bossBase_.TargetManager.activateAll(true);

        PoliticTargetPoint[] targets = bossBase_.TargetManager.TargetPoints;
        if (targets != null)
        {
            for (int i = 0; i < targets.Length; i++)
            {
                targets[i].Range = oriRange[i];
            }
        }

        bossBase_.recalcPoliticRange();

        bigWave_.stop();

        yield return null;
    }

    /// <summary>
    /// Lifts again in place between presses: the attack5 entry and reel without moving, using the
    /// fast ground-tap mask 7 during the reel and then going back to 63.
    /// </summary>
    public IEnumerator onAttack5_reraise()
    {
        sendForceAction("onAttack5_reraise");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        bossBase_.TimeScale = 1.0f;

        bossBase_.slave_[0].AnimationController.play("attack5_in", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_in");
        while (e_.MoveNext())
        {
            yield return null;
        }


        // Mask 7 gives one tap every 8 frames while reeling.
        footEffectId_ = "eff_bo01_0045m";
        footEffectSpan_ = 7;

        bossBase_.slave_[0].AnimationController.play("attack5_reel", bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onAttack5_raise", () => { });
        e_ = onMotionWait("attack5_reel");
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("attack5_reelmove", bossBase_.TimeScale);
        bossBase_.AnimationController.play("attack5_reelmove", bossBase_.TimeScale);

        bossBase_.slave_[0].AnimationController.play("attack5_reelcomp", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_reelcomp");
        while (e_.MoveNext())
        {
            yield return null;
        }


        footEffectId_ = "eff_bo01_0045";
        footEffectSpan_ = 63;


        bossBase_.slave_[0].AnimationController.play("attack5_wait", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_wait");
        while (e_.MoveNext())
        {
            yield return null;
        }


        endIdleMotion_ = "attack5_wait";
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }
    /// <summary>
    /// Raises and rolls to a corner. It re-arms the ball, picks the destination by the parity of
    /// shiftCnt_, faces the middle point, and moves in parallel with the reel motion.
    /// </summary>
    public IEnumerator onAttack5_raise()
    {
        sendForceAction("onAttack5_raise");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        resetWeakPoint(ballParts_);
        bossBase_.TimeScale = 1.0f;
        bossBase_.IsSyncSlave_ = true;
        isBroken_ = false;
        shiftCnt_++;
        startPos_ = bossBase_.Position;
        // shiftCnt_ values 1, 3 and 5 go to leftPos (5,5); 2 and 4 go to rightPos (43,43).
        if ((shiftCnt_ & 1) != 0)
        {
            nextPos_ = bossBase_.getGrid2WorldPosition(leftPos);
        }
        else
        {
            nextPos_ = bossBase_.getGrid2WorldPosition(rightPos);
        }

        // Half the corner difference: ((43-5)/2, (43-5)/2) = (19,19), the cell faced while
        // rolling.
        targetPosition_ = new Vector2((rightPos.x-leftPos.x)/2,(rightPos.y-leftPos.y)/2);
        
        bossBase_.slave_[0].AnimationController.play("attack5_in", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_in");
        while (e_.MoveNext())
        {
            yield return null;
        }


        footEffectId_ = "eff_bo01_0045m";
        footEffectSpan_ = 7;

        bossBase_.slave_[0].AnimationController.play("attack5_reel", bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onAttack5_raise", () => { });

        IEnumerator move = MoveAndRoll(startPos_, nextPos_, bossBase_.getGrid2WorldPosition(targetPosition_), rollSpeed_);
        e_ = onMotionWait("attack5_reel");
        soundPlayer_.sePlay("nt_bat_093");
        while (e_.MoveNext())
        {
            // The move advances once per frame alongside the reel; after the reel ends, the loop
            // below finishes the rest.
            move.MoveNext();// こちらを先に叩く
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("attack5_reelmove", bossBase_.TimeScale);
        bossBase_.AnimationController.play("attack5_reelmove", bossBase_.TimeScale);
        while (move.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("attack5_reelcomp", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_reelcomp");
        while (e_.MoveNext())
        {
            yield return null;
        }


        footEffectId_ = "eff_bo01_0045";
        footEffectSpan_ = 63;


        bossBase_.slave_[0].AnimationController.play("attack5_wait", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_wait");
        while (e_.MoveNext())
        {
            yield return null;
        }


        endIdleMotion_ = "attack5_wait";
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// Shield slam: attack5, then the press event at the start of attack5_after, then idle_fight
    /// and a jittered wait.
    /// </summary>
    public IEnumerator onAttack5_press()
    {
        sendForceAction("onAttack5_press");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        BossBehavior_01_0007_shield shh = shield_;

        bossBase_.TimeScale = 1.0f;
        bossBase_.IsSyncSlave_ = true;
        isBroken_ = false;
        soundPlayer_.sePlay("nt_bat_100");

        bossBase_.slave_[0].AnimationController.play("attack5", bossBase_.TimeScale);
        e_ = onMotionWait("attack5");
        while (e_.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("attack5_after", bossBase_.TimeScale);
        shh.onAttack5_pressEvent();

        e_ = onMotionWait("attack5_after");
        while (e_.MoveNext())
        {
            yield return null;
        }
        endIdleMotion_ = "idle_fight";


        bossBase_.slave_[0].ActivityController.play("onAttack5_press", () => { });

        e_ = onWait(endIdleMotion_, getActionWait());
        while (e_.MoveNext())
        {
            yield return null;
        }

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }
    /// <summary>
    /// Rolls back to the start cell facing lookDirList_g row 1, with the same reel and ground-tap
    /// pattern as onAttack5_raise.
    /// </summary>
    public IEnumerator onAttack5_wave()
    {
        sendForceAction("onAttack5_wave");
        bossBase_.slave_[0].BossBehavior.sendForceParam();

        bossBase_.TimeScale = 1.0f;

        shiftCnt_++;
        startPos_ = bossBase_.Position;
        nextPos_ = bossBase_.getGrid2WorldPosition(firstPos_);
        targetPosition_ = new Vector2(lookDirList_g[1, 0], lookDirList_g[1, 1]);

        bossBase_.slave_[0].AnimationController.play("attack5_in", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_in");
        while (e_.MoveNext())
        {
            yield return null;
        }


        footEffectId_ = "eff_bo01_0045m";
        footEffectSpan_ = 7;

        bossBase_.slave_[0].AnimationController.play("attack5_reel", bossBase_.TimeScale);
        bossBase_.slave_[0].ActivityController.play("onAttack5_raise", () => { });

        IEnumerator move = MoveAndRoll(startPos_, nextPos_, bossBase_.getGrid2WorldPosition(targetPosition_), rollSpeed_);
        e_ = onMotionWait("attack5_reel");
        soundPlayer_.sePlay("nt_bat_093");
        while (e_.MoveNext())
        {
            move.MoveNext();// こちらを先に叩く
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("attack5_reelmove", bossBase_.TimeScale);
        bossBase_.AnimationController.play("attack5_reelmove", bossBase_.TimeScale);
        while (move.MoveNext())
        {
            yield return null;
        }

        bossBase_.slave_[0].AnimationController.play("attack5_reelcomp", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_reelcomp");
        while (e_.MoveNext())
        {
            yield return null;
        }


        footEffectId_ = "eff_bo01_0045";
        footEffectSpan_ = 63;


        bossBase_.slave_[0].AnimationController.play("attack5_wait", bossBase_.TimeScale);
        e_ = onMotionWait("attack5_wait");
        while (e_.MoveNext())
        {
            yield return null;
        }


        endIdleMotion_ = "attack5_wait";
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }


    /// <summary>
    /// Chooses a living enemy on the opposite side. Near and Middle pick the one closest to the
    /// boss, Far picks the farthest, and None keeps the first living one. It returns null when the
    /// list is empty or no enemy is alive.
    /// </summary>
    private PoliticMonster getTargetInfo(SearchType type)
    {
        List<PoliticMonster> monList = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
        if (monList.Count == 0)
            return null;
        PoliticMonster target = monList[0];
        for (int i = 1; i < monList.Count && target.IsDead; i++)
            target = monList[i];
        switch (type)
        {
            case SearchType.Near:
                for (int i = 1; i < monList.Count; ++i)
                {
                    if (monList[i].IsDead)
                        continue;
                    Vector3 r = target.Position - bossBase_.Position;
                    if (r.magnitude > (monList[i].Position - bossBase_.Position).magnitude)
                        target = monList[i];
                }
                break;
            case SearchType.Middle:
                for (int i = 1; i < monList.Count; ++i)
                {
                    if (monList[i].IsDead)
                        continue;
                    Vector3 r = target.Position - bossBase_.Position;
                    if (r.magnitude > (monList[i].Position - bossBase_.Position).magnitude)
                        target = monList[i];
                }
                break;
            case SearchType.Far:
                for (int i = 1; i < monList.Count; ++i)
                {
                    if (monList[i].IsDead)
                        continue;
                    Vector3 r = target.Position - bossBase_.Position;
                    if (r.magnitude < (monList[i].Position - bossBase_.Position).magnitude)
                        target = monList[i];
                }
                break;
            default:
                break;
        }
        if (target.IsDead)
            return null;
        return target;
    }



    /// <summary>
    /// Phase-one loop, which runs only on the host. It searches, checks the farthest attacker near
    /// the shield, and then either fires a counter volley or returns to face forward and picks a
    /// turn or an attack from the search result.
    /// </summary>
    public IEnumerator onActionSequence()
    {
        sendForceAction("onActionSequence");

        if (!bossBase_.getHost())
            yield break;

        IEnumerator e = null;
        // CellSize * (bullet_range + 10): a bullet_range of 14 on a 30-unit grid gives 720 units.
        snipeOutRange_ = map_.field_.MainGrid.CellSize * (getSnipeRange() + 10);

        stopWeakPoint();
        shield_.onRepairShield_light();

        while (true)
        {
            elapsedFrame_ = 0;
            e = onSearchEnemy();
            while (e.MoveNext())
                yield return null;

            // The result is read from targetMonster_; the returned position is discarded.
            getFarestEnemyPos_range(shield_.shieldPressNode_.position, 1206.9271f);

            PoliticMonster shieldFar = targetMonster_;
            if (shieldFar != null)
            {
                Vector3 dif = (shieldFar.Position - ballNode_.position);
                float targetDst = dif.magnitude;
                // A fixed ShotFar threshold picks out long-range attackers. Inside snipeOutRange_
                // they trigger counter mode; outside it they widen snipeOutRange_ by a fixed step
                // for the next cycle.
                if (shieldFar != null && shieldFar.attackAbility_.ShotFar > 301.73178f)
                {
                    if (snipeOutRange_ > targetDst)
                    {
                        isCoreDamage_ = true;
                    }
                    else
                    {
                        snipeOutRange_ += 30.173178f;
                    }
                }
            }
                //atk_pos最大き数値・facotry maxを採用すべきだが・・
                //最も射程が長いボス除いた各クラスの最大数値は(界異:33.6m   ネオス:300.8m   トリト:301.73178m)

            if (isCoreDamage_ && bossBase_.brain_.Random.Range(0, 100) < getSnipeFreq())
            {
                // Counter mode has passed the shoot_ratio draw, so the angry idle becomes the end
                // idle.
                endIdleMotion_ = "idle_angry";

                
                // The angry wind-up is skipped when the target is a PoliticMonsterModel. Otherwise
                // onCounterWait is sent; it has the same steps as this loop.
                if (!(targetMonster_ is PoliticMonsterModel))
                {
                    sendForceAction("onCounterWait");
                    e = onMotionWait(endIdleMotion_);
                    while (e.MoveNext())
                    {
                        if (bossBase_.HpL < getSwitchDamageL())
                        {
                            //ここの処理はダウン中に処理されていないため　ここに入ることはないはず
                            if (aiMode_ == 0)
                            {
                                if (bossBase_.HpL < getSwitchDamageL())
                                    isNeedModeChange_ = true;
                            }
                            yield break;
                        }

                        if (bossBase_.AnimationController.isMotionEnd)
                            break;
                        yield return null;
                    }
                }

                // onCounterSync, sent here, has the same steps as the volley below.
                sendForceAction("onCounterSync");

                int shootCnt = getSnipeCount();
                for (int i = 0; i < shootCnt; ++i)
                {
                    e = onAttack3();
                    while (e.MoveNext())
                        yield return null;

                    e = waitSec(snipeWait);
                    while (e.MoveNext())
                    {
                        yield return null;
                    }
                    waterGun_.stop();

                    // Crossing the HP threshold mid-volley ends the sequence, and onIdle then
                    // handles the switch.
                    if (bossBase_.HpL < getSwitchDamageL())
                    {
                        if (aiMode_ == 0)
                        {
                            if (bossBase_.HpL < getSwitchDamageL())
                                isNeedModeChange_ = true;
                        }
                        yield break;
                    }
                    Vector3 minTargetPos = getNearestEnemyPos();

                    // Leaves counter mode when the nearest enemy is beyond snipeOutRange_, or when
                    // there is neither a target nor a targetMonster_. It then resets the reach to
                    // its base value.
                    if ((bossBase_.Position - minTargetPos).magnitude > snipeOutRange_
                            || (findTarget() == NullTarget && targetMonster_ == null))
                    {
                        e = onMotionWait("angry_idle");
                        while (e.MoveNext())
                        {
                            yield return null;
                        }

                        float w = bossBase_.AnimationController.MotionTime * 3;
                        IEnumerator e2 = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
                        while (e2.MoveNext())
                            yield return null;

                        endIdleMotion_ = "idle";
                        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);

                        isCoreDamage_ = false;
                        snipeOutRange_ = map_.field_.MainGrid.CellSize * (getSnipeRange() + 10);
                        break;
                    }
                }

            }
            else
            {
                // Not countering: sends onCounterReturn, whose steps are repeated here.
                sendForceAction("onCounterReturn");
                float w = bossBase_.AnimationController.MotionTime * 3;
                endIdleMotion_ = "idle";
                bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
                IEnumerator e2 = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
                while (e2.MoveNext())
                    yield return null;
                isCoreDamage_ = false;
                if (isBackAtk_ == 0)
                {
                    // Turns to the other look row with a turn_rate-percent chance, and only when
                    // the search classified an enemy and no turn already happened during the
                    // search.
                    if (searchType_ != SearchType.None && looked_ == 0 && bossBase_.brain_.Random.Range(0, 100) < getTurnRate())
                    {// 遠くとかから攻められた場合に，Lookをするように
                        lookDir_++;
                        // With two rows, lookDir_ toggles from 0 to 1 and from 1 to 0.
                        lookDir_ %= (int)lookDirList_g.GetLongLength(0);
                        targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                        e = onLookAtBody();
                        while (e.MoveNext())
                        {
                            yield return null;
                        }

                        lookRollDir_ = lookDir_;

                        sendForceParam(lookDir_);

                    }
                    else
                    {
                        //lookが2回起こることを防ぐための措置
                        if (looked_ == 0)
                        {
                            // A Near search result triggers the melee and Far the long attack.
                            // onSearchEnemy never produces Middle.
                            if (searchType_ == SearchType.Near)
                            {
                                e = onAttack1();
                                while (e.MoveNext())
                                    yield return null;

                            }
                            else if (searchType_ == SearchType.Far)
                            {
                                e = onAttack2();
                                while (e.MoveNext())
                                    yield return null;
                            }
                        }
                    }
                }
                isBackAtk_ = 0;
                targetMonster_ = null;

                // A target with negative x is replaced by the current look row.
                if (targetPosition_.x < 0)
                {
                    targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                    bossBase_.TargetPosition = targetPosition_;
                }

                // The threshold was crossed without a down, so the switch starts from here.
                if (isSwitchHP())
                {
                    bossBase_.ActivityController.play("onSwitchMode2", () => { });
                }
            }

        }
    }

    /// <summary>
    /// Phase-two loop. It rolls to a corner, then runs a random number of press rounds, between 1
    /// and hummer_count, each with a sniping window. Every ruin_switch_count cycles it adds a wave,
    /// a press and the ruin.
    /// </summary>
    public IEnumerator onActionSequence2nd()
    {

        sendForceParam();
        IEnumerator e = null;

        while (true)
        {
            elapsedFrame_ = 0;
            e = onAttack5_raise();
            while (e.MoveNext())
            {
                // checkAndSwitchDown is polled each frame of the movement and press steps, so a
                // ball that died while the core was down forces onDamage.
                checkAndSwitchDown();
                yield return null;
            }


            int sp = bossBase_.brain_.Random.Range(1, getHummerCount());
            switchPressCount_ = getRuinSwitchCount();
            for (int s = 0; s < sp; ++s)
            {
                elapsedFrame_ = 0;
                // Sniping window in frames: an idling wait of 3 s at 0.02 s per step gives 150.
                int waitCnt_ = (int)(getIdlingWait() / Time.fixedDeltaTime);
                int cnt = 0;
                // Phase-two reach: 14 cells.
                snipeOutRange_ = map_.field_.MainGrid.CellSize * snipeRange;


                while (elapsedFrame_ < waitCnt_)
                {
                    Vector3 minTargetPos = getNearestEnemyPos();
                    int shootCnt = getSnipeCount();
                    // A volley starts only when the nearest enemy is inside the reach. Each shot
                    // checks the range again, but the snipeWait pause runs either way.
                    if ((minTargetPos - bossBase_.Position).magnitude < snipeOutRange_)
                    {
                        for (cnt = 0; cnt < shootCnt; ++ cnt)
                        {
                            minTargetPos = getNearestEnemyPos();
                            if ((minTargetPos - bossBase_.Position).magnitude < snipeOutRange_)
                            {// 射撃できる状態にあるなら

                                e = onAttack6();
                                
                                while (e.MoveNext())
                                {
                                    yield return null;
                                }
                            }
                            e = waitSec(snipeWait);
                            while (e.MoveNext())
                            {
                                yield return null;
                            }
                            waterGun_.stop();
                        }
                    }
                    // A full volley adds an idling pause. Out of range, cnt stays 0 and the loop
                    // only waits one frame.
                    if (cnt >= shootCnt)
                    {
                        e = waitSec(getIdlingWait());
                        while (e.MoveNext())
                        {
                            yield return null;
                        }
                    }

                    yield return null;
                }

                // onWatchCenter, sent here, has the same steps as the face-forward turn run below.
                sendForceAction("onWatchCenter");
                float w = attack3Wait_ * 3;
                e = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
                while (e.MoveNext())
                    yield return null;

                e = onAttack5_press();
                while (e.MoveNext())
                {
                    checkAndSwitchDown();
                    yield return null;

                }
                e = onWait(endIdleMotion_, getIdlingWait());
                while (e.MoveNext())
                {
                    checkAndSwitchDown();
                    yield return null;

                }
                // Lifts again only between presses: with sp 3, after rounds 1 and 2.
                if (sp - (s + 1) > 0)
                {
                    e = onAttack5_reraise();
                    while (e.MoveNext())
                    {
                        checkAndSwitchDown();
                        yield return null;

                    }
                }
            }
            pressCount_++;
            // With ruin_switch_count 3, the wave, press and ruin run on cycles 3, 6 and 9, because
            // the count resets to 0 afterwards.
            if (pressCount_ >= switchPressCount_)
            {
                e = onAttack5_wave();
                while (e.MoveNext())
                {
                    checkAndSwitchDown();
                    yield return null;
                }
                
                e = onAttack5_press();
                while (e.MoveNext())
                {
                    checkAndSwitchDown();
                    yield return null;
                }
                e = onChangeRuins();
                while (e.MoveNext())
                {
                    yield return null;

                }
                float idleTime = getIdlingWait();
                e = onWait(endIdleMotion_, idleTime);
                while (e.MoveNext())
                {
                    checkAndSwitchDown();
                    yield return null;


                }
                pressCount_ = 0;
            }

            if (targetPosition_.x < 0)
            {
                targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                bossBase_.TargetPosition = targetPosition_;
            }
        }
    }
    /// <summary>
    /// Registered face-forward turn before a press, over three times attack3Wait_.
    /// </summary>
    public IEnumerator onWatchCenter()
    {
        float w = attack3Wait_ * 3;
        IEnumerator e = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
        while (e.MoveNext())
            yield return null;
        yield return null;
    }
    /// <summary>
    /// Registered copy of the angry wind-up in onActionSequence. It stops early when HP crosses the
    /// threshold.
    /// </summary>
    public IEnumerator onCounterWait()
    {
        endIdleMotion_ = "idle_angry";
        IEnumerator e = onMotionWait(endIdleMotion_);
        while (e.MoveNext())
        {
            if (bossBase_.HpL < getSwitchDamageL())
            {
                if (aiMode_ == 0)
                {
                    if (bossBase_.HpL < getSwitchDamageL())
                        isNeedModeChange_ = true;
                }
                yield break;
            }

            if (bossBase_.AnimationController.isMotionEnd)
                break;
            yield return null;
        }
        yield return null;
    }
    /// <summary>
    /// Registered copy of the counter volley, with the same exit rule.
    /// </summary>
    public IEnumerator onCounterSync()
    {
        int shootCnt = getSnipeCount();
        IEnumerator e = null;

        for (int i = 0; i < shootCnt; ++i)
        {
            e = onAttack3();
            while (e.MoveNext())
                yield return null;

            e = waitSec(snipeWait);
            while (e.MoveNext())
                yield return null;

            // 追撃モードの解除条件は，離れる ・・・・カウントして，超えたら
            waterGun_.stop();
            Vector3 minTargetPos = getNearestEnemyPos();
            if ((bossBase_.Position - minTargetPos).magnitude > snipeOutRange_
                    || (findTarget() == NullTarget && targetMonster_ == null))
            {

                e = onMotionWait("angry_idle");
                while (e.MoveNext())
                {
                    yield return null;
                }

                float w = bossBase_.AnimationController.MotionTime * 3;
                IEnumerator ex = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
                while (ex.MoveNext())
                    yield return null;

                endIdleMotion_ = "idle";
                bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
                isCoreDamage_ = false;
                snipeOutRange_ = map_.field_.MainGrid.CellSize * (getSnipeRange() + 10);
                break;
            }
        }
        yield return null;
    }
    /// <summary>
    /// Registered copy of the non-counter return to facing forward.
    /// </summary>
    public IEnumerator onCounterReturn()
    {
        float w = bossBase_.AnimationController.MotionTime * 3;
        endIdleMotion_ = "idle";
        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
        IEnumerator ex = onLookAtNoAnim(getForwardOffsetPosition(1000), w);
        while (ex.MoveNext())
            yield return null;

        isCoreDamage_ = false;
        yield return null;
    }

    /// <summary>
    /// 敵検索のアクション
    /// </summary>
    /// <returns>IEnumerator.</returns>
    public IEnumerator onSearchEnemy()
    {
        // Search window. It resets the per-cycle state, classifies enemies by grid around the
        // shield every frame until waitSearchTime_ elapses, then compares the current target
        // direction with the one at entry and either turns or flags a back attack.
        looked_ = 0;
        nowTarget_ = targetPosition_;
        searchType_ = SearchType.None;

        while (elapsedFrame_ < waitSearchTime_ / Time.fixedDeltaTime)
        {
            //shieldNodeがxzで回転しないとのことだったので,
            Transform tr = shield_.shieldPressNode_;
            // front points to the boss's forward point and dst to the look target, both measured
            // from the shield press node. Their dot product limits the Far pick to within 27
            // degrees (cos 27° is about 0.89).
            Vector3 front = getForwardOffsetPosition(1000) - tr.position;
            Vector3 dst = bossBase_.getGrid2WorldPosition(targetPosition_) - tr.position;
            float dot = Vector3.Dot(Vector3.Normalize(front), Vector3.Normalize(dst));

            if (bossBase_.getHost())
            {
                // Near within 8 cells. The Far check comes later and overwrites it, so Far wins
                // when both pass.
                if (searchByGrid(shield_.shieldPressNode_.position, smallRange + 3, true))
                    searchType_ = SearchType.Near;
                if (searchByGrid(shield_.shieldPressNode_.position, middleRange, true) && bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1
                                                  && dot > Mathf.Cos(Mathf.PI * 27 / 180))
                    searchType_ = SearchType.Far;
                if (targetPosition_.x < 0)
                {
                    targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                    bossBase_.TargetPosition = targetPosition_;
                }
            }
            else
            {
                // Clients wait for received data and draw one random number per waiting frame.
                IEnumerator ie =  waitPhotonRecieve();//XY座標を送るので100%受け取ってる(猶予10秒あるので)
                while(ie.MoveNext()){
                    bool br =bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1;//シンクロ動作を確かにするため
                    yield return null;
                }
                if (searchByGrid(shield_.shieldPressNode_.position, smallRange + 3, true))
                    searchType_ = SearchType.Near;
                if (searchByGrid(shield_.shieldPressNode_.position, middleRange, true) && bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1
                                                  && dot > Mathf.Cos(Mathf.PI * 27 / 180))
                    searchType_ = SearchType.Far;
                if (targetPosition_.x < 0)
                {
                    targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                    bossBase_.TargetPosition = targetPosition_;
                }
            }
            yield return null;
        }
        // Turn check after the search: the angle, measured from the boss, between the direction to
        // nowTarget_ (as it was at entry) and the direction to targetPosition_ now.
        Vector3 nt = bossBase_.getGrid2WorldPosition(nowTarget_) - bossBase_.Position;
        Vector3 dt = bossBase_.getGrid2WorldPosition(targetPosition_) - bossBase_.Position;
        nt = Vector3.Normalize(nt);
        dt = Vector3.Normalize(dt);
        float tmp = Vector3.Dot(nt, dt);
        // Beyond about 60 degrees (cos 0.333π ≈ 0.5) a reaction follows. Beyond 85.5 degrees it is
        // a back attack; between the two, the sign of the cross product picks a side.
        if (tmp < Mathf.Cos(Mathf.PI * 0.333f))
        {
            if (tmp < Mathf.Cos(Mathf.PI * 85.5f / 180))
            {
                isBackAtk_ = 1;
            }
            else
            {
                // The Y of the cross product in the XZ plane. A negative value turns row 0 into
                // row 1 (0 - 1 + 2 = 1, mod 2), and a positive value turns row 1 into row 0. The
                // other combinations flag a back attack instead.
                float cross = nt.x * dt.z - nt.z * dt.x;
                if (cross < 0.0f)
                {
                    if (lookDir_ == 0)
                    {
                        lookDir_--;
                        lookDir_ += (int)lookDirList_g.GetLongLength(0);
                        lookDir_ %= (int)lookDirList_g.GetLongLength(0);
                    }
                    else
                    {
                        isBackAtk_ = 1;
                    }
                }
                else if (lookDir_ == 1)
                {
                    lookDir_++;
                    lookDir_ %= (int)lookDirList_g.GetLongLength(0);

                }
                else
                {
                    isBackAtk_ = 1;
                }

                // The turn runs even when only a back attack was flagged, in which case it faces
                // the current row.
                targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);

                IEnumerator e = onLookAtBody();
                while (e.MoveNext())
                {
                    yield return null;
                }
                lookRollDir_ = lookDir_;
                looked_ = 1;

                sendForceParam(lookDir_);
            }
        }
        else
        {
            targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
            bossBase_.TargetPosition = targetPosition_;
        }

        sendForceParam();
    }

    /// <summary>
    /// Phase-two search variant centred on the boss. Middle within 17 cells, else Near within 5
    /// cells; Far within 21 cells with a one-in-ten draw overrides both.
    /// </summary>
    public IEnumerator onSearchEnemy2nd()
    {
        nowTarget_ = targetPosition_;
        searchType_ = SearchType.None;
        while (elapsedFrame_ < waitSearchTime_ / Time.fixedDeltaTime)
        {
            // 検索時間の間をグリッド単位で抽出して決定する形を類似させる。


            if (bossBase_.getHost())
            {
                if (searchByGrid(middleRange, true))
                {
                    searchType_ = SearchType.Middle;
                }
                else if (searchByGrid(smallRange, true))
                {
                    searchType_ = SearchType.Near;
                }

                if (searchByGrid(longRange, true) && bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1)
                    searchType_ = SearchType.Far;

                if (targetPosition_.x < 0)
                {
                    targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                    bossBase_.TargetPosition = targetPosition_;
                }
            }
            else
            {
                IEnumerator ie = waitPhotonRecieve();
                while(ie.MoveNext()){
                    // シンクロ動作を確かにするため
                    bool br = bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1;
                    yield return null;
                }
                if (searchByGrid(middleRange, true))
                {
                    searchType_ = SearchType.Middle;
                }
                else if (searchByGrid(smallRange, true))
                {
                    searchType_ = SearchType.Near;
                }

                if (searchByGrid(longRange, true) && bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1)
                    searchType_ = SearchType.Far;

                if (targetPosition_.x < 0)
                {
                    targetPosition_ = new Vector2(lookDirList_g[lookDir_, 0], lookDirList_g[lookDir_, 1]);
                    bossBase_.TargetPosition = targetPosition_;
                }
            }


            yield return null;

        }
        sendForceParam();
    }

    /// <summary>
    /// パイロットの体の向きを変える
    /// </summary>
    /// <param name="targetPos"></param>
    public void adjustBodyLook(Vector3 targetPos)
    {
        // Turns only the pilot body, on the XZ plane, toward targetPos. The parameters are sent
        // before the rotation is applied.
        Vector3 selfPos = bodyNode_.transform.position;
        selfPos.y = 0.0f;
        targetPos.y = 0.0f;
        Vector3 direction = Vector3.Normalize(targetPos - selfPos);

        sendForceParam();
        bodyNode_.transform.rotation = Quaternion.LookRotation(direction);
    }

    /// <summary>
    /// パイロットの体の向きを上記関数に対して，targetを与えていない場合に，前方に設定する
    /// </summary>
    public void adjustBodyLookForward()
    {
        adjustBodyLook(getForwardOffsetPosition(1000));
    }

    /// <summary>
    /// VelocityからTransform.Rotationを求める & 到達確認
    /// </summary>
    /// <param name="rootTrans">Transform</param>
    /// <param name="targetDir">Direction</param>
    /// <param name="velocity">Speed</param>
    /// <returns>Boolean to decide completion</returns>
    public bool rotateFromVelocity_trans(Transform rootTrans, Vector3 targetDir, float velocity)
    {
        // Rotates rootTrans toward targetDir by at most velocity * fixedDeltaTime degrees per call
        // and reports whether it has arrived; 90 degrees per second at 0.02 s moves 1.8 degrees
        // per call. A near-zero velocity or a zero direction returns true without rotating.
        bool isTargetReached = true;

        // 値が異常な場合は何もしない
        if (Mathf.Abs(velocity) <= Single.Epsilon || targetDir.sqrMagnitude == 0)
        {
            return isTargetReached;
        }

        // 現在の角度と、目標角度をQuaternionで取得
        Quaternion currentRot = rootTrans.rotation;
        Quaternion targetRot = Quaternion.LookRotation(targetDir);

        // 到達判定用に、現在の角度から目標角度の差分を算出する
        Vector3 deltaAngle = PoliticUtil.deltaAngle(currentRot.eulerAngles, targetRot.eulerAngles);
        // Arrival means the Euler delta's squared length is at most 3; for example, (1, 1, 0.5)
        // gives 2.25 and snaps.
        isTargetReached = (deltaAngle.sqrMagnitude <= rotateFixThreshold_g.sqrMagnitude);

		Quaternion resultRot;
        if (isTargetReached)
        {
            // 規定以下の差分の場合、目標回転角度を設定する
            resultRot = targetRot;
        }
        else
        {
            // 差分の計算
            // deltaTimeをかけて、肉眼表示の角度算出を補正
            float rotateVelocity = velocity * Time.fixedDeltaTime;
            resultRot = Quaternion.RotateTowards(currentRot, targetRot, rotateVelocity);
        }

        // 回転を実行
        rootTrans.rotation = resultRot;

        return (isTargetReached);
    }

    /// <summary>
    /// 傾く〜右向く
    /// </summary>
    /// <returns>IEnumerator</returns>
    protected IEnumerator onLookAtImplement(params String[] anim)
    {
        // isRolling_ stays true until the turn completes, so onIdle or onDamage1 can finish an
        // interrupted turn.
        isRolling_ = true;
        adjustBodyLookForward();

        Vector3 selfPos = bossBase_.Position;
        Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
        Vector3 direction = Vector3.Normalize(targetPos - selfPos);
        Quaternion oldRotation = bossBase_.Rotation;
        Quaternion newRotation = Quaternion.LookRotation(direction);
        Vector3 deltaAngle = PoliticUtil.deltaAngle(oldRotation.eulerAngles, newRotation.eulerAngles);
        // A negative yaw delta picks the left animation.
        string animationName = 0 > deltaAngle.y ? anim[0] : anim[1];
        float speed = bossBase_.AnimationTable.getSpeed(animationName);
        // A missing speed in the table falls back to 10.
        if (speed == 0)
        {
            speed = 10;
        }

        sendForceParam();

        // Already facing the target: no turn animation, straight to the end idle.
        if (bossBase_.rotateFromVelocityXZ(direction, speed))
        {
            isRolling_ = false;
            bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
            yield break;
        }

        // Outside attack5, the turn plays _in, loops the turn, shakes the camera, then plays _end
        // with the rotate effect. During attack5 it only rotates.
        if (bossBase_.AnimationController.PlayingAnimation.IndexOf("attack5")<0)
        { 
        IEnumerator e = onMotionWait(animationName + "_in");
        bossBase_.slave_[0].AnimationController.play(animationName + "_in", bossBase_.TimeScale);
        while (e.MoveNext())
        {
            yield return null;
        }

        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
        bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
        while (!bossBase_.rotateFromVelocityXZ(direction, speed))
        {
            yield return null;
        }

        shakeCamera(24, 1);

        e = onMotionWait(animationName + "_end");
        bossBase_.slave_[0].AnimationController.play(animationName + "_end", bossBase_.TimeScale);

        playAttackEffect("rotate", shield_.shieldPressNode_.position);
        while (e.MoveNext())
        {
            yield return null;
        }
        }
        else
        {
            while (!bossBase_.rotateFromVelocityXZ(direction, speed))
            {
                yield return null;
            }
        }
        isRolling_ = false;
        isNeedCentering_ = false;
        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);

    }

    /// <summary>
    /// Marks the core as up and synced before turning.
    /// </summary>
    public IEnumerator onLookAtBody()
    {
        sendForceAction("onLookAtBody");
        bossBase_.IsSyncSlave_ = true;
        bossBase_.isCanSwitchIdle_ = true;
        isBroken_ = false;

        return onLookAtImplement("rotation_l", "rotation_r", "c_rotation_l", "c_rotation_r");
    }

    /// <summary>
    /// Turns the pilot body to face targetPos over about spanTime seconds. For example, 90 degrees
    /// over 1.5 s gives 60 degrees per second, 1.2 degrees per 0.02 s step, or about 75 steps. It
    /// ends by setting the exact rotation.
    /// </summary>
    public IEnumerator onLookAtNoAnim(Vector3 targetPos, float spanTime)
    {
        Vector3 selfPos = bodyNode_.position;
        selfPos.y = 0.0f;
        targetPos.y = 0.0f;
        Vector3 direction = Vector3.Normalize(targetPos - selfPos);
        Quaternion oldRotation = bodyNode_.rotation;
        Quaternion newRotation = Quaternion.LookRotation(direction);
        Vector3 deltaAngle = PoliticUtil.deltaAngle(oldRotation.eulerAngles, newRotation.eulerAngles);

        float speed = Mathf.Abs(deltaAngle.y / spanTime);

        if (speed == 0)
        {
            speed = 10;
        }

        sendForceParam();
        if (rotateFromVelocity_trans(bodyNode_, direction, speed))
        {
            yield break;
        }

        while (!rotateFromVelocity_trans(bodyNode_, direction, speed))
        {
            yield return null;

        }

        bodyNode_.transform.rotation = newRotation;
    }

    /// <summary>
    /// Finishes the running step e_, plays the end idle, and then yields forever without returning.
    /// </summary>
    public override IEnumerator onEnd()
    {
        sendForceAction("onEnd");

        if (e_ != null)
        {
            while (e_.MoveNext())
            {
                yield return null;
            }
        }


        bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);

        while (true)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Signature of the action loops stored in ActionSeq_.
    /// </summary>
    public delegate IEnumerator BossAction();

    /// <summary>
    /// Tuning bundle for this boss. The 20-argument constructor fills its fields by position.
    /// </summary>
    public class Boss07CordinateParam
    {
        public float after_action_wait_;
        public float after_action_wait_rand_;
        public float idling_wait_;
        public float idling_wait_rand_;
        public float charge_time_;
        public float charge_time_rand_;
        public float down_time_;
        public float down_time_short_;
        public float down_time_rand_;
        /// <summary>
        /// HP below which phase two starts.
        /// </summary>
        public long change_hp_l;
        /// <summary>
        /// Armor the ruin charge starts with.
        /// </summary>
        public int ruin_break_damage;

        public float down_roll_sec;
        public float wall_damage;

        //射撃
        public int bullet_num;
        public float bullet_pow;
        public float bullet_range;
        public float shoot_ratio;
        public int hummer_count;

        public int ruin_switch_count;
        public int turn_rate;

        public Boss07CordinateParam()
        {

        }
        /// <summary>
        /// The argument order is fixed: for example, the ninth value goes to down_time_short_ and
        /// the eleventh to down_roll_sec, so callers have to pass values in exactly this order.
        /// </summary>
        public Boss07CordinateParam(
            float aaw,
                    float aawr,
                    float iw
                    , float iwr
                    , float ct
                    , float ctr
                    , float dt
                    , float dtr
                    , float dts
                    , long cd
                    , float drs
                    , float wd
                    , int ruin_break
                    , int bul_num
                    , float bul_pow
                    , float bul_range
                    , float shoot_r
                    , int hummer_cnt
                    , int ruin_cnt
                    , int tr )
        {
            after_action_wait_ = aaw;
            after_action_wait_rand_ = aawr;
            idling_wait_ = iw;
            idling_wait_rand_ = iwr;
            charge_time_ = ct;
            charge_time_rand_ = ctr;
            down_time_ = dt;
            down_time_rand_ = dtr;
            down_time_short_ = dts;
            change_hp_l = cd;
            ruin_break_damage = ruin_break;

            down_roll_sec = drs;
            wall_damage = wd;

            bullet_num = bul_num;
            bullet_pow = bul_pow;
            bullet_range = bul_range;
            shoot_ratio = shoot_r;
            hummer_count = hummer_cnt;
            ruin_switch_count = ruin_cnt;
            turn_rate = tr;
        }
    }
}
