/*
 * Runs one boss monster's combat AI as a chain of coroutines on top of BossBehaviorBase. setup
 * reads timing and damage tuning from the "boss_param_03" table, registers animation-timed
 * callbacks that spawn ground, wing and attack effects, finds skeleton nodes and builds the two
 * wing effect models. onIdle hands control to onRunSequence, which loops forever: it turns toward
 * the current waypoint, moves or spins, runs a burst of attacks chosen by the fixed actionList
 * cycle, then advances actionIndex and goalIndex together. Weak-point breaks, stun and death
 * interrupt through ActivityController, stop the shared charge effect spChargeEff_, and can also
 * advance the cycle. The flags isMove, isRotate_, isAngry, isAttack and isReturn carry decisions
 * from one coroutine to the next, so each coroutine's writes to them shape the following cycle.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class BossBehavior_01_0003 : BossBehaviorBase
{
    /// <summary>
    /// One step of the boss's action cycle, pairing an action type with a grid position; the
    /// constructor fills actionList with these.
    /// </summary>
    public class ActionParam
    {
        /// <summary>
        /// onSelectAttackRoutine sends Attack1 and Attack2 through the same melee-or-fireball range
        /// check, Special1 to the charged onSpecialWepon, and every other value, including None, to
        /// the branch that toggles isMove and may play an idle motion.
        /// </summary>
        public enum ActionType
        {
            None,
            Attack1,
            Attack2,
            Special1,
            Special2,
        }

        public ActionParam(ActionType act, Vector2 pos)
        {
            targetAct = act;
            targetPos = pos;
        }

        public ActionType targetAct { get; set; }

        public Vector2 targetPos { get; set; }
    }

    /// <summary>
    /// Timing and damage tuning for the boss. The field initializers apply only when the
    /// parameterless constructor is used; setup replaces the instance with values read from the
    /// parameter table.
    /// </summary>
    public class Boss03CordinateParam
    {
        public Boss03CordinateParam() { }

        /// <summary>
        /// Argument order is four base times, the cancel damage, the four random spreads in the
        /// same order as the base times, then the attack count; setup passes its table values in
        /// exactly this order.
        /// </summary>
        public Boss03CordinateParam(float a, float i, float c, float d, float cd
            , float ra, float ri, float rc, float rd
            , int ac)
        {
            AfterActionWait = a;
            IdlingWait = i;
            ChargeTime = c;
            DownTime = d;
            CancelDamage = cd;
            AttackCount = ac;

            AfterActionWaitRand = ra;
            IdlingWaitRand = ri;
            ChargeTimeRand = rc;
            DownTimeRand = rd;
        }

        /// <summary>
        /// Base seconds of the wait in onIdleNULL, which adds a random offset drawn between
        /// -AfterActionWaitRand and +AfterActionWaitRand; with the defaults that is about 3.9 to
        /// 4.1 seconds.
        /// </summary>
        public float AfterActionWait = 4.0f;
        /// <summary>
        /// Base seconds of onIdleMoveWait, the pause that onMoveRoutine inserts after each walk or
        /// jump.
        /// </summary>
        public float IdlingWait = 10.0f;
        /// <summary>
        /// Seconds the charge loop lasts in onAttack3 when reached through onSpecialWepon or the
        /// parameterless onAttack3 overload.
        /// </summary>
        public float ChargeTime = 5.0f;
        /// <summary>
        /// Length of the stun loop in onStun; for a raid boss the start and return clip lengths are
        /// subtracted from it instead of adding the random spread.
        /// </summary>
        public float DownTime = 10.0f;
        /// <summary>
        /// HP the boss may lose during the onAttack3 charge; losing more than this aborts the
        /// charge into onDamage.
        /// </summary>
        public float CancelDamage = 10000;
        /// <summary>
        /// Upper bound handed to Random.Range when onRunSequence draws how many actions one cycle
        /// performs.
        /// </summary>
        public int AttackCount = 1;

        public float AfterActionWaitRand = 0.1f;
        public float IdlingWaitRand = 0.1f;
        public float ChargeTimeRand = 0.1f;
        public float DownTimeRand = 0.1f;
    }

    /// <summary>
    /// While true, cycles turn toward the waypoint and walk or jump; the None action flips it, so
    /// the boss alternates between moving cycles and standing cycles.
    /// </summary>
    private bool isMove = true;
    private const float attack1Range_g = 400.0f;
    private float walkRange_v = 30f;
    /// <summary>
    /// onAttack3 draws Random.Range(0, fireballRate) and takes the fireball-or-jump branch only
    /// when the draw is below 2.
    /// </summary>
    private int fireballRate = 3;

    /// <summary>
    /// When true, the next cycle of onRunSequence skips the turn toward the waypoint and clears the
    /// flag; onAfterIdle also reads it to decide whether to run the timed idle.
    /// </summary>
    bool isRotate_ = false;
    /// <summary>
    /// True while onMoveRoutine or a walk, jump or spin is in progress; breakWeakPoint then uses
    /// playAndReturn instead of play so the interrupted activity resumes.
    /// </summary>
    bool isReturn = false;
    /// <summary>
    /// Set by onAttack3, onAttack4 and non-angry onAttack1/onAttack2; breakWeakPoint advances the
    /// action and waypoint cycle only when it is set, then clears it.
    /// </summary>
    bool isAttack = false;
    public string StunWeakNode = "waist";
    string footStampEffect_ = "eff_bo01_0025";
    string footJumpEffect_ = "eff_bo01_0024";
    string wingEffect_ = "eff_bo01_0026";
    string spChargeEffect_ = "eff_bo01_0031";
    string effAnimationName = "bos1_03_ef01";
    string effPrefabName = "bos1_003_ef01";
    string fireChipEffect_ = "eff_bo01_0035";

    /// <summary>
    /// Set in onDead; stops updateFireChipEffect from spawning further fire-chip effects.
    /// </summary>
    bool isDead_ = false;

    string walkSe_ = "nt_bat_041";
    string landingSe_ = "nt_bat_042";
    string shoutSe_ = "nt_bat_043";
    string growlSe_ = "nt_bat_044";
    string punchSe_ = "nt_bat_045";
    string fireSe_ = "nt_bat_046";
    string jumpSe_ = "nt_bat_047";
    string spinSe_ = "nt_bat_048";

    /// <summary>
    /// Stop-short distance passed to the movement coroutines in onRunSimple and onWalkSimple.
    /// </summary>
    private float nextAttackRange;
    /// <summary>
    /// Speed argument given to onMoveAndRotate1 for the travel phase of onSpinTurn.
    /// </summary>
    private float spinTurnSpeed = 1f;
    /// <summary>
    /// World units added along the move direction on every fixed step of onMoveAndRotate1 while the
    /// boss is within 1000 units of its destination.
    /// </summary>
    private float slipForce = 23f;
    /// <summary>
    /// Largest absolute yaw, in degrees, at which onAttack3 will start the fireball approach toward
    /// a far target.
    /// </summary>
    private float shotFireBallDegree = 30f;
    /// <summary>
    /// onRunSequence starts each run with walkWeight = heavyWeight and jumpWeight = lightWeight and
    /// swaps them below half HP; chooseWalkOrJump then walks when a draw in [0, walkWeight +
    /// jumpWeight) is below walkWeight, for example below 7 out of 10.
    /// </summary>
    private int heavyWeight = 7;
    private int lightWeight = 3;
    private int walkWeight = 7;
    private int jumpWeight = 3;
    /// <summary>
    /// Distance that splits opponents into the Near and Far lists in findTargetByRange and the
    /// minimum distance for the fireball approach in onAttack3.
    /// </summary>
    private float FireBallRange = 600f;
    /// <summary>
    /// Near and Far are the indices 0 and 1 of the two lists findTargetByRange returns.
    /// </summary>
    private int Near;
    private int Far = 1;
    /// <summary>
    /// Fixed action cycle read at actionIndex; setNextAction wraps the index, so the eight entries
    /// repeat.
    /// </summary>
    private List<ActionParam> actionList;
    int actionIndex = 0;

    /// <summary>
    /// Nine waypoint grid positions built in the constructor; movePosIndex decides the order they
    /// are visited.
    /// </summary>
    private List<Vector2> goalList;
    private int goalIndex;

    /// <summary>
    /// Set during an attack when a damaged node is in trgNodeList and a random draw passes; the
    /// next cycle's first action then becomes onAngryAttack.
    /// </summary>
    bool isAngry = false;

    /// <summary>
    /// Fraction of the remaining gap covered per fixed step in onMoveAndRotate1 when the boss is
    /// 1000 or more units from its destination.
    /// </summary>
    float jumpRatio = 0.04f;
    /// <summary>
    /// Accumulates fixed steps between fire-chip spawns; playAuraTime is the threshold in seconds.
    /// </summary>
    float elapsedAuraTime_ = 0;
    float playAuraTime = 0.1f;

    /// <summary>
    /// Timer for nailAnimation; duration is the fade time, nailLightIntervalTime the extra hold
    /// before fading back to black, and onDead overwrites duration for its final fade.
    /// </summary>
    float nailLightElapsedTime_ = 0;
    readonly float nailLightIntervalTime = 5.0f;
    float duration = 2.0f;
    int coreShadowIndex = 0;
    /// <summary>
    /// Shader color property on the nail material that nailAnimation and onDead write.
    /// </summary>
    const string baseColorProperty_ = "_SystemColor";

    PoliticMap map_;
    Transform rHandNode_ = null;
    Transform lHandNode_ = null;
    Transform rNoseNode_ = null;
    Transform lFootNode_ = null;
    Transform rFootNode_ = null;
    Transform lWingNode_ = null;
    Transform rWingNode_ = null;
    PoliticMonsterTargetNode ltarget = null;
    PoliticMonsterTargetNode rtarget = null;
    /// <summary>
    /// Filled in setup from the node table; a hit on one of these nodes can make the boss angry.
    /// </summary>
    IList<PoliticMonsterTargetNode> trgNodeList = null;


    GameObject lWingEffectModel_ = null;
    GameObject rWingEffectModel_ = null;

    Animator lWingAnimator_ = null;
    Animator rWingAnimator_ = null;

    TrailRenderer rWingTrail_ = null;
    TrailRenderer lWingTrail_ = null;

    Material nailMat = null;
    /// <summary>
    /// baseClr is the color currently written to the nail material, toClr the fade target,
    /// originalClr the starting color the fade returns to.
    /// </summary>
    Color baseClr,toClr,originalClr;
  
    /// <summary>
    /// Shared damage parameter passed with every ground, wing, charge and fire-chip effect; setup
    /// builds it from the foot stamp effect and overrides side, range and attack.
    /// </summary>
    DamageParameter footDamage_ = null;
    /// <summary>
    /// Handle of the running charge effect; every interrupt and restart stops it and sets it to
    /// null so only one plays at a time.
    /// </summary>
    PoliticEffectBody spChargeEff_ = null;
    SoundPlayer soundPlayer_;
    public Boss03CordinateParam cordinateParam = new Boss03CordinateParam();

    /// <summary>
    /// Builds the action cycle and the waypoint grid and selects the first waypoint before setup
    /// runs; setup later places the boss at goalList[2] regardless.
    /// </summary>
    public BossBehavior_01_0003(BossBase bossBase) : base(bossBase) {
        map_ = ServiceLocator<PoliticMap>.Instance;
        actionList = new List<ActionParam>();
        actionList.Add(new ActionParam(ActionParam.ActionType.Attack1, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.Attack2, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.Special1, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.Attack2, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.Attack1, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.Special1, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.Attack2, Vector2.zero));
        actionList.Add(new ActionParam(ActionParam.ActionType.None, Vector2.zero));

        // The grid uses coordinates 12, 25 and 37 on each axis: index 0 is (25,25), and indices 1
        // to 8 walk around it, starting at (37,25) and ending at (37,37).
        int sp = 25;
        int ofs = 12;
        goalList = new List<Vector2>();
        Vector2 pos = new Vector2(sp, sp);
        goalList.Add(pos);
        pos = new Vector2(sp + ofs, sp);
        goalList.Add(pos);
        pos = new Vector2(sp + ofs, ofs);
        goalList.Add(pos);
        pos = new Vector2(sp, ofs);
        goalList.Add(pos);
        pos = new Vector2(ofs, ofs);
        goalList.Add(pos);
        pos = new Vector2(ofs, sp);
        goalList.Add(pos);
        pos = new Vector2(ofs, sp + ofs);
        goalList.Add(pos);
        pos = new Vector2(sp, sp + ofs);
        goalList.Add(pos);
        pos = new Vector2(sp + ofs, sp + ofs);
        goalList.Add(pos);
        //----8方向

        goalIndex = 1;
        // With goalIndex 1, setNextGoal reads movePosIndex[1] = 0, targets the centre (25,25) and
        // leaves goalIndex at 2.
        setNextGoal();

        // Index 0 makes Attack1 the first action of the cycle.
        actionIndex = 0;
    }

    /// <summary>
    /// Visit order into goalList; for example the first three entries select (37,12), (25,25) and
    /// (12,37).
    /// </summary>
    readonly static int[] movePosIndex = { 2, 0, 6, 2, 1, 8, 4, 3 };

    /// <summary>
    /// アクションを切り替える
    /// </summary>
    void setNextAction()
    {
        // Wraps after the final None entry back to 0; callers pair it with setNextGoal so action
        // and waypoint advance in step.
        actionIndex = (actionIndex + 1) % actionList.Count;
    }

    /// <summary>
    /// Reads the current index before incrementing it and keeps bossBase_.TargetPosition and the
    /// cached targetPosition_ equal; after index 7 goalIndex wraps to 0.
    /// </summary>
    void setNextGoal()
    {
        bossBase_.TargetPosition = goalList[movePosIndex[goalIndex]];
        goalIndex = (goalIndex + 1) % movePosIndex.Length;
        targetPosition_ = bossBase_.TargetPosition;
    }

    /// <summary>
    /// Order matters here: tuning is loaded first, nodes are found before the wing models are
    /// parented to them, and nailMat is searched before its color is read, so the model must
    /// contain a material whose name starts with "b03_light".
    /// </summary>
    public override void setup()
    {
        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

        Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_03");

        string label_aw = "after_action_wait";
        string label_iw = "idling_wait";
        string label_ct = "charge_time";
        string label_dt = "down_time";
        string label_cd = "cancel_damage";
        string label_rawTime = "after_action_wait_rand";
        string label_riwTime = "idling_wait_rand";
        string label_rctTime = "charge_time_rand";
        string label_rdtTime = "down_time_rand";
        string label_at = "attack_count";

        // The attack count is stored as a float in the table and floored here, so 2.9 becomes 2.
        cordinateParam = new Boss03CordinateParam(
              paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_aw)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_iw)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_ct)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_dt)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_cd)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_rawTime)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_riwTime)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_rctTime)
            , paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_rdtTime)
            , Mathf.FloorToInt(paramTbl.getFloatParamByLabel(bossBase_.bossName_, label_at))
            );
       
        // モーションイベント
        List<BossBehaviorBase.AnimationEventParam> animationEventList = new List<BossBehaviorBase.AnimationEventParam>();
        // Each entry names a clip, a time in seconds into it and a callback; several entries with
        // one clip give repeated hits, such as the four onAttack1Event_01 calls in attack1.
        animationEventList.Add(new AnimationEventParam("appearance", 3.3f, onAppearanceEvent_01));
        animationEventList.Add(new AnimationEventParam("attack1", 0.5f, onAttack1Event_01));
        animationEventList.Add(new AnimationEventParam("attack1", 0.525f, onAttack1Event_01));
        animationEventList.Add(new AnimationEventParam("attack1", 0.6f, onAttack1Event_01));
        // getAction_wait supplies the clip's own trigger time from the animation table instead of
        // a fixed second.
        animationEventList.Add(new AnimationEventParam("attack1", bossBase_.AnimationTable.getAction_wait("attack1"), onAttack1Event_01));
        animationEventList.Add(new AnimationEventParam("attack2_3", bossBase_.AnimationTable.getAction_wait("attack2_3"), onAttack2Event_01));
        // One fixed step into the clip, so the shout starts right after attack3_1 begins.
        animationEventList.Add(new AnimationEventParam("attack3_1",Time.fixedDeltaTime*1.0f, onAttack3Event_Shout));
        animationEventList.Add(new AnimationEventParam("attack3_1", bossBase_.AnimationTable.getAction_wait("attack3_1"), onAttack3Event_01));
        //----ジャンプ攻撃
        animationEventList.Add(new AnimationEventParam("attack4", 0.333f, onAttack4Event_JumpStart));
        animationEventList.Add(new AnimationEventParam("attack4", bossBase_.AnimationTable.getAction_wait("attack4"), onAttack4Event_01));
        animationEventList.Add(new AnimationEventParam("stun_start", bossBase_.AnimationTable.getAction_wait("stun_start"), onDeadEvent_01));
        animationEventList.Add(new AnimationEventParam("dead", bossBase_.AnimationTable.getAction_wait("dead"), onDeadEvent_01));

        // Two footsteps per move1 clip: eight fixed steps in and one fixed step before the clip's
        // action time.
        animationEventList.Add(new AnimationEventParam("move1",Time.fixedDeltaTime*8, onStepEvent_01));
        animationEventList.Add(new AnimationEventParam("move1", bossBase_.AnimationTable.getAction_wait("move1")-Time.fixedDeltaTime, onStepEvent_01));
        animationEventList.Add(new AnimationEventParam("jump_01", Time.fixedDeltaTime, onMove2Event_01));
        animationEventList.Add(new AnimationEventParam("jump_02", Time.fixedDeltaTime, onJumpStampEvent));

        animationEventList.Add(new AnimationEventParam("backstep_01", Time.fixedDeltaTime, onStepEvent_01));
        animationEventList.Add(new AnimationEventParam("backstep_02", Time.fixedDeltaTime, onStepEvent_01));

        animationEventList.Add(new AnimationEventParam("rotation_t_00", Time.fixedDeltaTime,onFootStampEvent));
        animationEventList.Add(new AnimationEventParam("rotation_t_00", 0.333f, onLFootGroundEffect01));
        animationEventList.Add(new AnimationEventParam("rotation_t_00", 1.333f, onLFootGroundEffect01));
        animationEventList.Add(new AnimationEventParam("rotation_t_01", Time.fixedDeltaTime, onJumpEvent_01));

        // Wing particles fire every five fixed steps, four times, while the spin jump is in the
        // air.
        animationEventList.Add(new AnimationEventParam("rotation_t_01", Time.fixedDeltaTime*5.0f, onWingParticle));
        animationEventList.Add(new AnimationEventParam("rotation_t_01",  Time.fixedDeltaTime*10.0f, onWingParticle));
        animationEventList.Add(new AnimationEventParam("rotation_t_01", Time.fixedDeltaTime*15.0f, onWingParticle));
        animationEventList.Add(new AnimationEventParam("rotation_t_01", Time.fixedDeltaTime*20.0f, onWingParticle));
        
        animationEventList.Add(new AnimationEventParam("rotation_t_01", bossBase_.AnimationTable.getAction_wait("rotation_t_01"), onJumpStampEvent));

        animationEventList.Add(new AnimationEventParam("rotation_t_02", Time.fixedDeltaTime, onJumpStampEvent));
        animationEventList.Add(new AnimationEventParam("rotation_t_02", 0.3333f, onFootStampEvent));
        // SecToFixedFrame converts 1.5 seconds to fixed frames and multiplying back by
        // fixedDeltaTime gives a time on the fixed-step grid near 1.5 seconds.
        animationEventList.Add(new AnimationEventParam("rotation_t_02", Time.fixedDeltaTime*BossBehaviorBase.SecToFixedFrame(1.5f), onFootStampEvent));
        animationEventList.Add(new AnimationEventParam("rotation_r_01", Time.fixedDeltaTime, onFootStampEvent));
        animationEventList.Add(new AnimationEventParam("rotation_l_01", Time.fixedDeltaTime, onFootStampEvent));
        animationEventList.Add(new AnimationEventParam("idle_01", Time.fixedDeltaTime, onIdle01Event_01));
        animationEventList.Add(new AnimationEventParam("idle_01", 2.0f, onIdle01Event_01));
        // idle_02 stamps the right side at 1.0 and 2.5 seconds, the left side at 1.2 and 2.7, and
        // both at 4.8.
        animationEventList.Add(new AnimationEventParam("idle_02", 1.0f, onIdle02Event_02));
        animationEventList.Add(new AnimationEventParam("idle_02", 1.2f, onIdle02Event_03));
        animationEventList.Add(new AnimationEventParam("idle_02", 2.5f, onIdle02Event_02));
        animationEventList.Add(new AnimationEventParam("idle_02", 2.7f, onIdle02Event_03));
        animationEventList.Add(new AnimationEventParam("idle_02", 4.8f, onIdle02Event_01));

        // The same list is kept on bossBase_ and registered with the base class.
        bossBase_.animationEvent = animationEventList;
        setMotionEvents(animationEventList);

        //ノード
        createBossNode();

        //一部ノードを探しておく
        rHandNode_ = bossBase_.findNode("R_hand");
        // These nodes anchor every ground effect, attack origin and camera focus below.
        lHandNode_ = bossBase_.findNode("L_hand");
        rNoseNode_ = bossBase_.findNode("nose");
        lFootNode_ = bossBase_.findNode("L_footfin");
        rFootNode_ = bossBase_.findNode("R_footfin");

        //翼
        lWingNode_ = bossBase_.findNode("L_wing");
        rWingNode_ = bossBase_.findNode("R_wing");
        Transform waistNode_ = bossBase_.findNode("waist");

        //エフェクト
        GameObject effPrefab = SceneResources.load<GameObject>(effPrefabName);

        // Two instances of one prefab, mirrored in x and parented to each wing so they follow the
        // wing bones.
        lWingEffectModel_ = UnityEngine.Object.Instantiate(effPrefab) as GameObject;
        lWingEffectModel_.transform.parent = lWingNode_;
        lWingEffectModel_.transform.localPosition = new Vector3(-30, 50, -80);
        lWingEffectModel_.transform.localScale = new Vector3(1f, 1f, 1f);
        lWingAnimator_ = lWingEffectModel_.gameObject.GetComponent<Animator>();
        lWingTrail_ = lWingEffectModel_.gameObject.GetComponentInChildren<TrailRenderer>();

        rWingEffectModel_ = UnityEngine.Object.Instantiate(effPrefab) as GameObject;
        rWingEffectModel_.transform.parent = rWingNode_;
        rWingEffectModel_.transform.localPosition = new Vector3(30, 50, -80);
        rWingEffectModel_.transform.localScale = new Vector3(1f, 1f, 1f);
        rWingAnimator_ = rWingEffectModel_.gameObject.GetComponent<Animator>();
        rWingTrail_ = rWingEffectModel_.gameObject.GetComponentInChildren<TrailRenderer>();

        //ターゲットノード
        trgNodeList = new List<PoliticMonsterTargetNode>();
        //ターゲットノード
        Boss_nodeTableAccessor nodeTbl = Singleton<Boss_nodeTableAccessor>.Instance;
        // The node table must be set up before the row lookup below.
        nodeTbl.setup("boss_node_03");
        // The row key is the last index as a string; with three rows the key is "2".
        var nodes = nodeTbl.getNodeName((nodeTbl.Count - 1).ToString());
        for (int i = 0; i < nodes.Count; i++)
        {
            trgNodeList.Add(findTargetNode(nodes[i].ToString()));
        }

        // Every material is checked, so the last one whose name starts with "b03_light" wins.
        SkinnedMeshRenderer smRenderer = bossBase_.dispModel_.GetComponentInChildren<SkinnedMeshRenderer>();

        if (smRenderer != null)
        {
            foreach (Material material in smRenderer.materials)
            {
                if (material.name.StartsWith("b03_light"))
                    nailMat = material;
            }
        }
               
        // originalClr keeps the start color for nailAnimation to return to.
        baseClr = nailMat.GetColor(baseColorProperty_);
        originalClr = baseClr;
        toClr = Color.black;

        // 攻撃エフェクト
        createAttackEffect();

        // Idle状態にする
        bossBase_.ActivityController.play("onInitialWait", () => { });

        //ポジションを物理的に正しい位置にする
        bossBase_.Position = bossBase_.getGrid2WorldPosition(goalList[2]);
        // The boss starts on waypoint goalList[2] at (37,12) and faces goalList[6] at (12,37).
        Vector3 t = bossBase_.getGrid2WorldPosition(goalList[6]);
        bossBase_.quickRotateXZ(Vector3.Normalize(t - bossBase_.Position));

        //ダメージパラメータを更新しておく
        footDamage_ = DamageParameter.createFromEffect(footStampEffect_);
        // Ground effects spawned by the boss count as the Defense side, with range 3 and attack 1.
        footDamage_.event_.attackerSide_ = Side.Type.Defense;
        footDamage_.base_.range_ = 3;
        footDamage_.attack_.attack_ = 1;

        //翼エフェクトを非表示
        stopWingEffect();

        //強制モーション
        List<ForceMotionParam> forceMotionList = new List<ForceMotionParam>();
        // Each name is a coroutine that other peers can be told to run; entries with
        // SetForceMotionParam also carry the target position, and onSpinTurn is registered both
        // with and without it.
        forceMotionList.Add(new ForceMotionParam("onWalkSimple", new SetForceMotionParam(setForceMotionTargetPosition)));
        forceMotionList.Add(new ForceMotionParam("onRotation"));
        forceMotionList.Add(new ForceMotionParam("onSpinTurn"));
        forceMotionList.Add(new ForceMotionParam("onAttack1"));
        forceMotionList.Add(new ForceMotionParam("onAttack2"));
        forceMotionList.Add(new ForceMotionParam("onAttack3"));
        forceMotionList.Add(new ForceMotionParam("onAttack4"));
        forceMotionList.Add(new ForceMotionParam("onDamage"));
        forceMotionList.Add(new ForceMotionParam("onBackStep"));
        forceMotionList.Add(new ForceMotionParam("onStun"));
        forceMotionList.Add(new ForceMotionParam("onDeadDebug"));
        forceMotionList.Add(new ForceMotionParam("onDebugIdle"));
        forceMotionList.Add(new ForceMotionParam("onSideStep"));
        forceMotionList.Add(new ForceMotionParam("onIdle01"));
        forceMotionList.Add(new ForceMotionParam("onIdle02"));
        forceMotionList.Add(new ForceMotionParam("onSpinTurn", new SetForceMotionParam(setForceMotionTargetPosition)));
        forceMotionList.Add(new ForceMotionParam("onSpecialWepon"));
        forceMotionList.Add(new ForceMotionParam("onMoveAndSpinTurn"));
        forceMotionList.Add(new ForceMotionParam("onAngryAttack"));
        forceMotionList.Add(new ForceMotionParam("onJump", new SetForceMotionParam(setForceMotionTargetPosition)));
        forceMotionList.Add(new ForceMotionParam("onIdle"));
        forceMotionList.Add(new ForceMotionParam("onIdleNULL"));
        forceMotionList.Add(new ForceMotionParam("onIdleMoveWait"));
        forceMotionList.Add(new ForceMotionParam("onMove1"));
        forceMotionList.Add(new ForceMotionParam("onMove2", new SetForceMotionParam(setForceMotionTargetPosition)));
        forceMotionList.Add(new ForceMotionParam("onRunSimple"));
        forceMotionList.Add(new ForceMotionParam("onRunSequence"));
        forceMotionList.Add(new ForceMotionParam("onRunAttack1",new SetForceMotionParam(setForceMotionTargetPosition)));
        forceMotionList.Add(new ForceMotionParam("onRunAttack2", new SetForceMotionParam(setForceMotionTargetPosition)));
        forceMotionList.Add(new ForceMotionParam("onBrokenWeakPoint"));
        forceMotionList.Add(new ForceMotionParam("breakWeakPoint"));
        createForceAction(forceMotionList);

        bossBase_.isStunDamage_ = false;

        bossBase_.isCanSwitchIdle_ = false;
    }

    /// <summary>
    /// Sets onIdle as the looping idle action and a callback that restarts onIdle once when the
    /// host is waiting for idle, clearing the flag so it does not repeat.
    /// </summary>
    public override void setHostBehavior()
    {
        // Idle状態にする
        bossBase_.ActivityController.setIdleAction("onIdle");
        bossBase_.ActivityController.setIdleLoop(bossBase_.getHost());
        bossBase_.ActivityController.setForceCallback(()=> {
            if (bossBase_.isWaitHostIdle_)
            {
                bossBase_.ActivityController.play("onIdle", () => { });
                bossBase_.isWaitHostIdle_ = false;
            }
         });
    }
    /// <summary>
    /// Starts the looping BGM and sets isFirstTime_, which makes onAppearance return at once, then
    /// steps the scripted intro frame by frame.
    /// </summary>
    public override IEnumerator onFirstContact()
    {
        PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
        string bgmName = setting.BgmName;
        soundPlayer_.bgmPlayWithPointLoop(bgmName, 0.0f, -1.0f, true);
        isFirstTime_ = true;
        //出現演出
        IEnumerator e = onFirstAppearance();
        while (e.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Scripted intro timed by elapsedFrame_ converted to seconds. seq only moves forward, so each
    /// step fires once even though its time check stays true; at 8.3 seconds onAttack4Event_01
    /// fires, at 12.2 the name banner and special attack play.
    /// </summary>
    public IEnumerator onFirstAppearance()
    {
        MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
        Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_03");
        Fader fader = ServiceLocator<Fader>.Instance;

        string ynameId = paramTbl.getName(bossBase_.bossName_);
        string name = msgTable_.getMessage(ynameId);
        // Name banner created from the boss name in the message table; it plays at 12.2 seconds
        // and is destroyed after the fade.
        var nameObj = new BossBehaviorBase.BossNameEffecter(name, "255,0.59,0.17,1");

        setCameraFocus(lFootNode_.transform.position, 10.0f, false);
        elapsedFrame_ = 0;
        bossBase_.AnimationController.play("first_contact", bossBase_.TimeScale);

        int seq = 0;

        float playTime = bossBase_.AnimationController.getAnimLength("first_contact");
        float aTime = FixedFrameToSec(elapsedFrame_);

        // Runs until the first_contact clip length has elapsed.
        while (FixedFrameToSec(elapsedFrame_) < playTime)
        {
            aTime = FixedFrameToSec(elapsedFrame_);
            if (aTime > 3.1f && seq == 0) {
                setCameraFocus(rNoseNode_.transform.position, 10.0f, false);
                soundPlayer_.sePlaySolo(growlSe_);
                seq = 1;
            }

            if (aTime > 6.1f && seq == 1) {
                bossBase_.zoomCnt = 1;
                seq = 2;
            }

            if (aTime > 7.1f && seq == 2) {
                soundPlayer_.sePlaySolo(spinSe_);
                seq = 3;
            }

            if(aTime > 8.3f && seq == 3) {
                onAttack4Event_01();
                seq = 5;
            }

            if (aTime > 11.2f && seq == 5)
            {
                onAttack3Event_Shout();
                seq = 7;
            }

            if (aTime > 12.2f && seq == 7)
            {
                nameObj.play();
                onAttack3Event_01();
                seq = 10;
            }

            if (aTime > 14.1f && seq == 10) {
                fader.setColor(255f, 255f, 255f);
                fader.play(1f, 2f, true);
                seq = 20;
            }

            yield return null;
        }

        // After the clip, waits for the white fade, then holds idle for 1.5 seconds before the
        // last fader call.
        while (fader.IsRunning)
        {
            yield return null;
        }

        elapsedFrame_ = 0;

        nameObj.destroyFont();

        bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
        elapsedFrame_ = 0;
        while (FixedFrameToSec(elapsedFrame_) < 1.5f)
        {
            yield return null;
        }

        fader.play(0f, 0f, true);
    }


    /// <summary>
    /// ジャンプ時のエフェクト
    /// </summary>
    void onJumpGraundEffect(Transform node)
    {
        // Copies the node position and sets y to 0 so the effect sits on the ground under the
        // node.
        Vector3 nodePos = node.position;
        nodePos.y = 0;

        map_.EffectPlayer.play(footJumpEffect_, nodePos, Quaternion.identity, footDamage_);
    }

    /// <summary>
    /// 着地時のエフェクト
    /// </summary>
    void onFootGraundEffect(Vector3 pos)
    {
        // pos is a copy, so clearing y does not move the caller's vector.
        pos.y = 0;

        map_.EffectPlayer.play(footStampEffect_, pos, Quaternion.identity, footDamage_);
    }

    /// <summary>
    /// Node overload: passes the node's world position to the Vector3 version, which drops it to y
    /// = 0.
    /// </summary>
    void onFootGraundEffect(Transform node)
    {
        Vector3 nodePos = node.position;
        onFootGraundEffect(nodePos);
    }

    /// <summary>
    /// Uses the boss's rotation rather than the wing node's, so wing effects line up with the body.
    /// </summary>
    void onWingEffect(Transform node)
    {
        map_.EffectPlayer.play(wingEffect_, node.position, bossBase_.transform.rotation, footDamage_);
    }

    void onWingParticle()
    {
        onWingEffect(lWingNode_);
        onWingEffect(rWingNode_);
    }

    /// <summary>
    /// Shows both wing models and their trails and restarts the wing clip from normalized time 0 on
    /// the default layer, then adds a wing particle burst.
    /// </summary>
    void onWingEffect()
    {
        lWingEffectModel_.SetActive(true);
        rWingEffectModel_.SetActive(true);

        lWingTrail_.gameObject.SetActive(true);
        lWingTrail_.GetComponent<Renderer>().enabled = true;

        rWingTrail_.gameObject.SetActive(true);
        rWingTrail_.GetComponent<Renderer>().enabled = true;

        //ここでアニメーションの切り替え
        lWingAnimator_.Play(effAnimationName,-1, 0);       //アニメーション開始
        rWingAnimator_.Play(effAnimationName,-1, 0);       //アニメーション開始

        onWingParticle();
    }

    /// <summary>
    /// Hiding the models also hides the trails found among their children.
    /// </summary>
    void stopWingEffect()
    {
        lWingEffectModel_.SetActive(false);
        rWingEffectModel_.SetActive(false);
    }

    void updateWingEffect()
    {

    }

    /// <summary>
    /// Single left-foot stamp used twice during rotation_t_00.
    /// </summary>
    public void onLFootGroundEffect01()
    {
        onFootGraundEffect(lFootNode_);
        soundPlayer_.sePlaySolo(walkSe_);
    }

    public void onMove1Event_01()
    {
        onFootGraundEffect(rFootNode_);
        onFootGraundEffect(lFootNode_);
        onFootGraundEffect(rHandNode_);
        onFootGraundEffect(lHandNode_);
        soundPlayer_.sePlaySolo(landingSe_);
    }

    /// <summary>
    /// Landing of a jump: stamps all four limbs with damage, plays the landing sound and hides the
    /// wings.
    /// </summary>
    public void onJumpStampEvent()
    {
        onFootGraundEffect(rFootNode_);
        onFootGraundEffect(lFootNode_);
        onFootGraundEffect(rHandNode_);
        onFootGraundEffect(lHandNode_);
        soundPlayer_.sePlaySolo(landingSe_);
        stopWingEffect();
    }

    /// <summary>
    /// Same four-limb stamp as onJumpStampEvent but with the walk sound.
    /// </summary>
    public void onFootStampEvent()
    {
        onFootGraundEffect(rFootNode_);
        onFootGraundEffect(lFootNode_);
        onFootGraundEffect(rHandNode_);
        onFootGraundEffect(lHandNode_);
        soundPlayer_.sePlaySolo(walkSe_);
        stopWingEffect();
    }

    /// <summary>
    /// Take-off effect under all four limbs, used for steps and back steps.
    /// </summary>
    public void onStepEvent_01()
    {
        onJumpGraundEffect(rFootNode_);
        onJumpGraundEffect(lFootNode_);
        onJumpGraundEffect(rHandNode_);
        onJumpGraundEffect(lHandNode_);
        soundPlayer_.sePlaySolo(walkSe_);
    }

    /// <summary>
    /// Take-off plus the full wing effect; onJumpEvent_01 adds the jump sound on top.
    /// </summary>
    public void onMove2Event_01()
    {
        onJumpGraundEffect(rFootNode_);
        onJumpGraundEffect(lFootNode_);
        onJumpGraundEffect(rHandNode_);
        onJumpGraundEffect(lHandNode_);
        soundPlayer_.sePlaySolo(walkSe_);
        onWingEffect();
    }

    public void onJumpEvent_01()
    {
        onMove2Event_01();
        soundPlayer_.sePlaySolo(jumpSe_);
    }

    public void onIdle01Event_01()
    {
        onFootGraundEffect(rFootNode_);
        onFootGraundEffect(lFootNode_);
        soundPlayer_.sePlaySolo(walkSe_);

    }

    /// <summary>
    /// Stamps under both feet and again 100 units behind each foot along its forward axis, then
    /// shows both wings.
    /// </summary>
    public void onIdle02Event_01()
    {
        onFootGraundEffect(rFootNode_);
        onFootGraundEffect(lFootNode_);
        onFootGraundEffect(rFootNode_.position - rFootNode_.forward * 100f);
        onFootGraundEffect(lFootNode_.position - lFootNode_.forward * 100f);
        soundPlayer_.sePlaySolo(landingSe_);

        onWingEffect();
    }

    /// <summary>
    /// Right-side half of idle_02; onIdle02Event_03 is the left-side mirror.
    /// </summary>
    public void onIdle02Event_02()
    {
        onFootGraundEffect(rFootNode_);
        onFootGraundEffect(rFootNode_.position - rFootNode_.forward * 100f);
        soundPlayer_.sePlaySolo(landingSe_);

        onWingEffect(rWingNode_);
        rWingEffectModel_.SetActive(true);
        rWingAnimator_.Play(effAnimationName,-1, 0);     //アニメーション開始
    }

    void onIdle02Event_03()
    {
        onFootGraundEffect(lFootNode_);
        onFootGraundEffect(lFootNode_.position - lFootNode_.forward * 100f);
        soundPlayer_.sePlaySolo(landingSe_);

        onWingEffect(lWingNode_);
        lWingEffectModel_.SetActive(true);
        lWingAnimator_.Play(effAnimationName,-1, 0);      //アニメーション開始
    }

    /// <summary>
    /// Shakes the camera, plays the appearance effect at the nose and starts the weak-point intro
    /// motion.
    /// </summary>
    public void onAppearanceEvent_01()
    {
        shakeCamera(64.0f, 1.0f);
        map_.EffectPlayer.play("eff_bo01_0021", rNoseNode_.position, Quaternion.identity);
        bossBase_.playWeakMotion("in_init", 0);
    }

    public void onDeadEvent_01()
    {
        shakeCamera(64.0f, 1.0f);
        map_.EffectPlayer.play("effect01_0010", bossBase_.Position, Quaternion.identity);
    }

    public void onStunEvent_01()
    {
        shakeCamera(32.0f, 0.5f);
        map_.EffectPlayer.play("effect01_0010", bossBase_.Position, Quaternion.identity);
    }

    /// <summary>
    /// Punch from the right hand to a point attack1Range_g (400) units in front of the boss.
    /// </summary>
    public void onAttack1Event_01()
    {
        playAttackEffect("attack1", rHandNode_.position, getForwardOffsetPosition(attack1Range_g));
        soundPlayer_.sePlaySolo(punchSe_);
    }

    /// <summary>
    /// Fireball from the nose to the world position of the current grid target.
    /// </summary>
    public void onAttack2Event_01()
    {
        playAttackEffect("attack2_3", rNoseNode_.position, bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition));
        soundPlayer_.sePlaySolo(fireSe_);
    }

    public void onAttack3Event_Shout()
    {
        soundPlayer_.sePlay(shoutSe_);
    }

    /// <summary>
    /// Stops any running charge effect first so it does not keep playing after the special attack
    /// fires.
    /// </summary>
    public void onAttack3Event_01()
    {
        shakeCamera(32.0f, 1.5f);

        if (spChargeEff_ != null)
        {
            spChargeEff_.stop();
            spChargeEff_ = null;
        }
        playAttackEffect("attack3_1", rNoseNode_.position, bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition));
    }

    public void onAttack4Event_JumpStart()
    {
        soundPlayer_.sePlaySolo(spinSe_);
    }

    /// <summary>
    /// Jump attack landing: effect from the boss position toward the current target.
    /// </summary>
    public void onAttack4Event_01()
    {
        shakeCamera(32.0f, 1.0f);
        playAttackEffect("attack4", bossBase_.Position, bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition));
        soundPlayer_.sePlaySolo(fireSe_);
    }

    /// <summary>
    /// Holds idle until the battle starts, then sets isRotate_ so the first cycle skips turning and
    /// opens the current weak point.
    /// </summary>
    public IEnumerator onInitialWait()
    {
        string animationName = "idle";
        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

        while (!(PoliticBrains.ClanGate.isStartBattle()))
        {
            yield return null;
        }
        bossBase_.AnimationController.ForceUpdate = false;

        isRotate_ = true;
        elapsedFrame_ = 0;
        bossBase_.playWeakMotion("in_init", 0f);
        nowWeak.CurrentWeak = true;
    }

    /// <summary>
    /// Skipped when the first-contact intro already ran; otherwise closes the weak point during the
    /// appearance clip and opens it again through the motion events.
    /// </summary>
    public IEnumerator onAppearance()
    {
        if (isFirstTime_)
        {
            nowWeak.CurrentWeak = true;
            yield break;
        }
        
        string animationName = "appearance";
        nowWeak.CurrentWeak = false;
        zoomCnt_ = 1;

        IEnumerator e = onMotionWait(animationName);
        while (e.MoveNext())
        {
            yield return null;
        }

        yield return null;
    }

    /// <summary>
    /// onRunSequence never ends, so the idle activity runs the whole AI loop.
    /// </summary>
    public override IEnumerator onIdle()
    {
        IEnumerator e = onRunSequence();
        while (e.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// When the next weak point in the list is StunWeakNode, the boss is stunned through onDamage;
    /// otherwise, unless a broken motion is already playing, onBrokenWeakPoint runs. playAndReturn
    /// is used while isReturn is set so movement resumes.
    /// </summary>
    public override void breakWeakPoint(PoliticMonsterTargetNode target)
    {
        if (nowWeak != null)
        {
            // Leaves the node at 1 HP and marks it no longer weak before clearing its break state.
            nowWeak.HpL = 1;
            nowWeak.IsWeak = false;
            nowWeak.breakClear();

            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            map.EffectPlayer.play("eff_te01_0004", nowWeak.WorldPosition, Quaternion.identity);

            // エフェクトをキャンセルする
            if (spChargeEff_ != null)
            {
                spChargeEff_.stop();
                spChargeEff_ = null;
            }

            brokenMotion = nowWeak.brokenMotion_;
            //弱点破壊後、胸部が破壊されていない場合
            int inc = weakIndex; inc++;
            // weakIndex + 1 is the next entry; the bounds check keeps the last weak point from
            // reading past the list.
            if (inc < WeakList.Count && WeakList[inc] == StunWeakNode)
            {
                if (isReturn)
                    bossBase_.ActivityController.playAndReturn("onDamage", () =>
                    {
                        setNextWeakPoint();
                    });
                else
                    bossBase_.ActivityController.play("onDamage", () =>
                    {
                        setNextWeakPoint();
                    });
                

            }
            //弱点破壊後、胸部が破壊された場合
            else if (!isBroken_)
            {
                if (isReturn)
                    bossBase_.ActivityController.playAndReturn("onBrokenWeakPoint", () => { });
                else
                    bossBase_.ActivityController.play("onBrokenWeakPoint", () => { });
            }

            // A break during a normal attack advances the action and waypoint cycle at once.
            if (isAttack)
            {
                setNextAction();
                setNextGoal();
                isAttack = false;
            }

            // Clearing isRotate_ makes the next cycle turn toward its waypoint again.
            if (isMove)
                isRotate_ = false;

            bossBase_.playWeakMotion("in", 0);
            setNextWeakPoint();
        }

        //ホスト同期
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_ && !isBroken_ && bossBase_.IsSyncSlave_)
        {
            // When this peer hosts, is waiting for idle, no broken motion is playing and slave
            // sync is on, idle is restarted and the wait flag cleared.
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    public override IEnumerator onBrokenWeakPoint()
    {
        //破壊されたよモーションを再生する
        string brokenMotinoName = brokenMotion;
        // The current weak point's own motion overrides the name cached in breakWeakPoint when it
        // is not empty.
        if (nowWeak != null && nowWeak.brokenMotion_ != string.Empty)
            brokenMotinoName = nowWeak.brokenMotion_;

        if (spChargeEff_ != null)
        {
            spChargeEff_.stop();
            spChargeEff_ = null;
        }

        if (!string.IsNullOrEmpty(brokenMotinoName))
        {
            // isBroken_ stays true during the motion so host sync and breakWeakPoint do not start
            // another broken motion on top of it.
            isBroken_ = true;
            e_ = onMotionWait(brokenMotinoName);
            while (e_.MoveNext())
            {
                yield return null;
            }
            isBroken_ = false;
        }

        //ホスト同期
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_ && !isBroken_ && bossBase_.IsSyncSlave_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }



    /// <summary>
    /// 次の行動を決定する
    /// </summary>
    public bool chooseWalkOrJump()
    {
        // Draws in [0, walkWeight + jumpWeight); with 7 and 3, draws 0 to 6 walk and 7 to 9 jump.
        int sel = bossBase_.brain_.Random.Range(0, walkWeight + jumpWeight);
        return (sel < walkWeight) ? true : false;
    }

    /// <summary>
    /// 待機？
    /// </summary>
    /// <returns></returns>
    public IEnumerator onRunSequence()
    {
        //重量と軽量で動きを変える
        walkWeight = heavyWeight;
        // Main AI loop. Each pass draws an attack count, swaps movement weights at low HP, turns
        // toward the waypoint, runs the action burst with a move before the first action, waits,
        // then advances the cycle.
        jumpWeight = lightWeight;

        while (true)
        {
            //攻撃回数を決定
            int attackCount = bossBase_.brain_.Random.Range(1, cordinateParam.AttackCount);
            // angryAttacked marks cycles whose first action was onAngryAttack; those do not
            // advance action or waypoint.
            bool angryAttacked = false;

            // やり直し処理
            if (spChargeEff_ != null)
            {
                // Clears any charge effect left by an aborted previous cycle.
                spChargeEff_.stop();
                spChargeEff_ = null;
            }

            //重軽
            //移動とその他を切り替える
            if (bossBase_.HpL < bossBase_.MaxHpL / 2)
            {
                // Below half HP jumping becomes more likely; MaxHpL / 2 uses integer division, so
                // with MaxHpL 1001 the threshold is 500.
                walkWeight = lightWeight;
                jumpWeight = heavyWeight;
            }

            //次の行動 攻撃、移動、回転から選択
            ActionParam param = actionList[actionIndex];

            //移動を最初におく
            if (!isRotate_ && isMove)
            {
                // Atan2 of the target's local x and z gives its yaw from the boss's forward axis;
                // a target straight ahead gives 0, and more than 3 degrees triggers a turn.
                Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
                Vector3 relative = bossBase_.transform.InverseTransformPoint(targetPos);
                float deg = Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
                if (Mathf.Abs(deg) > 3.0f)
                {
                    IEnumerator look = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
                    while (look.MoveNext())
                    {
                        yield return null;
                    }
                }
            }
            else
                isRotate_ = false;

            //攻撃の場合攻撃回数を繰り返す
            bool firstAction = true;
            // The count is decremented before the checks; if the draw returned 0 no action runs
            // this cycle.
            while (attackCount != 0)
            {
                //第二アクションがSP2か回転の場合はキャンセル
                attackCount--;
                // After the first action, Special1 or None end the burst; param was read at the
                // top of the cycle, so later changes to actionIndex do not affect this check.
                if (!firstAction && (param.targetAct == ActionParam.ActionType.Special1 || param.targetAct == ActionParam.ActionType.None))
                {
                    break;
                }

                IEnumerator enmr = null;
                // An angry boss replaces the first move and attack with onAngryAttack.
                if (firstAction && isAngry)
                {
                    enmr = onAngryAttack();
                    angryAttacked = true;
                }
                else
                {
                    if (firstAction)
                    {
                        IEnumerator move = onMoveRoutine();
                        while (move.MoveNext())
                        {
                            yield return null;
                        }
                    }
                    enmr = onSelectAttackRoutine();
                }

                // While an attack runs, each new damaged node is checked once; nowDamagedNodeId is
                // reset to 0 so the same hit is not rechecked.
                while (enmr != null && enmr.MoveNext())
                {
                    if (!bossBase_.isStunState && !angryAttacked && bossBase_.nowDamagedNodeId != 0)
                    {
                        PoliticTargetPoint[] tps = bossBase_.getTargetPoints();
                        if (tps != null)
                        {
                            PoliticMonsterTargetNode pt = tps[bossBase_.nowDamagedNodeId] as PoliticMonsterTargetNode;
                            if (trgNodeList.Contains(pt) && bossBase_.brain_.Random.Range(0, 9) < 1)
                                isAngry = true;
                        }
                        bossBase_.nowDamagedNodeId = 0;
                    }

                    yield return null;
                }

                //攻撃後
                enmr = onAfterIdle();
                // onAfterIdle may return without waiting, depending on isRotate_, isMove and the
                // action.
                while (enmr != null && enmr.MoveNext())
                {
                    yield return null;
                }

                firstAction = false;
            }

            //定位置につく
            if (isMove && !angryAttacked)
            {
                // Advancing happens only when moving and no angry attack ran, so a standing or
                // angry cycle repeats the same action and waypoint.
                setNextAction();
                setNextGoal();
            }

            isAttack = false;


            //移動とアクション、待機に分かれていたが
            //移動してアクションを選択（新しい仕組み）
        }
    }


    /// <summary>
    /// Builds the attack coroutine for the current action without starting it; the caller drives
    /// it. A null return means no attack this step.
    /// </summary>
    public IEnumerator onSelectAttackRoutine()
    {
        ActionParam param = actionList[actionIndex];
        IEnumerator enm = null;
        switch (param.targetAct)
        {
            case ActionParam.ActionType.Attack1:
            case ActionParam.ActionType.Attack2:
                // Picks the fireball run when more live opponents are farther than FireBallRange
                // than nearer; with 1 near and 2 far it is onRunAttack2, with no opponents
                // onRunAttack1.
                List<List<Vector2>> ftList = findTargetByRange(FireBallRange);
                if (ftList == null)
                {
                    enm = onRunAttack1();
                }
                else if (ftList[Near].Count < ftList[Far].Count)
                {
                    enm = onRunAttack2();
                }
                else
                {
                    enm = onRunAttack1();
                }
                break;
            case ActionParam.ActionType.Special1:
                enm = onSpecialWepon();
                break;
            default:
                //解除されたら移動する
                if (isMove && bossBase_.brain_.Random.Range(0, 1) < 1)
                {
                    // The None action stops movement for the next cycle and plays an idle motion;
                    // when movement is already stopped it returns null and turns movement back on.
                    isMove = false;
                    if (bossBase_.brain_.Random.Range(0, 1) < 1)
                        enm = onIdle01();
                    else
                        enm = onIdle02();
                }
                else
                {
                    enm = null;
                    isMove = true;
                }

                break;
        }

        return enm;
    }

    public IEnumerator onMoveRoutine()
    {
        ActionParam param = actionList[actionIndex];
        IEnumerator enm = null;
        isReturn = true;

        //スピンターン
        if (param.targetAct == ActionParam.ActionType.Special1)
        {
            // Special1 always starts with the moving spin turn, regardless of isMove.
            enm = onMoveAndSpinTurn();
            while (enm.MoveNext())
            {
                yield return null;
            }
        }
        //移動
        else if (isMove)
        {
            // Walking or jumping both head to targetPosition_, the waypoint set by setNextGoal.
            if (chooseWalkOrJump())
                enm = onMove1(0.0f);
            else
                enm = onMoveOneLoop("jump_00", "jump_01", "jump_02");

            while (enm.MoveNext())
            {
                yield return null;
            }

            //Idling_wait入れとかないと、わけわからないタイミングで攻撃してくるので注意（Weak唯一の生存部位を攻撃しようとしない）
            enm = onIdleMoveWait();
            while (enm.MoveNext())
            {
                yield return null;
            }
        }

        // Cleared at the end so breaks after the move use plain play.
        isReturn = false;
    }

    public IEnumerator onAfterIdle()
    {
        ActionParam param = actionList[actionIndex];
        IEnumerator enm = null;
        //首の上下移動をしたので、左右の回転の情報があやふやなので待機させず移動させる
        if (!isRotate_ && param.targetAct != ActionParam.ActionType.None)
        {
            // Timed idle after an action when not rotating; the None action never gets it.
            enm = onIdleNULL();
        }
        //Idle2が何も無視で終わってしまったので、Idle2の終わりを保障
        else if (!isMove && param.targetAct != ActionParam.ActionType.None)
        {
            // When standing still, an idle motion is sent to peers with sendForceAction and waited
            // on locally.
            if (bossBase_.brain_.Random.Range(0, 1) < 1)
            {
                sendForceAction("onIdle02");
                enm = onMotionWait("idle_02");
            }
            else
            {
                sendForceAction("onIdle01");
                enm = onMotionWait("idle_01");
            }
        }

        while (enm != null && enm.MoveNext())
        {
            yield return null;
        }
    }


    public IEnumerator onRunSimple()
    {
        sendForceAction("onRunSimple");

        // Moves toward targetPosition_ stopping nextAttackRange short of it.
        IEnumerator e = onMove2(nextAttackRange);
        while (e.MoveNext())
        {
            yield return null;
        }

        stopWingEffect();
        yield return e;
    }

    public IEnumerator onWalkSimple()
    {
        sendForceAction("onWalkSimple", targetPosition_);
        isReturn = true;

        IEnumerator e = onMove1(nextAttackRange);
        while (e.MoveNext())
        {
            yield return null;
        }
        yield return e;
    }

    /// <summary>
    /// Splits the path into whole repeats of the move2 clip and eases each segment. Example: length
    /// 900, speed 300 gives 3 seconds; a 1.2 second clip gives loop = ceil(2.5) = 3, so 1 second
    /// per segment from 0 to 1/3, 2/3 and the end.
    /// </summary>
    protected IEnumerator onMove2(float range)
    {
        sendForceAction("onMove2", targetPosition_);

        string animationName = "move2";
        float speed = bossBase_.AnimationTable.getSpeed(animationName);

        Vector3 selfPos = bossBase_.Position;
        Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

        Vector3 vec = targetPos - selfPos;
        // Stops early when less than 1 unit remains after subtracting range.
        float length = vec.magnitude - range;
        if (length < 1.0f)
        {
            yield break;
        }
        vec.Normalize();
        targetPos = selfPos + vec * length;

        if (speed == 0)
        {
            yield break;
        }

        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

        float animLength = bossBase_.AnimationController.getAnimLength(animationName) / bossBase_.AnimationController.playSpeed;
        float sec = length / speed;
        int loop = Mathf.CeilToInt(sec / animLength);
        float oneLoopSec = sec / loop;

        float time = 0;
        float ratio = 0;

        int loopCount = 0;
        List<Vector3> pos = new List<Vector3>();
        pos.Add(selfPos);
        for (int i = 1; i < loop; i++) {
            pos.Add(Vector3.Lerp(selfPos, targetPos, 1.0f / loop * i));
        }
        pos.Add(targetPos);

        while (loopCount < loop)
        {
            // ratio is computed before time advances, so the last step can pass 1; Vector3.Lerp
            // clamps it so the boss lands on the segment end.
            while (ratio < 1)
            {
                ratio = time / oneLoopSec;
                float ratio1 = Easing.sinEaseInOut(ratio, 0, 1, 1);
                bossBase_.Position = Vector3.Lerp(pos[loopCount], pos[loopCount + 1], ratio1);

                time += Time.fixedDeltaTime;
                yield return null;
            }
            time = 0;
            ratio = 0;
            loopCount++;
        }

        stopWingEffect();
    }

    public IEnumerator onJump()
    {
        sendForceAction("onJump", targetPosition_);

        isReturn = true;

        IEnumerator e = onMoveOneLoop("jump_00", "jump_01", "jump_02");
        while (e.MoveNext())
        {
            yield return e_;
        }
    }

    /// <summary>
    /// Three phases: wind-up in rotation_t_00, travel to targetPosition_ in rotation_t_01 while
    /// turning, and landing in rotation_t_02.
    /// </summary>
    public IEnumerator onSpinTurn()
    {
        sendForceAction("onSpinTurn", targetPosition_);

        stopWingEffect();

        //回転を終えた時点でターゲットオブジェクトに向くためのモーション

        string animationName = "rotation_t_00";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "rotation_t_01";

        Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
        // The facing target is the starting position, so the boss ends the jump turned back toward
        // where it came from.
        Vector3 lookatPos = bossBase_.Position;
        e_ = onMoveAndRotate1(targetPos, lookatPos, 0, animationName, spinTurnSpeed);
        onWingEffect();
        while (e_.MoveNext())
        {
            yield return e_;
        }

        // Cleared after the travel phase, so a break during the landing uses plain play.
        isReturn = false;

        stopWingEffect();
        animationName = "rotation_t_02";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }


    /// <summary>
    /// Temporarily retargets to the position findFarRangeMonster(10) returns, turns, attacks, and
    /// finally restores the saved waypoint so the cycle continues from it.
    /// </summary>
    public IEnumerator onAngryAttack()
    {
        sendForceAction("onAngryAttack");

        // 攻撃範囲内にモンスターがいるか探す
        float targetRange = 10;
        Vector2 tmp = targetPosition_;
        bossBase_.TargetPosition = targetPosition_ = findFarRangeMonster(targetRange);
        if (targetPosition_ == BossBehaviorBase.NullTarget)
        {
            // With no target, isRotate_ skips the next turn and anger is cleared so the next cycle
            // does not retry.
            isRotate_ = true;
            isAngry = false;
            yield break;
        }

        IEnumerator e = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
        while (e.MoveNext())
        {
            yield return null;
        }

        // A target exactly at grid zero gets the punch; any other target gets the fireball
        // sequence.
        if (targetPosition_ == Vector2.zero)
            e = onAttack1();
        else
            e = onAttack2();

        while (e.MoveNext())
        {
            yield return null;
        }

        isAngry = false;

        bossBase_.TargetPosition = targetPosition_ = tmp;
    }

    public IEnumerator onLookAtJump()
    {
        // Returns at once when the next turn is already marked to be skipped.
        if (isRotate_) yield break;

        IEnumerator e = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
        while (e.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Adds a small random offset to walkRange_v, clamped to ±10, retargets with findTarget, turns
    /// and punches, then resets walkRange_v to 0.
    /// </summary>
    public IEnumerator onRunAttack1()
    {
        sendForceAction("onRunAttack1");

        //歩きで移動するときに少しランダムに入れる
        walkRange_v += Mathf.Clamp(bossBase_.brain_.Random.Range(0, 5) - 2,-10,10); 

        //目的地を決めて向く
        bossBase_.TargetPosition = targetPosition_ = findTarget();
        // No target: skip the attack and the next turn.
        if (targetPosition_ == BossBehaviorBase.NullTarget)
        {
            isRotate_ = true;
            yield break;
        }

        IEnumerator e = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
        while (e.MoveNext())
        {
            yield return null;
        }

        e = onAttack1();
        while (e.MoveNext())
        {
            yield return null;
        }

        walkRange_v = 0f;

        yield return e;
    }

    public IEnumerator onRunAttack2()
    {
        sendForceAction("onRunAttack2", targetPosition_);

        List<List<Vector2>> targetList = findTargetByRange(FireBallRange);
        // Needs at least one far target; the random index is drawn from the far list only.
        if (targetList == null || targetList[Far].Count == 0)
        {
            isRotate_ = true;
            yield break;
        }

        int index = bossBase_.brain_.Random.Range(0, targetList[Far].Count - 1);
        Vector2 target = targetList[Far][index];
        targetPosition_ = target;
        bossBase_.TargetPosition = target;
        IEnumerator e = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
        while (e.MoveNext())
        {
            yield return null;
        }

        e = onAttack2();
        while (e.MoveNext())
        {
            yield return null;
        }

        yield return e;
    }

    /// <summary>
    /// Turns first only when the target is more than 3 degrees off, then runs the full spin turn.
    /// </summary>
    public IEnumerator onMoveAndSpinTurn()
    {
        sendForceAction("onMoveAndSpinTurn");

        Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

        Vector3 relative = bossBase_.transform.InverseTransformPoint(targetPos);
        float deg = Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
        IEnumerator e;
        if (Mathf.Abs(deg) > 3.0f)
        {
            e = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
            while (e.MoveNext())
            {
                yield return null;
            }
        }

        e = onSpinTurn();
        while (e.MoveNext())
        {
            yield return null;
        }
    }

    public IEnumerator onSpecialWepon()
    {
        sendForceAction("onSpecialWepon");
        // The special attack can retarget through onAttack3's fireball branch, so the waypoint is
        // saved and restored afterwards.
        Vector2 tmpTargetPoint = bossBase_.TargetPosition;
        IEnumerator e = onAttack3(cordinateParam.ChargeTime);
        while (e.MoveNext())
        {
            yield return null;
        }
        targetPosition_ = tmpTargetPoint;
        bossBase_.TargetPosition = tmpTargetPoint;
    }

    /// <summary>
    /// Turns toward the current target and then advances only the waypoint, not the action.
    /// </summary>
    public IEnumerator onRotation()
    {
        sendForceAction("onRotation");

        IEnumerator e = onLookAtOneLoop(new string[] { "rotation_l_00", "rotation_r_00", "rotation_l_01", "rotation_r_01", "rotation_l_02", "rotation_r_02" });
        while (e.MoveNext())
        {
            yield return null;
        }

        setNextGoal();
    }

    public IEnumerator onAttack1()
    {
        sendForceAction("onAttack1");

        // Angry attacks leave isAttack unset, so breaking a weak point during them does not
        // advance the cycle.
        if (!isAngry)
            isAttack = true;

        string animationName = "attack1";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }
    public IEnumerator onAttack2()
    {
        sendForceAction("onAttack2");
        if (!isAngry)
            isAttack = true;

        string animationName0 = "attack2_1";
        e_ = onMotionWait(animationName0);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        string animationName2 = "attack2_3";
        e_ = onMotionWait(animationName2);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    /// <summary>
    /// Parameterless entry used by forced motion, charging for ChargeTime.
    /// </summary>
    public IEnumerator onAttack3()
    {
        return onAttack3(cordinateParam.ChargeTime);
    }

    /// <summary>
    /// Charge attack: wind-up, a charge loop of wait seconds that aborts on heavy damage, then a
    /// finisher chosen by opponent spread: the shout blast, a fireball approach, the jump attack,
    /// or idle_01 when no opponents exist.
    /// </summary>
    public IEnumerator onAttack3(float wait = 3.0f)
    {
        sendForceAction("onAttack3");

        isAttack = true;

        string animationName = "attack2_1";
        //HP比較用
        long startHpL = bossBase_.HpL;

        // startHpL was taken before the wind-up, so damage during the wind-up also counts toward
        // cancelling.
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        //前回のエフェクトを削除
        if (spChargeEff_ != null)
        {
            spChargeEff_.stop();
            spChargeEff_ = null;
        }
        spChargeEff_ = map_.EffectPlayer.play(spChargeEffect_, bossBase_.Position, Quaternion.identity, footDamage_);

        animationName = "attack2_2";
        //ウエイト時間分待つ
        e_ = onWait(animationName, wait);
        while (e_.MoveNext())
        {
            //キャンセル判定だが、今のところ距離なしとする
            if (startHpL - bossBase_.HpL > (long)cordinateParam.CancelDamage)
            {
                // Example: starting at 50000 HP and dropping to 39000 loses 11000, above the
                // default 10000, so the charge ends in onDamage and the cycle advances.
                spChargeEff_.stop();
                spChargeEff_ = null;

                isAngry = false;
                bossBase_.ActivityController.play("onDamage", () => { });
                setNextAction();
                setNextGoal();
                yield break;
            }
            yield return e_;
        }

        animationName = "attack3_1";
        //突進攻撃したらしたままなので注意

        List<PoliticMonster> targets = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
        // Without opponents the finisher becomes idle_01.
        if (targets.Count == 0)
        {
            animationName = "idle_01";
        }
        else if (bossBase_.brain_.Random.Range(0, fireballRate) < 2)
        {
            //火球発射
            List<List<Vector2>> targetList = findTargetByRange(FireBallRange);
            // Reached only when getMonstersOf returned opponents, the case in which
            // findTargetByRange returns its lists. More far than near opponents leads toward the
            // fireball; otherwise the jump attack.
            if (targetList[Near].Count < targetList[Far].Count)
            {
                int index = bossBase_.brain_.Random.Range(0, targetList[Far].Count - 1);
                Vector2 target = targetList[Far][index];
                Vector3 targetPos = bossBase_.getGrid2WorldPosition(target);
                //ほんとは首の角度とかを調べないとだめだけど、いったんめんどいので
                Vector3 relative = bossBase_.transform.InverseTransformPoint(targetPos);
                // Same local-yaw test as onRunSequence: the target must be within
                // shotFireBallDegree of forward and farther than FireBallRange.
                float deg = Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
                Vector3 dest = targetPos - bossBase_.Position;
                if (Mathf.Abs(deg) < shotFireBallDegree && dest.magnitude > FireBallRange)
                {
                    targetPosition_ = target;
                    bossBase_.TargetPosition = target;
                    animationName = "attack2_4";
                    isAngry = true;
                    if (spChargeEff_ != null)
                        spChargeEff_.stop();
                    e_ = onMotionWait(animationName);
                    while (e_.MoveNext())
                    {
                        yield return e_;
                    }

                    //角度位置に向かって移動しながら近づく
                    Vector3 lookatPos = targetPos;
                    // After attack2_4 the approach runs in attack2_5, and the finisher name
                    // becomes attack2_3; if the test fails, the name stays attack3_1.
                    animationName = "attack2_5";
                    e_ = onMoveAndRotate1(bossBase_.Position, lookatPos, 0f, animationName, 1f);
                    while (e_.MoveNext())
                    {
                        yield return e_;
                    }
                    animationName = "attack2_3";
                }
            }
            else
            {
                animationName = "attack4";
            }
        }

        //エフェクトを止める処理が必要
        if (spChargeEff_ != null)
        {
            // Stops the charge effect before the finisher motion plays.
            spChargeEff_.stop();
            spChargeEff_ = null;
        }
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }
        // Anger set by the fireball branch is cleared once the finisher ends.
        isAngry = false;
    }

    public IEnumerator onAttack4()
    {
        sendForceAction("onAttack4");

        isAttack = true;

        string animationName = "attack4";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    /// <summary>
    /// Plays idle_01 to its end and hides the wing models its events may have shown.
    /// </summary>
    public IEnumerator onIdle01()
    {
        sendForceAction("onIdle01");

        string animationName = "idle_01";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        stopWingEffect();
    }

    public IEnumerator onIdle02()
    {
        sendForceAction("onIdle02");

        string animationName = "idle_02";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        stopWingEffect();
    }

    /// <summary>
    /// Example: IdlingWait 10 with spread 0.1 waits about 9.9 to 10.1 seconds in the idle clip.
    /// </summary>
    public IEnumerator onIdleMoveWait()
    {
        sendForceAction("onIdleMoveWait");

        string animationName = "idle";
        //待機時間を計算する
        e_ = onWait(animationName, cordinateParam.IdlingWait + (bossBase_.brain_.Random.Range(-cordinateParam.IdlingWaitRand, cordinateParam.IdlingWaitRand)));
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    public IEnumerator onIdleNULL()
    {
        sendForceAction("onIdleNULL");

        string animationName = "idle";
        //待機時間を計算する
        e_ = onWait(animationName, cordinateParam.AfterActionWait + (bossBase_.brain_.Random.Range(-cordinateParam.AfterActionWaitRand, cordinateParam.AfterActionWaitRand)));
        while (e_.MoveNext())
        {
            yield return e_;
        }

        stopWingEffect();
    }

    /// <summary>
    /// Constant-velocity slide for one clip length: moveVec times the table speed, added every
    /// fixed step; with speed 100 and a 1 second clip the boss moves 100 units.
    /// </summary>
    public IEnumerator onMove1(string animationName, Vector3 moveVec)
    {
        sendForceAction("onMove1");

        var sec = bossBase_.AnimationController.getAnimLength(animationName);
        Vector3 move = moveVec * bossBase_.AnimationTable.getSpeed(animationName);

        var time = 0.0f;
        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

        while (time < sec)
        {
            bossBase_.Position += move * Time.fixedDeltaTime;
            time += Time.fixedDeltaTime;

            yield return null;
        }


    }

    /// <summary>
    /// Slides right, pauses in idle_01, then slides left by the same clip-based distance when both
    /// slide clips match.
    /// </summary>
    public IEnumerator onSideStep()
    {
        sendForceAction("onSideStep");

        string animationName = "slide_r";
        e_ = onMove1(animationName, bossBase_.transform.right);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "idle_01";
        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "slide_l";
        e_ = onMove1(animationName, -bossBase_.transform.right);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    /// <summary>
    /// isBroken_ stays true during onStun, so onStun's own host sync is skipped when reached
    /// through here.
    /// </summary>
    public override IEnumerator onDamage()
    {
        sendForceAction("onDamage");

        isBroken_ = true;
        IEnumerator e = onStun();
        while (e.MoveNext())
        {
            yield return e;
        }
        isBroken_ = false;
    }

    /// <summary>
    /// Stun: start clip, loop for the down time, return clip. For a raid boss the loop is DownTime
    /// minus both clip lengths, so with DownTime 10 and clips of 1.5 and 1.0 the loop lasts 7.5
    /// seconds and the whole stun 10.
    /// </summary>
    public IEnumerator onStun()
    {
        sendForceAction("onStun");

        string animationName0 = "stun_start";
        string animationName1 = "stun_loop";
        string animationName2 = "stun_return";

        // エフェクトをキャンセルする
        if (spChargeEff_ != null)
        {
            spChargeEff_.stop();
            spChargeEff_ = null;
        }

        stopWingEffect();

        // isStunState stops the anger check in onRunSequence; walls are disabled until the stun
        // ends.
        bossBase_.isStunState = true;
        bossBase_.isWallEnable_ = false;
        isAngry = false;
        float downtime = cordinateParam.DownTime + (bossBase_.brain_.Random.Range(-cordinateParam.DownTimeRand, cordinateParam.DownTimeRand));
        if (Singleton<PoliticQuestSettings>.Instance.RaidBossId > 0)
        {
            downtime = cordinateParam.DownTime;
            downtime -=
                bossBase_.AnimationController.getAnimLength(animationName0) +
                bossBase_.AnimationController.getAnimLength(animationName2);
        }
        e_ = onMotionWait(animationName0);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        e_ = onWait(animationName1, downtime);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        e_ = onMotionWait(animationName2);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        bossBase_.isStunState = false;
        bossBase_.isWallEnable_ = true;

        //ホスト同期
        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_ && !isBroken_ && bossBase_.IsSyncSlave_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

    /// <summary>
    /// Moves along the facing direction by clip length times table speed over one clip; the table
    /// value's sign decides forward or back.
    /// </summary>
    public IEnumerator onBackStep()
    {
        sendForceAction("onBackStep");

        string animationName0 = "backstep_00";
        e_ = onMotionWait(animationName0);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        string animationName1 = "backstep_01";
        float aTime = bossBase_.AnimationController.getAnimLength(animationName1);
        float length = aTime * bossBase_.AnimationTable.getSpeed(animationName1);

        Vector3 selfPos = bossBase_.Position;
        Vector3 targetPos = selfPos + bossBase_.Rotation * Vector3.forward * length;

        bossBase_.AnimationController.play(animationName1, bossBase_.TimeScale);
        float sec = aTime;
        float ratio = 0;
        float time = 0;
        while (ratio < 1)
        {
            ratio = Mathf.Min(time / sec, 1.0f);
            bossBase_.Position = Vector3.Lerp(selfPos, targetPos, ratio);
            time += Time.fixedDeltaTime;
            yield return null;
        }

        string animationName2 = "backstep_02";
        e_ = onMotionWait(animationName2);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    public override IEnumerator onDead()
    {
        sendForceAction("onDead");

        string animationName = "dead";

        {
            // Closes the weak point, stops effects, removes collision and focuses the camera
            // before the death clip.
            bossBase_.playWeakMotion("out", 0.0f);
            isDead_ = true;
            isBroken_ = true;

            // エフェクトをキャンセルする
            if (spChargeEff_ != null)
            {
                spChargeEff_.stop();
                spChargeEff_ = null;
            }

            if (nowWeak != null)
            {
                nowWeak.IsWeak = false;
                nowWeak.CurrentWeak = false;
                nowWeak = null;
            }


            setCameraFocus(rNoseNode_.position);

            bossBase_.deleteCollision();

            if (bossBase_.isStunState)
            {
                // A boss that dies while stunned plays stun_dead instead of dead.
                animationName = "stun_dead";
            }

            elapsedFrame_ = 0;

            toClr = Color.black;
            IEnumerator e = onMotionWait(animationName);

            float baseTime = bossBase_.AnimationController.getAnimLength(animationName);
            // The nail fade starts 20 frames before the clip ends; each frame moves baseClr by
            // Time.deltaTime / duration of the remaining gap toward black.
            float elapsedTime = SecToFrame(baseTime)-20;

            duration = FrameToSec(20);
            while (e.MoveNext())
            {
                if(elapsedFrame_ > elapsedTime)
                {
                    baseClr.r += (toClr.r - baseClr.r) * (Time.deltaTime / duration);
                    baseClr.g += (toClr.g - baseClr.g) * (Time.deltaTime / duration);
                    baseClr.b += (toClr.b - baseClr.b) * (Time.deltaTime / duration);
                    nailMat.SetColor(baseColorProperty_, baseClr);
                }

                yield return null;
            }
        }
    }


    /// <summary>
    /// Moves toward targetPosition stopping range short while turning to face from targetPosition
    /// toward rotTargetPosition, ending when the turn completes or the clip time runs out.
    /// </summary>
    public IEnumerator onMoveAndRotate1(Vector3 targetPosition, Vector3 rotTargetPosition, float range, string animationName, float speed)
    {
        Vector3 selfPos = bossBase_.Position;

        Vector3 moveVec = targetPosition - selfPos;
        float length = moveVec.magnitude - range;

        if (speed == 0)
            yield break;

        Vector3 direction = Vector3.Normalize(rotTargetPosition - targetPosition);
        Quaternion q = bossBase_.Rotation;
        Quaternion tq = Quaternion.LookRotation(direction);
        Vector3 delta = PoliticUtil.deltaAngle(q.eulerAngles, tq.eulerAngles);
        //回さなきゃいけない。
        float timescale = Mathf.Max(1.0f, bossBase_.TimeScale * speed);
        // Turn speed scales the needed yaw by the clip time; example: 180 degrees, timescale 1, a
        // 2 second clip and speed 1 give rspeed 90.
        float rspeed = (Mathf.Abs(delta.y) * timescale) / (bossBase_.AnimationController.getAnimLength(animationName) / speed);
        
        // Less than 1 unit of travel ends the coroutine before the clip plays or any turning
        // happens.
        if (length < 1.0f)
        {
            yield break;
        }

        moveVec.Normalize();
        Vector3 targetPos = selfPos + moveVec * length;
        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

        float sec = bossBase_.AnimationController.getAnimLength(animationName);
        float time = 0;
        bool rotEnd = false;

        //ここのマジックナンバーマジ、めっちゃ卑怯
        bossBase_.transform.Rotate(0, -1f, 0);
        // Within 1000 units of the destination, slipForce is added each step; farther away,
        // jumpRatio closes 4% of the gap, so from 5000 away the first step covers 200.
        while (!rotEnd && time < sec)
        {
            float magnt = (bossBase_.Position - targetPos).magnitude;

            if (Mathf.Abs(magnt) < 1000.0f)
            {
                bossBase_.Position += moveVec * slipForce;
            }
            else
            {
                bossBase_.Position = Vector3.Lerp(bossBase_.Position, targetPos, jumpRatio);
            }

            if (!rotEnd)
                rotEnd = bossBase_.rotateFromVelocityXZ(direction, rspeed);

            time += Time.fixedDeltaTime;
            yield return null;
        }
    }

    /// <summary>
    /// Plays the start clip in place, moves linearly to targetPosition_ over one loop clip length
    /// whatever the distance, then plays the end clip.
    /// </summary>
    public IEnumerator onMoveOneLoop(string startAnim, string loopAnim, string endAnim)
    {
        Vector3 selfPos = bossBase_.Position;
        Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);

        Vector3 moveVec = targetPos - selfPos;
        float length = moveVec.magnitude;

        e_ = onMotionWait(startAnim);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        moveVec.Normalize();
        targetPos = selfPos + moveVec * length;
        bossBase_.AnimationController.play(loopAnim, bossBase_.TimeScale);

        //移動距離を加味しない
        float sec = bossBase_.AnimationController.getAnimLength(loopAnim);

        float ratio = 0;
        float time = 0;

        //ここのマジックナンバーマジ、めっちゃ卑怯
        bossBase_.transform.Rotate(0, -1f, 0);
        while (ratio < 1)
        {
            ratio = Mathf.Min(time / sec, 1.0f);
            bossBase_.Position = Vector3.Lerp(selfPos, targetPos, ratio);
            time += Time.fixedDeltaTime;
            yield return null;
        }

        e_ = onMotionWait(endAnim);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    //火の粉のエフェクト追加
    //翼、手の平
    public void setFirechipEffect(Vector3 pos)
    {
        // Fire-chip effect at pos, rotated with the boss and carrying footDamage_.
        map_.EffectPlayer.play(fireChipEffect_, pos, bossBase_.transform.rotation, footDamage_);
    }

    /// <summary>
    /// Once the accumulator passes playAuraTime, spawns fire chips 10 units above both wings and
    /// both hands and restarts; the spawning step adds no time.
    /// </summary>
    void updateFireChipEffect()
    {
        if (isDead_) return;
        if (elapsedAuraTime_ > playAuraTime)
        {
            setFirechipEffect(rWingNode_.position + new Vector3(0, 10, 0));
            setFirechipEffect(lWingNode_.position + new Vector3(0, 10, 0));
            setFirechipEffect(rHandNode_.position + new Vector3(0, 10, 0));
            setFirechipEffect(lHandNode_.position + new Vector3(0, 10, 0));
            elapsedAuraTime_ = 0;
        }
        else
        {
            elapsedAuraTime_ += Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// Fades the nail color in a cycle: toward black over duration, then switch toward originalClr
    /// and fade back, hold until duration + nailLightIntervalTime, then restart toward black. With
    /// 2 and 5 each half of the cycle takes 7 seconds.
    /// </summary>
    void nailAnimation()
    {

        nailLightElapsedTime_ += Time.deltaTime;
        if (nailLightElapsedTime_ >= duration + nailLightIntervalTime)
        {
            nailLightElapsedTime_ = 0;
            toClr = Color.black;
        }
        //Blackの場合待つ

        else if (nailLightElapsedTime_ >= duration)
        {
            if (toClr == Color.black)
            {
                nailLightElapsedTime_ = 0;
                toClr = originalClr;
            }
        }
        else
        {
            // The rate is doubled, so about 2 * deltaTime / duration of the gap closes each frame.
            baseClr.r += (toClr.r - baseClr.r) * (Time.deltaTime / duration * 2);
            baseClr.g += (toClr.g - baseClr.g) * (Time.deltaTime / duration * 2);
            baseClr.b += (toClr.b - baseClr.b) * (Time.deltaTime / duration * 2);
            nailMat.SetColor(baseColorProperty_, baseClr);
        }
    }


    /// <summary>
    /// Per-step update shared with the sync object; only the fire-chip spawning has effect here.
    /// </summary>
    public override void updateSyncObj()
    {
        updateWingEffect();

        updateFireChipEffect();
    }

    /// <summary>
    /// ターゲットモンスターを探して、遠距離リストと近距離リストに分ける//
    /// </summary>
    protected List<List<Vector2>> findTargetByRange(float range)
    {
        // Returns null when the opposing side has no monsters; otherwise a list of two lists, Near
        // then Far, of grid positions, skipping dead monsters, so both can be empty.
        PoliticMap mg = ServiceLocator<PoliticMap>.Instance;
        List<PoliticMonster> monsters = mg.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
        if (monsters.Count == 0)
        {
            return null;
        }

        //最低一体の場合
        Vector3 difference = Vector3.zero;
        //ソート前の遠距離状態
        List<List<Vector2>> prt = new List<List<Vector2>>();
        prt.Add(new List<Vector2>());
        prt.Add(new List<Vector2>());

        for (int m = 0; m < monsters.Count; m++)
        {
            //死んでる場合は、関係ない
            if (monsters[m].IsDead)
                continue;

            int rangeIndex = Near;
            difference = monsters[m].Position - bossBase_.Position;
            //距離チェック
            if (range < difference.magnitude)
            {
                // Strictly farther than range counts as far; at exactly 600 a monster stays in the
                // near list.
                rangeIndex = Far;
            }
            prt[rangeIndex].Add(mg.Field.MainGrid.getWorldToGridPosition(monsters[m].Position));
        }

        return prt;
    }

}
