/*
 * Drives a raid boss that starts airborne behind a barrier fed by totem buildings, then lands and
 * fights on the ground with breath, tail, wing, tornado and lightning attacks. The constructor
 * creates and hides the effect models, finds the totems and reads the parameter, AI and level
 * tables. setup then registers animation-timed callbacks and forceable actions, and in raids
 * restores a session already under way from the room's BossStateA. Each frame updateSyncObj
 * advances tornadoes, watches totem deaths and the weak-marker timer, and in networked quests
 * hands off to raidUpdate. The coroutine onActionSequence chooses rows from aiParam by weighted
 * lottery, and flags such as isFalling, isWeakBuild, isBroken_ and isBrokenWeakPoint carry phase
 * changes between the frame update and the running coroutines.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// boss_01_0004
/// </summary>
public class BossBehavior_01_0004 : BossBehaviorBase
{
    /// <summary>
    /// One row of the AI table: where the boss must be (place), how near an enemy must be (range),
    /// an HP threshold (hpRate), how the target is chosen (targetPosition), up to three move steps
    /// and the attack name, plus the level-dependent lottery weight and waits.
    /// </summary>
    [System.Serializable]
    public class Boss04AiParam
    {
        [System.Serializable]
        public class AiLevel
        {
            /// <summary>
            /// Suffixes appended to an action name to form level-table labels, so the action
            /// tailattack reads tailattack_lotrate, tailattack_move_wait, tailattack_action_wait
            /// and tailattack_loop_wait.
            /// </summary>
            public const string labelLot = "_lotrate";
            public const string labelMove = "_move_wait";
            public const string labelAction = "_action_wait";
            public const string labelLoop = "_loop_wait";
            /// <summary>
            /// Lottery weight used by onActionSequence; a row is taken when a roll against the
            /// remaining weight falls below this value, so a weight of 0 is never taken.
            /// </summary>
            public int lotrate = 0;
            /// <summary>
            /// moveWait is the idle pause after the move steps, actionWait the pause after the
            /// attack, and loopWait the length of an attack's charge or loop clip.
            /// </summary>
            public float moveWait = 0;
            public float actionWait = 0;
            public float loopWait = 0;
        }

        /// <summary>
        /// Fixed length of move; onMoveAction stops at the first null or empty entry, so rows with
        /// fewer steps leave the tail slots empty.
        /// </summary>
        private const int MoveMax = 3;
        public float range = 0;
        public int hpRate = 0;
        /// <summary>
        /// place is checked by checkPlace: 0 needs the boss on the ground, 1 in the air, 2 at the
        /// map edge; any other value never passes.
        /// </summary>
        public int place = 0;
        public int targetPosition = 0;
        /// <summary>
        /// free is read differently by each user: getTarget passes it to getTargetFromFrontDegree
        /// as a front cone half-angle, checkHpRate treats it as a cooldown in seconds, and for the
        /// go_near row it is the timeout of onLookAtIdle and onLookAtMove.
        /// </summary>
        public float free = 0;
        public AiLevel level = new AiLevel();
        public string[] move = new string[MoveMax];
        public string action = string.Empty;

    }


    /// <summary>
    /// Integer keys shared by particleNameList_, effectModelNameList_, effectModelList_ and
    /// effectAnimatorList_; a key only has an entry in the maps that list it, so a lookup with a
    /// missing key throws.
    /// </summary>
    public class EnumEffect
    {
        public const int Barrier = 0;
        public const int Shout = 1;
        public const int Down = 2;
        public const int Wing = 3;
        public const int Tornado = 5;
        public const int Tail = 6;
        public const int LBreath = 7;
        public const int CBreath = 8;
        public const int Charge = 9;
        public const int Lightning = 10;
        public const int Move = 11;
        public const int BarrierEnergy = 12;
        public const int CBreathLR = 13;
        public const int BreathCharge = 14;
        public const int TailCharge = 15;
        public const int LightningAura = 16;
        public const int LightningCharge = 17;
        public EnumEffect() { }
    }

    /// <summary>
    /// Pairs a totem marker's Animation with the name of the clip last played on it, so callers can
    /// skip replaying in_init, out or stay when the state already matches.
    /// </summary>
    public class WeakAnimation
    {
        public Animation anim = null;
        public string state = null;

        public WeakAnimation(string s, Animation a)
        {
            state = s;
            anim = a;
        }
    }

    /// <summary>
    /// Signature of the attack coroutines stored in actionProcList and launched by name in
    /// onAttackAction.
    /// </summary>
    private delegate IEnumerator ATTACK();

    private const string TailNodeName = "bos1_004_Trail_01_Base";
    private const string TailTipNodeName = "bos1_004_Trail_01_Tip";
    private const string MouthNodeName = "mouth";
    private const string LFanNodeName = "L_fan01";
    private const string FFanNodeName = "F_fan01";
    private const string RFanNodeName = "R_fan01";

    /// <summary>
    /// Animation name prefixes; moveMode_ holds GRD or AIR, so moveMode_ + "idle" yields grd_idle
    /// or air_idle. SPECIAL is only a range type for changeTargetPoint.
    /// </summary>
    private const string GRD = "grd_";
    private const string AIR = "air_";
    private const string SPECIAL = "SPECIAL";

    /// <summary>
    /// Turn clips handed to onLookAt; they also carry the footstep events registered in
    /// animationEventData.
    /// </summary>
    private string rot_l = "grd_rotation_l";
    private string rot_r = "grd_rotation_r";

    /// <summary>
    /// Action names as they appear in the AI table's action column; they key actionProcList and
    /// lookupAction.
    /// </summary>
    private const string tornado = "tornado";
    private const string shout_air = "shout_air";
    private const string shout_grd = "shout_grd";
    private const string linebreath = "linebreath";
    private const string circlebreath = "circlebreath";
    private const string circlebreath_lr = "circlebreath_lr";
    private const string tailattack = "tailattack";
    private const string wingattack = "wingattack";
    private const string lightning = "lightning";
    private const string go_near = "go_near";
    private const string movecenter = "movecenter";
    private const string multitornado = "multitornado";

    /// <summary>
    /// Values of Boss04AiParam.targetPosition, switched on in getTarget; Target_None yields no
    /// target.
    /// </summary>
    private const int Target_None = 0;
    private const int Target_Near = 1;
    private const int Target_Far = 2;
    private const int Target_Front = 3;
    private const int Target_Back = 4;
    private const int Target_Side = 5;

    private Transform tailNode_;
    private Transform mouthNode_;
    private Transform lfanNode_;
    private Transform ffanNode_;
    private Transform rfanNode_;
    private PoliticQuestSettings questSetting;
    private float grd_shadowSize_;
    private float air_shadowSize_;

    /// <summary>
    /// Set only by switchMoveType; checkPlace compares an AI row's place against it.
    /// </summary>
    private bool isGround;

    private PoliticMap map_;
    /// <summary>
    /// Building ids that count as totems; the constructor collects every map building with one of
    /// these ids into WeakBuildingList.
    /// </summary>
    private List<string> totemBldId = new List<string>()
    {
        "bld1_601",
        "bld1_602",
        "bld1_603",
        "bld1_604",
    };

    /// <summary>
    /// Starts airborne; switchMoveType and raidUpdate change it to GRD, which ends the barrier
    /// logic in updateSyncObj and enables the ground fallback moves in onActionSequence.
    /// </summary>
    private string moveMode_ = AIR;
    /// <summary>
    /// Grid coordinates: centerPosV2 is the walk target of onActionCenterMove and the fallback move
    /// target, and lookatBottomPosV2 is the point the boss turns to face when idling or casting the
    /// special.
    /// </summary>
    private Vector2 centerPosV2 = new Vector2(24, 24);
    private Vector2 lookatBottomPosV2 = new Vector2(4, 43);
    /// <summary>
    /// Grid bounds on both axes; clampMapEndPos clamps into [8, 38] and isMapEnd treats reaching
    /// either bound as the edge.
    /// </summary>
    private float mapEndMax = 38;
    private float mapEndMin = 8;

    /// <summary>
    /// Index into aiParam of the row being run; onActionSequence resets it to -1 each round and
    /// checkCurrentActionIndex fills it from actionIndexList when needed.
    /// </summary>
    private int currentAction = -1;

    /// <summary>
    /// Lets raidUpdate play the in_init weak motion on a non-host client only once after the
    /// landing.
    /// </summary>
    private bool firstWeakAnim = false;

    /// <summary>
    /// Not read or written by any code in this class.
    /// </summary>
    private int coreShadowIndex;

    private Transform cbreathHitNode;
    private Transform cbreathLrHitNode;
    private Transform lbreathHitNode;
    /// <summary>
    /// Set by onAttackMultiTornado and consumed by onShoutStart, which then launches the
    /// multi-tornado pattern instead of the shout particle.
    /// </summary>
    private bool isTornado;
    private DamageParameter nonDamageParam;
    private Transform scaleNode;
    private SoundPlayer sound;

    private RaidBossRoomData roomData;

    /// <summary>
    /// Random pattern index chosen by the host and received through forceActionExt; non-host
    /// clients use it for the tornado layout and the lightning layout so both sides place them
    /// alike.
    /// </summary>
    private int coopSpecialAttackPattern = 0;

    /// <summary>
    /// AI rows in table order; lookupAction maps an action name to the first row that carries it.
    /// </summary>
    private List<Boss04AiParam> aiParam = new List<Boss04AiParam>();
    /// <summary>
    /// The row whose action is go_near; its range and free decide when onLookAtIdle and
    /// onLookAtMove end early. If the table has no such row the defaults of 0 apply.
    /// </summary>
    private Boss04AiParam nonTargetAiParam = new Boss04AiParam();
    /// <summary>
    /// Maps AI-table action names to attack coroutines; rebuilt in the constructor before the AI
    /// rows are read.
    /// </summary>
    private Dictionary<string, ATTACK> actionProcList = new Dictionary<string, ATTACK>();
    /// <summary>
    /// Maps coroutine names to row indices, used by checkCurrentActionIndex when an attack runs
    /// without a row chosen by this client's lottery.
    /// </summary>
    private Dictionary<string, int> actionIndexList = new Dictionary<string, int>();

    /// <summary>
    /// Animator state names played on the charge, barrier and lightning effect models.
    /// </summary>
    private string chargeStartAnimName = "bos1_004_ef09A";
    private string chargeEndAnimName = "bos1_004_ef09B";
    private string barrierAnimName = "bos1_004_ef01B";
    private string lightningStartAnimName = "bos1_004_ef10";
    private string lightningEndAnimName = "bos1_004_ef10B";

    /// <summary>
    /// Particle or damage-effect resource per effect key, played through playParticle or
    /// playDamageEffect.
    /// </summary>
    private Dictionary<int, string> particleNameList_ = new Dictionary<int, string>()
    {
        {EnumEffect.Shout,"bos_particle_0042.bin"},
        {EnumEffect.Down,"bos_particle_0043.bin"},
        {EnumEffect.Wing,"eff_bo01_0041"},
        {EnumEffect.Tornado,"eff_bo01_0042"},
        {EnumEffect.Tail,"eff_bo01_0043"},
        {EnumEffect.LBreath,"eff_bo01_0039"},
        {EnumEffect.CBreath,"eff_bo01_0040"},
        {EnumEffect.CBreathLR,"eff_bo01_0044"},
        {EnumEffect.Lightning,"eff_bo01_0038"},
        {EnumEffect.Move,"bos_particle_0051.bin"},
        {EnumEffect.BarrierEnergy,"bos_particle_0052.bin"},
        {EnumEffect.LightningCharge,"bos_particle_0058.bin"},
    };

    /// <summary>
    /// One live instance per entry of effectModelNameList_, parented to the boss; several of them
    /// also serve as templates for clones made in the constructor.
    /// </summary>
    private Dictionary<int, GameObject> effectModelList_ = new Dictionary<int, GameObject>();
    private Dictionary<int, Animator> effectAnimatorList_ = new Dictionary<int, Animator>();
    public Dictionary<string, Vector3> totemPosition = new Dictionary<string, Vector3>();

    /// <summary>
    /// Model resource per effect key; the constructor instantiates each one and stores it in
    /// effectModelList_ under the same key.
    /// </summary>
    private Dictionary<int, string> effectModelNameList_ = new Dictionary<int, string>()
    {
        {EnumEffect.Barrier,"bos1_004_ef01"},
        {EnumEffect.Tornado,"bos1_004_ef05"},
        {EnumEffect.Tail,"bos1_004_ef06"},
        {EnumEffect.LBreath,"bos1_004_ef07"},
        {EnumEffect.CBreath,"bos1_004_ef08"},
        {EnumEffect.CBreathLR,"bos1_004_ef14"},
        {EnumEffect.Charge,"bos1_004_ef09"},
        {EnumEffect.Lightning,"bos1_004_ef10"},
        {EnumEffect.BarrierEnergy,"bos1_004_ef12"},
        {EnumEffect.BreathCharge,"bos1_004_ef15"},
        {EnumEffect.TailCharge,"bos1_004_ef16"},
        {EnumEffect.LightningAura,"bos1_004_ef17"},
        {EnumEffect.LightningCharge,"bos1_004_ef18"},
    };

    /// <summary>
    /// Pool of lightning bolt models; index i lines up with offset i of the chosen LightningPos
    /// layout and with entry i of effectLightningAnim_, spEffect and lightningTime.
    /// </summary>
    private List<GameObject> effectLightningModel_ = new List<GameObject>();
    private List<Animator> effectLightningAnim_ = new List<Animator>();
    /// <summary>
    /// Barrier-energy and lightning-charge models, one of each per totem, keyed by the totem's
    /// UserBuildingId.
    /// </summary>
    private Dictionary<string, GameObject> effectTotemChargeModel_ = new Dictionary<string, GameObject>();
    private Dictionary<string, GameObject> effectLightningChargeModel_ = new Dictionary<string, GameObject>();
    /// <summary>
    /// Damage effects of the current bolts, in strike order; onLightningStop stops and clears them.
    /// </summary>
    private List<PoliticEffectBody> spEffect = new List<PoliticEffectBody>();
    /// <summary>
    /// Looping particle per totem id; Dictionary.Add throws on a duplicate key, so code adding here
    /// either clears first or checks ContainsKey.
    /// </summary>
    private Dictionary<string, ParticlePlayer.Handle> totemParticle_ = new Dictionary<string, ParticlePlayer.Handle>();
    /// <summary>
    /// Fan particles started by onChargeStart; stopChargeEffect force-stops and clears them.
    /// </summary>
    private List<ParticlePlayer.Handle> lightningChargeEff_ = new List<ParticlePlayer.Handle>();

    /// <summary>
    /// Index 0 is the single aimed tornado of onTornadoStart and is retargeted by updateSyncObj;
    /// all entries serve the multi-tornado pattern.
    /// </summary>
    private List<Boss0004Tornado> tornadoList_ = new List<Boss0004Tornado>();

    /// <summary>
    /// Target markers placed over each totem, hidden by moving them far away rather than
    /// deactivating them; totemWeakAnim_ holds their Animation under the same id.
    /// </summary>
    public Dictionary<string, GameObject> totemWeakObj_ = new Dictionary<string, GameObject>();
    public Dictionary<string, WeakAnimation> totemWeakAnim_ = new Dictionary<string, WeakAnimation>();

    /// <summary>
    /// Max HP given to each totem from the boss table; setRecoverBuild reuses it each time a totem
    /// is rebuilt.
    /// </summary>
    public long TotemMaxHpL = 1;
    /// <summary>
    /// Number of extra lightning models cloned; with the template the pool holds LightningNum + 1 =
    /// 9 models, as many as the largest LightningPos layout has offsets.
    /// </summary>
    private int LightningNum = 8;
    /// <summary>
    /// Overwritten with the number of totems found; updateSyncObj drops the barrier when that many
    /// totems are dead.
    /// </summary>
    private int TotemNum = 3;
    private int TotemRecoverNum = 3;
    /// <summary>
    /// Number of tornado objects built in the constructor: the template plus TornadoNum - 1 clones.
    /// </summary>
    private int TornadoNum = 5;
    /// <summary>
    /// downTime, tornadoPattern, tonadoSpeed and TotemRecoverNum are overwritten from the
    /// boss_param_04 table in the constructor.
    /// </summary>
    private float downTime = 5;
    private int tornadoPattern = 1;
    private float tonadoSpeed = 1f;

    private Dictionary<System.String, int> lookupAction = new Dictionary<string, int>();

    /// <summary>
    /// Offset lists per pattern, filled by setTornadoPos and setLightningPos in setup; lightning
    /// offsets are added to lightningTarget when placed.
    /// </summary>
    private List<List<Vector3>> TornadoPos = new List<List<Vector3>>();
    private List<List<Vector3>> LightningPos = new List<List<Vector3>>();
    /// <summary>
    /// Units the intro camera moves closer each frame once the descent nears its end.
    /// </summary>
    public int camSpeed = 2;
    private List<PoliticEffectBody> guideEffect = new List<PoliticEffectBody>();
    /// <summary>
    /// True from onTotemStop until the landing runs; while set, onActionSequence skips the lottery
    /// and plays onSwitchMoveType instead.
    /// </summary>
    private bool isFalling;
    /// <summary>
    /// Boss position captured while the special charges; every guide and bolt is placed at this
    /// point plus a layout offset.
    /// </summary>
    private Vector3 lightningTarget = new Vector3();
    /// <summary>
    /// Remaining frames each struck bolt stays before fading; fadeOutLightning counts it down by
    /// one per update.
    /// </summary>
    private List<int> lightningTime = new List<int>();
    /// <summary>
    /// Far-away point where stopped lightning models are parked.
    /// </summary>
    private Vector3 OutPos = new Vector3(-10000, 0, -10000);
    /// <summary>
    /// World distance of one back, left or right step, before clamping into the grid bounds.
    /// </summary>
    private float moveRange = 500;
    /// <summary>
    /// Frame count when the last special started; checkHpRate measures the cooldown of lightning
    /// and tornado rows from it.
    /// </summary>
    private int enableLightningTime;
    /// <summary>
    /// Frames between successive lightning guides or bolts, recomputed in onAttackSpecial from
    /// loopWait and the layout size.
    /// </summary>
    private int spelapse = 10;
    /// <summary>
    /// currentLightNum picks the LightningPos layout; currentLightningCount is how many guides or
    /// bolts of it are placed so far and is reset by onChargeEnd between the guide and strike
    /// phases.
    /// </summary>
    private int currentLightNum;
    private int currentLightningCount;
    /// <summary>
    /// Lets onChargeEnd play the charge-end clip only after onChargeStart ran.
    /// </summary>
    private bool isCharging;
    /// <summary>
    /// True while totems are rebuilt as weak points after a down; it forces the special in
    /// onActionSequence and makes updateSyncObj run checkDestroyTotemForWeak on the ground.
    /// </summary>
    private bool isWeakBuild;
    /// <summary>
    /// deleteWeakTime is the second at which weak markers are retired; startRecoverBuild sets it to
    /// now plus deleteWeakTimeValue, and -1 stops the air-phase checks.
    /// </summary>
    private float deleteWeakTimeValue = 10f;
    private bool isTornadoEnd;
    public float deleteWeakTime = 10f;
    /// <summary>
    /// Marks that the marker timeout already fired for the current round of markers.
    /// </summary>
    private bool isDisableWeak = false;
    /// <summary>
    /// Blocks re-entry into onBrokenWeakPoint until onDamage finishes the down and clears it.
    /// </summary>
    private bool isBrokenWeakPoint = false;
    
    /// <summary>
    /// Ids of the totems rebuilt in the current weak round; only these get markers, charge effects
    /// and broken counts.
    /// </summary>
    private List<string> currentWeakTotem = new List<string>();

    /// <summary>
    /// Builds every effect instance up front so later code only moves, shows, hides and replays
    /// objects. Order matters: effect models must exist before the clones and node lookups that
    /// read them, WeakBuildingList must be filled before totem HP is assigned, and lookupAction
    /// must be complete before actionIndexList reads it.
    /// </summary>
    public BossBehavior_01_0004(BossBase bossBase) : base(bossBase)
    {
        map_ = ServiceLocator<PoliticMap>.Instance;

        bossBase_.isCanSwitchIdle_ = false;

        tailNode_ = bossBase_.findNode(TailNodeName);
        mouthNode_ = bossBase_.findNode(MouthNodeName);
        lfanNode_ = bossBase_.findNode(LFanNodeName);
        ffanNode_ = bossBase_.findNode(FFanNodeName);
        rfanNode_ = bossBase_.findNode(RFanNodeName);
        // Its localScale is copied to effects and lightning models so they are scaled like the
        // body model.
        scaleNode = bossBase.BodyModel.transform.Find("Scale");

        // Effect
        foreach (int key in effectModelNameList_.Keys)
        {
            GameObject asset = SceneResources.load<GameObject>(effectModelNameList_[key]);
            GameObject data = GameObject.Instantiate(asset) as GameObject;
            data.transform.parent = bossBase.transform;
            data.transform.localScale = scaleNode.localScale;
            data.transform.localPosition = Vector3.zero;

            effectModelList_.Add(key, data);
        }

        // Only these three effects are driven through effectAnimatorList_; lightning animators are
        // kept in effectLightningAnim_.
        effectAnimatorList_.Add(EnumEffect.Tail, effectModelList_[EnumEffect.Tail].gameObject.GetComponent<Animator>());
        effectAnimatorList_.Add(EnumEffect.Charge, effectModelList_[EnumEffect.Charge].gameObject.GetComponent<Animator>());
        effectAnimatorList_.Add(EnumEffect.Barrier, effectModelList_[EnumEffect.Barrier].gameObject.GetComponent<Animator>());

        // The barrier model is enlarged and moved up above the boss.
        effectModelList_[EnumEffect.Barrier].transform.localScale = new Vector3(2, 2, 2);
        effectModelList_[EnumEffect.Barrier].transform.Translate(new Vector3(0, 560, 0));

        // The imp child of each breath model marks where onCBreathAttack, onCBreathLRAttack and
        // onLBreathAttack spawn their damage effects, so the hit points follow those models.
        cbreathHitNode = effectModelList_[EnumEffect.CBreath].transform.Find("imp");
        cbreathLrHitNode = effectModelList_[EnumEffect.CBreathLR].transform.Find("imp");
        lbreathHitNode = effectModelList_[EnumEffect.LBreath].transform.Find("imp");

        // Breath charge is reparented to the mouth and tail charge to the tail tip, so both follow
        // the animated body.
        effectModelList_[EnumEffect.BreathCharge].transform.parent = mouthNode_;
        effectModelList_[EnumEffect.BreathCharge].transform.localPosition = new Vector3(0, 0, 70);
        effectModelList_[EnumEffect.TailCharge].transform.parent = bossBase_.findNode(TailTipNodeName);
        effectModelList_[EnumEffect.TailCharge].transform.localPosition = Vector3.zero;
        effectModelList_[EnumEffect.TailCharge].SetActive(false);

        // The tornado template becomes tornado 0 and TornadoNum - 1 clones follow, so the default
        // TornadoNum of 5 gives 5 tornadoes.
        tornadoList_.Add(effectModelList_[EnumEffect.Tornado].AddComponent<Boss0004Tornado>());

        for (int i = 1; i < TornadoNum; i++)
        {
            GameObject obj = GameObject.Instantiate(effectModelList_[EnumEffect.Tornado]) as GameObject;
            obj.transform.localPosition = Vector3.zero;
            tornadoList_.Add(obj.AddComponent<Boss0004Tornado>());
        }

        // Tornado damage scales the boss attack by the effect's percentage: boss attack 200 with
        // effect attack 50 gives 200 × (1 + 0.5) = 300. The tornadoes attack as the Defense side.
        DamageParameter param = DamageParameter.createFromEffect("eff_bo01_0042");
        param.attack_.attack_ = (int)((float)bossBase_.DamageParameter.attack_.attack_ * (1.0f + ((float)param.attack_.attack_ * 0.01f)));
        param.base_.range_ = 3;
        param.event_.attackerSide_ = Side.Type.Defense;

        foreach (Boss0004Tornado t in tornadoList_)
        {
            // Each tornado is detached from the boss, so its world movement no longer follows the
            // boss, and all share the one damage parameter.
            t.transform.parent = null;
            t.setDamageParameter(param);
        }

        // The attack effects start hidden; their attacks show them at the right moment.
        effectModelList_[EnumEffect.Tail].SetActive(false);
        effectModelList_[EnumEffect.LBreath].SetActive(false);
        effectModelList_[EnumEffect.CBreath].SetActive(false);
        effectModelList_[EnumEffect.CBreathLR].SetActive(false);
        effectModelList_[EnumEffect.Charge].SetActive(false);
        effectModelList_[EnumEffect.BreathCharge].SetActive(false);
        effectModelList_[EnumEffect.LightningAura].SetActive(false);

        // Pool entry 0 is the template and LightningNum clones follow, each Animator added at the
        // same index as its model.
        effectLightningModel_.Add(effectModelList_[EnumEffect.Lightning]);
        effectLightningAnim_.Add(effectModelList_[EnumEffect.Lightning].GetComponentInChildren<Animator>());

        for (int i = 0; i < LightningNum; i++)
        {
            GameObject obj = GameObject.Instantiate(effectModelList_[EnumEffect.Lightning]) as GameObject;
            obj.transform.parent = bossBase_.transform;
            obj.transform.localPosition = Vector3.zero;
            effectLightningAnim_.Add(obj.GetComponentInChildren<Animator>());
            obj.SetActive(false);
            effectLightningModel_.Add(obj);
        }

        // The template is hidden after cloning, so all pool entries start hidden.
        effectModelList_[EnumEffect.Lightning].SetActive(false);

        GameObject targetPrefab = SceneResources.load<GameObject>("Target_");

        // Each totem building is added to WeakBuildingList and totemPosition and gets a
        // billboarded target marker with its gauge hidden; marker object and Animation are stored
        // by UserBuildingId, while the totem match uses BuildingId.
        foreach (PoliticBuilding bld in map_.BuildingManager.Buildings)
        {
            if (totemBldId.Contains(bld.BuildingId))
            {
                WeakBuildingList.Add(bld);
                totemPosition.Add(bld.UserBuildingId, bld.Position);

                GameObject target = GameObject.Instantiate(targetPrefab) as GameObject;
                target.layer = LayerMask.NameToLayer("DropedRayer");

                target.transform.parent = bld.transform;
                target.transform.localPosition = Vector3.zero;
                GameObject targetGauge = target.transform.FindChild("Scale/Animation/target/gauge").gameObject;
                targetGauge.SetActive(false);
                PoliticUtil.billBoard(target.transform);
                totemWeakAnim_.Add(bld.UserBuildingId, new WeakAnimation(string.Empty, target.GetComponentInChildren<Animation>()));
                totemWeakObj_.Add(bld.UserBuildingId, target);
            }
        }

        // Markers start hidden; playInitWeakAnimation and startRecoverBuild bring them back.
        setActiveWeakObj(false);

        // Node rows with a positive group name a centre node; when that name equals a totem's
        // BuildingId, the row's hp label is looked up in the boss table and set as the totem's max
        // and current HP and its target point's HP.
        Boss_nodeTableAccessor nodeTable = Singleton<Boss_nodeTableAccessor>.Instance;
        BossTableAccessor bossTable = Singleton<BossTableAccessor>.Instance;
        string tableName = bossTable.getNodeTable(bossBase_.bossName_);
        nodeTable.setup(tableName);

        foreach (string key in nodeTable.Keys)
        {
            float nodeGroup = nodeTable.getNodeGroup(key);
            if (nodeGroup > 0)
            {
                string nodeName = nodeTable.getCenterNodeName(key);

                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    string hp = nodeTable.getHp(key);

                    if (bld.BuildingId == nodeName)
                    {
                        TotemMaxHpL = (int)bossTable.getFloatParamByLabel(bossBase_.bossName_, hp);
                        bld.MaxHpL = TotemMaxHpL;
                        bld.HpL = bld.MaxHpL;
                        PoliticTargetPoint point = bld.getTargetPoint();
                        point.HpL = point.MaxHpL = bld.MaxHpL;
                        bld.setActiveElementBaloon(true);
                    }
                }
            }
        }

        // Counts totems actually found on the map rather than keeping the default.
        TotemNum = totemPosition.Count;

        // One barrier-energy clone and one lightning-charge clone are made per totem and left
        // hidden until onTotemCharge or setRecoverBuild places and shows them; the templates are
        // then hidden.
        foreach (string i in totemPosition.Keys)
        {
            GameObject data = GameObject.Instantiate(effectModelList_[EnumEffect.BarrierEnergy]) as GameObject;
            data.transform.parent = bossBase_.transform;
            data.transform.localPosition = Vector3.zero;
            data.SetActive(false);
            effectTotemChargeModel_.Add(i, data);
        }

        effectModelList_[EnumEffect.BarrierEnergy].SetActive(false);

        foreach (string i in totemPosition.Keys)
        {
            GameObject data = GameObject.Instantiate(effectModelList_[EnumEffect.LightningCharge]) as GameObject;
            data.transform.parent = bossBase_.transform;
            data.transform.localPosition = Vector3.zero;
            data.SetActive(false);
            effectLightningChargeModel_.Add(i, data);
        }

        effectModelList_[EnumEffect.LightningCharge].SetActive(false);

        Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_04");

        // Counts and times are floored to whole numbers; tonadoSpeed keeps its fraction.
        tornadoPattern = Mathf.FloorToInt(paramTbl.getFloatParamByLabel(bossBase_.bossName_, "multi_tornado"));
        downTime = Mathf.FloorToInt(paramTbl.getFloatParamByLabel(bossBase_.bossName_, "down_time"));
        tonadoSpeed = paramTbl.getFloatParamByLabel(bossBase_.bossName_, "tornado_speed");
        TotemRecoverNum = Mathf.FloorToInt(paramTbl.getFloatParamByLabel(bossBase_.bossName_, "totem_recover_num"));

        Boss_ai_04TableAccessor aiTbl = new Boss_ai_04TableAccessor();

        Boss_level_04TableAccessor levelTbl_ = new Boss_level_04TableAccessor();
        // The floored AI level, as a string, is the row key used for every level-table lookup
        // below.
        int ailevel = Mathf.FloorToInt(paramTbl.getAiLevel(bossBase_.bossName_));

        actionProcList = new Dictionary<string, ATTACK>(){
            { tailattack, onAttackTail },
            { linebreath, onAttackLineBreath },
            { circlebreath, onAttackCircleBreath },
            { circlebreath_lr, onAttackCircleBreathLR },
            { movecenter, onActionCenterMove },
            { wingattack, onAttackWing },
            { tornado, onAttackTornado },
            { shout_air, onShout_air },
            { shout_grd, onShout_grd },
            { lightning, onAttackSpecial },
            { multitornado, onAttackMultiTornado },
        };

        // Each AI row becomes a Boss04AiParam whose level values come from labels like action +
        // "_lotrate" at the current AI level.
        foreach (string key in aiTbl.Keys)
        {
            Boss04AiParam prm = new Boss04AiParam();

            prm.range = aiTbl.getRange(key);
            prm.place = Mathf.FloorToInt(aiTbl.getPlace(key));
            prm.targetPosition = Mathf.FloorToInt(aiTbl.getTargetPosition(key));
            prm.free = aiTbl.getFree(key);

            prm.move[0] = aiTbl.getMove1(key);
            prm.move[1] = aiTbl.getMove2(key);
            prm.move[2] = aiTbl.getMove3(key);

            prm.action = aiTbl.getAction(key);

            prm.hpRate = Mathf.FloorToInt(aiTbl.getHpRate(key));

            // ノンターゲット時は idle動作
            if (prm.action == go_near)
                nonTargetAiParam = prm;

            // A missing level label yields whatever the table returns for it, so rows without
            // level data depend on that default for their weight and waits.
            prm.level.lotrate = Mathf.FloorToInt(levelTbl_.getFloatParamByLabel(ailevel.ToString(), prm.action + Boss04AiParam.AiLevel.labelLot));
            prm.level.moveWait = levelTbl_.getFloatParamByLabel(ailevel.ToString(), prm.action + Boss04AiParam.AiLevel.labelMove);
            prm.level.actionWait = levelTbl_.getFloatParamByLabel(ailevel.ToString(), prm.action + Boss04AiParam.AiLevel.labelAction);
            prm.level.loopWait = levelTbl_.getFloatParamByLabel(ailevel.ToString(), prm.action + Boss04AiParam.AiLevel.labelLoop);

            // Only the first row of each action is recorded, so duplicate action names share the
            // first row's index in actionIndexList.
            if (!lookupAction.ContainsKey(prm.action))
                lookupAction.Add(prm.action, aiParam.Count);

            aiParam.Add(prm);//行動リストに登録
        }

        // movecenter has no AI row of its own and is given the index aiParam.Count, one past the
        // last row; getAiParam folds such an index to row 0.
        lookupAction.Add(movecenter, aiParam.Count);

        // The indexer throws unless the AI table contains every action named here, so the table
        // must list all of them.
        actionIndexList = new Dictionary<string, int>()
        {
            {"onAttackTail",lookupAction[tailattack]},
            {"onAttackLineBreath",lookupAction[linebreath]},
            {"onAttackCircleBreath",lookupAction[circlebreath]},
            {"onAttackCircleBreathLR",lookupAction[circlebreath_lr]},
            {"onActionCenterMove",lookupAction[movecenter]},
            {"onAttackWing",lookupAction[wingattack]},
            {"onAttackTornado",lookupAction[tornado]},
            {"onShout_air",lookupAction[shout_air]},
            {"onShout_grd",lookupAction[shout_grd]},
            {"onAttackSpecial",lookupAction[lightning]},
            {"onAttackMultiTornado",lookupAction[multitornado]},
        };

        // The airborne shadow is 75% of the ground shadow: a ShadowScale of 4 gives 3 in the air
        // and 4 on the ground. The boss starts airborne, so the smaller value is applied.
        air_shadowSize_ = bossBase_.Model.ShadowScale * 0.75f;
        grd_shadowSize_ = bossBase_.Model.ShadowScale;
        bossBase_.Model.ShadowScale = air_shadowSize_;

        nonDamageParam = DamageParameter.createFromEffect("effect01_0010");
        nonDamageParam.event_.attackerSide_ = Side.Type.Defense;
        nonDamageParam.base_.range_ = 3;
        nonDamageParam.attack_.attack_ = 1;
        nonDamageParam.attack_.nockbackForce_ = 0;
    }

    /// <summary>
    /// In networked quests only markers over living totems are placed and reset to in_init;
    /// otherwise every marker is shown and plays in_init.
    /// </summary>
    public void playInitWeakAnimation()
    {
        if (questSetting.IsUsingPhotonQuest)
        {
            foreach (PoliticBuilding bld in WeakBuildingList)
            {
                if (!bld.IsDead)
                {
                    totemWeakObj_[bld.UserBuildingId].transform.localPosition = new Vector3(0, 0, 0);
                    totemWeakAnim_[bld.UserBuildingId].state = "in_init";
                    PoliticUtil.playAnimation(totemWeakAnim_[bld.UserBuildingId].anim, "in_init", WrapMode.ClampForever);
                }
            }
        }
        else
        {
            setActiveWeakObj(true);

            foreach (string key in totemWeakAnim_.Keys)
            {
                totemWeakAnim_[key].state = "in_init";
                PoliticUtil.playAnimation(totemWeakAnim_[key].anim, "in_init", WrapMode.ClampForever);
            }
        }
    }

    /// <summary>
    /// Plays out on every marker; updateSyncObj calls it when the air-phase marker timer first
    /// expires and hides the markers on the next expiry.
    /// </summary>
    public void playEndWeakAnimation()
    {
        foreach (string key in totemWeakAnim_.Keys)
        {
            totemWeakAnim_[key].state = "out";
            PoliticUtil.playAnimation(totemWeakAnim_[key].anim, "out", WrapMode.ClampForever);
        }
    }

    /// <summary>
    /// Shows or hides markers by moving them to their parent's origin or far off; the objects stay
    /// active either way.
    /// </summary>
    public void setActiveWeakObj(bool v)
    {
        foreach (string key in totemWeakObj_.Keys)
        {
            if (v)
            {
                totemWeakObj_[key].transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                totemWeakObj_[key].transform.localPosition = new Vector3(-10000, -10000, -10000);
            }
        }
    }

    /// <summary>
    /// Three tornado patterns of 3, 4 and 5 points at distance 1000; onMultiTornadoStart uses one
    /// pattern, and tornadoList_ has 5 entries, enough for the largest.
    /// </summary>
    private void setTornadoPos()
    {
        float r = 1000;

        TornadoPos.Add(new List<Vector3>()
        {
            new Vector3(-r,0,r),
            new Vector3(-r,0,-r),
            new Vector3(r,0,-r),
        });

        TornadoPos.Add(new List<Vector3>()
        {
            new Vector3(-r,0,0),
            new Vector3(0,0,-r),
            new Vector3(r,0,0),
            new Vector3(0,0,r),
        });

        TornadoPos.Add(new List<Vector3>()
        {
            new Vector3(-r,0,r),
            new Vector3(r,0,-r),
            new Vector3(-r,0,-r),
            new Vector3(-r,0,0),
            new Vector3(0,0,-r),
        });
    }

    /// <summary>
    /// Three lightning layouts: 5 offsets on centre and diagonals, 5 on centre and axes, and 9 on
    /// centre and the full ring. Each starts at the centre offset, so the first guide and bolt land
    /// on lightningTarget itself.
    /// </summary>
    private void setLightningPos()
    {
        float r = 1000;
        LightningPos.Add(new List<Vector3>()
        {
            new Vector3(0,0,0),
            new Vector3(-r,0,r),
            new Vector3(-r,0,-r),
            new Vector3(r,0,-r),
            new Vector3(r,0,r),
        });

        LightningPos.Add(new List<Vector3>()
        {
            new Vector3(0,0,0),
            new Vector3(-r,0,0),
            new Vector3(0,0,-r),
            new Vector3(r,0,0),
            new Vector3(0,0,r),
        });

        LightningPos.Add(new List<Vector3>()
        {
            new Vector3(0,0,0),
            new Vector3(-r,0,r),
            new Vector3(-r,0,0),
            new Vector3(-r,0,-r),
            new Vector3(0,0,-r),
            new Vector3(r,0,-r),
            new Vector3(r,0,0),
            new Vector3(r,0,r),
            new Vector3(0,0,r),
        });

    }

    /// <summary>
    /// Each entry names a clip, a time in seconds into it and a callback; setup hands the list to
    /// bossBase_.animationEvent and setMotionEvents. Repeated entries on one clip give multi-hit
    /// attacks, e.g. six line-breath hits from 0.2 s to 2.0 s, then onStopBreath at 2.2 s.
    /// </summary>
    private List<BossBehaviorBase.AnimationEventParam> animationEventData()
    {
        List<AnimationEventParam> list = new List<AnimationEventParam>();

        list.Add(new AnimationEventParam("appearance", 1.6f, onSandEffect));
        list.Add(new AnimationEventParam("air_shout", 1.3f, onShoutStart));
        list.Add(new AnimationEventParam("grd_shout", 1.1f, onShoutStart));
        list.Add(new AnimationEventParam("grd_downstart", 1.3f, onDownStart));
        list.Add(new AnimationEventParam(rot_r, 0.6f, onFootStamp));
        list.Add(new AnimationEventParam(rot_l, 0.6f, onFootStamp));

        // The death clip reuses the down dust and camera shake at 3.2 s.
        list.Add(new AnimationEventParam("dead", 3.2f, onDownStart));
        // The tornado launches 2.1 s into air_attack, so onAttackTornado only has to play the
        // clip.
        list.Add(new AnimationEventParam("air_attack", 2.1f, onTornadoStart));
        list.Add(new AnimationEventParam("grd_attack1_end", 0.1f, onTailStart));
        // Tail charge effect appears at the start of grd_attack1_end and the hit lands on its
        // frame 20.
        list.Add(new AnimationEventParam("grd_attack1_end", FrameToSec(20), onTailImpact));
        list.Add(new AnimationEventParam("grd_attack2", 1.5f, onWingAttack));
        list.Add(new AnimationEventParam("grd_attack2", 2.1f, onWingAttack));
        list.Add(new AnimationEventParam("grd_attack2", 3.1f, onWingAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 0.2f, onLBreathAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 0.6f, onLBreathAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 1f, onLBreathAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 1.4f, onLBreathAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 1.8f, onLBreathAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 2f, onLBreathAttack));
        list.Add(new AnimationEventParam("grd_linebreath_attack", 2.2f, onStopBreath));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 0.2f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 0.5f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 1f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 1.4f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 1.8f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 2f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 2.3f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 2.7f, onCBreathAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_attack", 3f, onStopBreath));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 0.2f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 0.5f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 1f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 1.4f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 1.8f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 2f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 2.3f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 2.7f, onCBreathLRAttack));
        list.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 3f, onStopBreath));

        return list;
    }


    /** init */
    public override void setup()
    {
        // roomData is only set when a networked manager exists; the raid branches below read it.
        sound = ServiceLocator<SoundPlayer>.Instance;
        questSetting = Singleton<PoliticQuestSettings>.Instance;
        if (questSetting.IsUsingPhotonQuest)
        {
            NestPhotonManager nestPhotonMgr = ServiceLocator<NestPhotonManager>.InstanceOrNull;
            if (nestPhotonMgr != null)
            {
                roomData = nestPhotonMgr.LocalRoomData;
            }
        }

        // Event list is installed before any clip plays, so the first clips already fire their
        // callbacks.
        bossBase_.animationEvent = animationEventData();

        // 待機モーション
        bossBase_.ActivityController.play("onInitialWait", () => { });

        createBossNode();

        setMotionEvents(bossBase_.animationEvent);

        // The airborne boss starts with range None, the same value changeTargetPoint(AIR) gives
        // its target points.
        bossBase_.Range = PoliticRange.None;
        changeTargetPoint(AIR);

        bossBase_.recalcPoliticRange();

        createAttackEffect();

        bossBase_.Rotation = Quaternion.Euler(0, -135, 0);
        bossBase_.isStunDamage_ = false;
        bossBase_.isStunState = false;
        // Waits between actions loop this clip; switchMoveType changes it to grd_idle after
        // landing.
        endIdleMotion_ = "air_idle";

        // Registers the coroutine names that can be forced by name; movement and system actions
        // get PRIORITY_MAX - 1 and the attacks the default priority.
        List<ForceMotionParam> forceMotion = new List<ForceMotionParam>()
        {
            new ForceMotionParam("onMove",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onMoveBack",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onLMove",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onRMove",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onSwitchMoveType",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onActionSequence",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onLookAtIdle",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onActionNonStopMove",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onActionMove",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onActionCenterMove",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onActionRotate",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onAttackWing"),
            new ForceMotionParam("onAttackTail"),
            new ForceMotionParam("onAttackLineBreath"),
            new ForceMotionParam("onAttackCircleBreath"),
            new ForceMotionParam("onAttackCircleBreathLR"),
            new ForceMotionParam("onAttackTornado"),
            new ForceMotionParam("onAttackMultiTornado"),
            new ForceMotionParam("onShout_air"),
            new ForceMotionParam("onShout_grd"),
            new ForceMotionParam("onAttackSpecial",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onBrokenWeakPoint",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onDamage",null,ForceMotionParam.PRIORITY_MAX - 1),
            new ForceMotionParam("onDead",null,ForceMotionParam.PRIORITY_MAX - 1),
        };

        createForceAction(forceMotion);

        // Both position tables are filled here, before any action can index them.
        setLightningPos();
        setTornadoPos();

        // In a raid a nonzero BossStateA means the barrier phase is already over: charge models
        // are placed without particles, stopped, and the boss switches straight to ground mode;
        // isFalling is cleared because the landing sequence is skipped.
        if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
        {
            if (roomData.BossStateA != 0)
            {
                onTotemCharge(true);
                onTotemStop();

                switchMoveType();
                bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
                isFalling = false;
            }
            else
            {
                onTotemCharge();
            }

            // In states 1 and 3 totems are destroyed and effects stopped while the lightning aura
            // and charge effects are kept; state 2 stops those too and starts onBrokenWeakPoint.
            if (roomData.BossStateA == 1)
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    bld.Destruct();
                }

                stopAllEffect(true);
            }
            else if (roomData.BossStateA == 2)//障壁ダウン中
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    bld.Destruct();
                }

                stopAllEffect();
                bossBase_.ActivityController.play("onBrokenWeakPoint", () => { });
            }
            else if (roomData.BossStateA == 3)//攻撃中(トーテムなし)
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    bld.Destruct();
                }

                stopAllEffect(true);
            }
        }
        else
        {
            // Outside raids the barrier starts charged with particles on every totem.
            onTotemCharge();
        }
    }

    public override void forceActionExt(int[] param)
    {
        // Index 10 of the synced parameter array carries the host's random pattern; arrays of 10
        // or fewer entries leave the previous value in place.
        if (param.Length > 10) coopSpecialAttackPattern = param[10];
    }

    /// <summary>
    /// The host runs onIdle, which drives the AI lottery; other clients loop onIdleWait, which
    /// idles until this client becomes host.
    /// </summary>
    public override void setHostBehavior()
    {
        if (bossBase_.getHost())
        {
            bossBase_.ActivityController.setIdleAction("onIdle");
        }
        else
        {
            bossBase_.ActivityController.setIdleAction("onIdleWait");
        }
        bossBase_.ActivityController.setIdleLoop(true);
    }

    /// <summary>
    /// Starts the quest BGM, then steps onFirstAppearance to its end, one frame per step.
    /// </summary>
    public override IEnumerator onFirstContact()
    {
        string bgmName = questSetting.BgmName;
        ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmName, 0, -1, true, () => { });

        isFirstTime_ = true;

        IEnumerator e = onFirstAppearance();

        while (e.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Scripted intro: the boss drops from high above while the camera pans and zooms, roars, the
    /// totems rebuild, the barrier lights up and the boss name is shown, then a white fade hands
    /// over to battle.
    /// </summary>
    public IEnumerator onFirstAppearance()
    {
        MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
        Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_04");
        Fader fader = ServiceLocator<Fader>.Instance;
        string bynameId = paramTbl.getName(bossBase_.bossName_);
        string name = msgTable_.getMessage(bynameId);
        BossBehaviorBase.BossNameEffecter nameObj = new BossBehaviorBase.BossNameEffecter(name, "0.9,0.2,0.80,1");

        Vector3 startPos = bossBase_.Position;
        Vector3 rootPos = bossBase_.TargetManager.TargetPoints[0].WorldPosition;
        // Totems start destroyed and their barrier effects hidden so the intro can show them
        // rebuild; the totemParticle_ entries read here come from onTotemCharge in setup.
        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            bld.Destruct();
            totemParticle_[bld.UserBuildingId].forceStop();
        }

        totemParticle_.Clear();

        effectModelList_[EnumEffect.Barrier].SetActive(false);

        foreach (string i in totemPosition.Keys)
        {
            effectTotemChargeModel_[i].SetActive(false);
        }

        float startCamera = 1550;

        bossBase_.AnimationController.play("idle", bossBase_.TimeScale);

        elapsedFrame_ = 0;
        // The boss is lifted 30500 units and its shadow hidden; it is later snapped to height 2300
        // and lerped back down to startPos.
        bossBase_.Position = new Vector3(bossBase_.Position.x, bossBase_.Position.y + 30500, bossBase_.Position.z);
        bossBase_.Model.ShadowScale = 0;

		Vector3 secondPos = new Vector3(-1000,0,-2172);
        setCameraFocus(secondPos, startCamera, false);
        bossBase_.AnimationController.play("appearance", 1.5f);
        while (fader.IsRunning) yield return null;

        // Holds two seconds of fixed frames after the fader finishes before the descent starts.
        while (FixedFrameToSec(elapsedFrame_) < 2)
        {
            yield return null;
        }

        int shoutFrame = 0;
        int seq = 0;

        // Two timers run together: the camera pans from secondPos to the first target point over 5
        // s while the boss descends over 8 s. Once within 1 s of the descent's end the camera
        // closes in by camSpeed per frame until its distance reaches 1000.
        float camRatio = 0;
        float panSec = 5;
        float panTime = 0;

        float qRatio = 0;
        float qpanSec = 8;
        float qpanTime = 0;

        bool playedshout = false;
        bossBase_.Position = new Vector3(bossBase_.Position.x, 2300, bossBase_.Position.z);
        Vector3 bossSecondPos = bossBase_.Position;
        Vector3 totemPos = Vector3.zero;
        while (startCamera > 1000)
        {
            if (panTime < panSec)
            {
                camRatio = Mathf.Min(panTime / panSec, 1);
                setCameraFocus(Vector3.Lerp(secondPos, rootPos, camRatio), startCamera, false);
                panTime += Time.fixedDeltaTime;
            }
            if (qpanTime < qpanSec)
            {
                qRatio = Mathf.Min(qpanTime / qpanSec, 1);
                bossBase_.Position = Vector3.Lerp(bossSecondPos, startPos, qRatio);
                // The shadow grows by 0.02 per frame during the descent, capped at the ground
                // size.
                bossBase_.Model.ShadowScale = Mathf.Min(bossBase_.Model.ShadowScale + 0.02f, grd_shadowSize_);
            }

            // With camSpeed 2 the zoom crosses 1100 after (1550 - 1100) / 2 = 225 frames, which
            // triggers the single shout.
            if (!playedshout && startCamera < 1100)
            {
                bossBase_.AnimationController.play("air_shout", bossBase_.TimeScale);
                shoutFrame = elapsedFrame_;
                playedshout = true;
            }
            if (qpanTime > qpanSec - 1)
            {
                startCamera -= camSpeed;
                setCameraFocus(rootPos, startCamera, false);
            }
            // シャウト後にトーテムを回復
            if (seq == 0)
            {
                // Half a second after the shout every totem starts recovering; totemPos takes
                // bld1_604 when present and otherwise the first totem, so WeakBuildingList must
                // not be empty here.
                if (playedshout && FixedFrameToSec(elapsedFrame_ - shoutFrame) >= 0.5f)
                {
                    totemPos = WeakBuildingList[0].transform.position;

                    foreach (PoliticBuilding bld in WeakBuildingList)
                    {
                        if (bld.BuildingId == "bld1_604")
                        {
                            totemPos = bld.transform.position;
                        }

                        bld.Recover.startRecover(0, 1);
                        bld.setActiveElementBaloon(true);
                    }
                    // Stage 5 means recovery is running and must be updated every frame.
                    seq = 5;
                }
            }
            if (seq == 5)
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    bld.Recover.update();
                }
            }
            qpanTime += Time.fixedDeltaTime;
            yield return null;
        }

        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            bld.Recover.update();
        }

        // Covers the case where the zoom ended before the in-loop recovery start ran: recovery
        // starts here if at least 0.5 s have passed since shoutFrame.
        if (seq == 0 && FixedFrameToSec(elapsedFrame_ - shoutFrame) >= 0.5f)
        {
            totemPos = WeakBuildingList[0].transform.position;

            foreach (PoliticBuilding bld in WeakBuildingList)
            {
                if (bld.BuildingId == "bld1_604")
                {
                    totemPos = bld.transform.position;
                }

                bld.Recover.startRecover(0, 1);
            }
            seq = 5;
        }

        // Frames already spent in the shout, added below so the loop knows when air_shout has
        // finished and can switch to appearance.
        int firstFrame = elapsedFrame_ - shoutFrame;
        //二回目の接触
        bossBase_.Position = startPos;
        bossBase_.Model.ShadowScale = grd_shadowSize_;
        float animTime = bossBase_.AnimationController.getAnimLength("air_shout");
        elapsedFrame_ = 0;
        string motionName = "shout";
        // Ten-second script driven by seq: stage 6 after 2.5 s, camera on totemPos after 4.5 s,
        // barrier and per-totem energy after 5 s, second shout after 6 s, boss name after 7.3 s,
        // and idle once that shout clip ends.
        while (FixedFrameToSec(elapsedFrame_) < 10)
        {
            if (FixedFrameToSec(elapsedFrame_ + firstFrame) >= animTime && motionName == "shout")
            {
                motionName = "appearance";
                bossBase_.AnimationController.play("appearance", bossBase_.TimeScale);
            }

            if (seq == 5)
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    bld.Recover.update();
                }
            }
            if (FixedFrameToSec(elapsedFrame_) > 2.5f && seq == 5)
            {
                seq = 6;
            }

            if (FixedFrameToSec(elapsedFrame_) > 4.5f && seq == 6)
            {
                setCameraFocus(totemPos, 250f, false);
                seq = 10;

            }
            if (FixedFrameToSec(elapsedFrame_) > 5.0f && seq == 10)
            {
                effectModelList_[EnumEffect.Barrier].SetActive(true);

                foreach (string i in totemPosition.Keys)
                {
                    effectTotemChargeModel_[i].SetActive(true);
                    // totemParticle_ was cleared at the start of the intro, so these Adds cannot
                    // hit duplicate keys.
                    totemParticle_.Add(i, playParticle(particleNameList_[EnumEffect.BarrierEnergy], effectTotemChargeModel_[i].transform.position));
                }

                seq = 13;
            }

            if (FixedFrameToSec(elapsedFrame_) > 6 && seq == 13)
            {
                bossBase_.AnimationController.play("air_shout", bossBase_.TimeScale);
                shoutFrame = elapsedFrame_;
                bossBase_.zoomCnt = 1;
                seq = 15;
            }
            if (FixedFrameToSec(elapsedFrame_) > 7.3f && seq == 15)
            {
                nameObj.play();
                seq = 20;
            }
            if (seq >= 15 && seq < 25 && FixedFrameToSec(elapsedFrame_ - shoutFrame) >= animTime)
            {
                bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
                seq = 25;
            }

            yield return null;
        }

        // White fade; the boss is reset to idle and the name text removed while the screen is
        // covered.
        fader.setColor(255, 255, 255);
        fader.play(1.0f, 1.0f, true, null);

        while (fader.IsRunning) yield return null;

        bossBase_.zoomCnt = 1;

        elapsedFrame_ = 0;
        nameObj.destroyFont();
        bossBase_.AnimationController.play("idle", bossBase_.TimeScale);

        elapsedFrame_ = 0;

        while (FixedFrameToSec(elapsedFrame_) < 1.5f)
        {
            yield return null;
        }

        // Each totem already has a particle from the barrier step, so setRecoverBuild only
        // rebuilds and restores HP here and does not start the lightning-charge effect.
        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            setRecoverBuild(bld);
        }

        fader.play(0f, 0f, true, null);
    }

    /// <summary>
    /// トーテムのチャージ演出
    /// </summary>
    private void onTotemCharge(bool noParticle = false)
    {
        // Each totem's barrier-energy model is placed 200 above it and tilted by which side of the
        // boss it stands on: local x beyond ±1000 picks the tilt, and z ≤ 0 shortens it. E.g.
        // local x -1500, z -800 gives angles 20 and 333 with scaleY 1.5.
        foreach (string i in totemPosition.Keys)
        {
            float angleX = 30;
            float angleY = angleX;
            float angleZ = 0;
            float scaleY = 2.5f;

            effectTotemChargeModel_[i].transform.position = totemPosition[i] + new Vector3(0, 200, 0);

            if (effectTotemChargeModel_[i].transform.localPosition.x < -1000)
            {
                if (effectTotemChargeModel_[i].transform.localPosition.z > 0)
                {
                    angleX = 20;
                    angleZ = 333;
                }
                else
                {
                    angleX = 20;
                    scaleY = 1.5f;
                    angleZ = 333;
                }
            }
            else if (effectTotemChargeModel_[i].transform.localPosition.x > 1000)
            {
                if (effectTotemChargeModel_[i].transform.localPosition.z > 0)
                {
                    angleX = 20;
                    angleZ = 26;
                }
                else
                {
                    angleX = 20;
                    scaleY = 1.5f;
                    angleZ = 26;
                }
            }

            // Rotate adds to the model's current rotation, so the tilt builds on the orientation
            // it already has.
            effectTotemChargeModel_[i].transform.Rotate(angleX, 0, angleZ);
            effectTotemChargeModel_[i].transform.localScale = new Vector3(1, scaleY, 1);
            Quaternion rot = effectTotemChargeModel_[i].transform.rotation;
            rot.SetLookRotation(bossBase_.Position);
            effectTotemChargeModel_[i].SetActive(true);

            // When restoring a session, callers pass noParticle so no looping particle is started.
            if (!noParticle)
            {
                totemParticle_.Add(i, playParticle(particleNameList_[EnumEffect.BarrierEnergy], effectTotemChargeModel_[i].transform.position));
            }

            // The lightning-charge model takes the same position and scaleY as the barrier model
            // but uses its own tilt table for the same four quadrants.
            float angleLX = 0;

            if (effectTotemChargeModel_[i].transform.localPosition.x < -1000)
            {
                if (effectTotemChargeModel_[i].transform.localPosition.z > 0)
                {
                    angleX = 350;
                    angleLX = 310;
                    angleZ = 330;
                }
                else
                {
                    angleX = 40;
                    angleLX = 100;
                    angleZ = 30;
                }
            }
            else if (effectTotemChargeModel_[i].transform.localPosition.x > 1000)
            {
                if (effectTotemChargeModel_[i].transform.localPosition.z > 0)
                {
                    angleX = 350;
                    angleLX = 50;
                    angleZ = 30;
                }
                else
                {
                    angleX = 320;
                    angleLX = 80;
                    angleZ = 30;
                }
            }

            effectLightningChargeModel_[i].transform.position = effectTotemChargeModel_[i].transform.position;
            effectLightningChargeModel_[i].transform.Rotate(angleX, angleLX, angleZ);
            effectLightningChargeModel_[i].transform.localScale = new Vector3(1, scaleY, 1);
            effectLightningChargeModel_[i].transform.rotation.SetLookRotation(bossBase_.Position);
        }

    }

    /// <summary>
    /// トーテムが崩れる 奥義開始時呼ばれる
    /// </summary>
    private void onTotemStop()
    {
        // The isFalling guard makes the barrier break happen once: energy models are hidden, totem
        // particles stopped and cleared, the break clip and sound play if the barrier is visible,
        // and the boss becomes hittable from both ranges.
        if (isFalling)
        {
            return;
        }
        foreach (string i in totemPosition.Keys)
        {
            effectTotemChargeModel_[i].SetActive(false);
        }

        foreach (string i in totemParticle_.Keys)
        {
            totemParticle_[i].forceStop();
        }

        totemParticle_.Clear();

        // onActionSequence checks this flag each round and plays the landing when it is set.
        isFalling = true;

        if (effectModelList_[EnumEffect.Barrier].activeSelf)
        {
            effectAnimatorList_[EnumEffect.Barrier].Play(barrierAnimName, -1, 0);
            sound.loopSeStop();
            sound.sePlay("nt_bat_069");
        }

        changeTargetPoint(GRD);
    }

    /// <summary>
    /// Plays a particle at a point; the returned handle is stored only where the particle must be
    /// stopped later.
    /// </summary>
    ParticlePlayer.Handle playParticle(string name, Vector3 position)
    {
        return map_.ParticlePlayer.play(name, position, Vector3.one, ColorTmp.White);
    }

    /// <summary>
    /// The damage data comes from createAttackEffectParam with the same name, so the effect name
    /// also selects the hit data.
    /// </summary>
    PoliticEffectBody playDamageEffect(string name, Vector3 position, Action callback = null)
    {
        return map_.EffectPlayer.play(name, position, Quaternion.identity,
            createAttackEffectParam(name), callback);
    }

    #region ANIMATION_EVENT

    /// <summary>
    /// Down dust under the boss with a camera shake; shared by the down and death clips.
    /// </summary>
    private void onDownStart()
    {
        playParticle(particleNameList_[EnumEffect.Down], bossBase_.Position);
        shakeCamera(32, 1);
    }

    /// <summary>
    /// 口の前方発生ブレス
    /// </summary>
    private void onLBreathAttack()
    {
        sound.sePlay("nt_bat_078");
        // Spawned at the imp node of the line-breath model, which onAttackLineBreath shows only
        // during grd_linebreath_attack.
        playDamageEffect(particleNameList_[EnumEffect.LBreath], lbreathHitNode.position);
    }

    /// <summary>
    /// 自分中心に発生ブレス
    /// </summary>
    private void onCBreathAttack()
    {
        sound.sePlay("nt_bat_078");
        // Uses the circle-breath imp node, active only during grd_circlebreath_attack.
        playDamageEffect(particleNameList_[EnumEffect.CBreath], cbreathHitNode.position);
    }

    /// <summary>
    /// 後ろに発生ブレス
    /// </summary>
    private void onCBreathLRAttack()
    {
        sound.sePlay("nt_bat_078");
        // Uses the left-right breath imp node, active only during grd_circlebreath_lr_attack.
        playDamageEffect(particleNameList_[EnumEffect.CBreathLR], cbreathLrHitNode.position);
    }

    /// <summary>
    /// ブレスとめる
    /// </summary>
    private void onStopBreath()
    {
        // All three breath models are hidden at the end of each breath clip, whichever breath was
        // used.
        effectModelList_[EnumEffect.LBreath].SetActive(false);
        effectModelList_[EnumEffect.CBreath].SetActive(false);
        effectModelList_[EnumEffect.CBreathLR].SetActive(false);
    }

    void onSandEffect()
    {
        sound.sePlay("nt_bat_071");
        // Wing effect at ground level below the boss, 1.6 s into the appearance clip.
        playDamageEffect(particleNameList_[EnumEffect.Wing], new Vector3(bossBase_.Position.x, 0, bossBase_.Position.z));
    }

    void onWingAttack()
    {
        sound.sePlay("nt_bat_071");
        // Each of the three wing hits spawns 200 units in front of the boss.
        playDamageEffect(particleNameList_[EnumEffect.Wing], getForwardOffsetPosition(bossBase_.Position, 200));
    }

    void onFootStamp()
    {
        sound.sePlay("nt_bat_074");
        playParticle(particleNameList_[EnumEffect.Move], bossBase_.Position);
    }

    /// <summary>
    /// Both shout clips call this; after onAttackMultiTornado set isTornado, the shout launches the
    /// tornado pattern once and clears the flag.
    /// </summary>
    private void onShoutStart()
    {
        sound.sePlay("nt_bat_070");
        if (isTornado)
        {
            onMultiTornadoStart();
            isTornado = false;
        }
        else
        {
            playParticle(particleNameList_[EnumEffect.Shout], mouthNode_.position);
        }
    }

    /// <summary>
    /// Sends tornado 0 from the boss toward its target grid point at tonadoSpeed × 0.02 (a speed of
    /// 1.5 gives 0.03); isTornadoEnd then lets updateSyncObj retarget it once its state returns to
    /// 0.
    /// </summary>
    private void onTornadoStart()
    {
        sound.sePlay("nt_bat_079");
        tornadoList_[0].setup(bossBase_.Position, bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition), bossBase_.transform.localEulerAngles, tonadoSpeed * 0.02f, Boss0004Tornado.Pattern.Target);

        isTornadoEnd = true;
    }

    private void setTornadoTarget(Vector3 target)
    {
        // Only tornado 0 follows a target; the pattern tornadoes take fixed points.
        tornadoList_[0].setTarget(target);
    }

    /// <summary>
    /// Picks a pattern index at random, or the host's index in synced play, clamps it to the last
    /// pattern and starts one tornado per point until the pattern or the pool runs out. E.g.
    /// pattern 1 has 4 points, so tornadoes 0 to 3 start and tornado 4 stays idle.
    /// </summary>
    private void onMultiTornadoStart()
    {
        int tornadoIndex = 0;
        int repNum = bossBase_.brain_.Random.Range(0, tornadoPattern - 1);

        if (questSetting.IsActiveSyncPhoton)
        {
            repNum = coopSpecialAttackPattern;
        }

        sound.sePlay("nt_bat_079");

        if (repNum >= TornadoPos.Count)
        {
            repNum = TornadoPos.Count - 1;
        }

        foreach (Boss0004Tornado i in tornadoList_)
        {
            if (tornadoIndex >= TornadoPos[repNum].Count)
            {
                break;
            }
            i.setup(TornadoPos[repNum][tornadoIndex], 0.02f);
            tornadoIndex++;
        }
    }


    private void onTailStart()
    {
        // The tail effect clip restarts from time 0 on each attack.
        effectModelList_[EnumEffect.Tail].SetActive(true);
        effectAnimatorList_[EnumEffect.Tail].Play("bos1_004_ef06_01", -1, 0);
    }

    private void onTailImpact()
    {
        // Tail hit damages at the tail base node with a shake and sound.
        shakeCamera(30, 0.5f);
        sound.sePlay("nt_bat_075");
        playDamageEffect(particleNameList_[EnumEffect.Tail], tailNode_.position);
    }

    /// <summary>
    /// Clears any earlier charge, shows the charge model and starts fan particles tracked in
    /// lightningChargeEff_ so stopChargeEffect can end them; it also resets the count that
    /// setLightningGuide advances.
    /// </summary>
    private void onChargeStart()
    {
        stopChargeEffect();
        effectModelList_[EnumEffect.Charge].SetActive(true);
        effectAnimatorList_[EnumEffect.Charge].Play(chargeStartAnimName, -1, 0);

        // In synced play onAttackSpecial has already set currentLightNum from the host, so it is
        // only randomised here in solo play.
        if (!questSetting.IsActiveSyncPhoton)
        {
            currentLightNum = bossBase_.brain_.Random.Range(0, LightningPos.Count - 1);
        }

        isCharging = true;
        currentLightningCount = 0;

        lightningChargeEff_.Add(playParticle("bos_particle_0049.bin", lfanNode_.position));
        lightningChargeEff_.Add(playParticle("bos_particle_0049.bin", ffanNode_.position));
        lightningChargeEff_.Add(playParticle("bos_particle_0049.bin", rfanNode_.position));

        sound.sePlay("nt_bat_068");
    }

    /// <summary>
    /// Places the next guide at lightningTarget plus the next layout offset and advances the count;
    /// past the layout's end it does nothing, so with a 5-offset layout the sixth call is a no-op.
    /// </summary>
    public void setLightningGuide()
    {
        if (currentLightningCount < LightningPos[currentLightNum].Count)
        {
            guideEffect.Add(playDamageEffect("eff_bo01_0037", lightningTarget + LightningPos[currentLightNum][currentLightningCount]));
            currentLightningCount++;
        }
    }

    /// <summary>
    /// Stops all guides and resets the count, so the strikes that follow start again from offset 0.
    /// </summary>
    private void onChargeEnd()
    {
        if (isCharging)
        {
            effectAnimatorList_[EnumEffect.Charge].Play(chargeEndAnimName, -1, 0);
            isCharging = false;
        }

        foreach (var e in guideEffect)
        {
            e.stop();
        }

        currentLightningCount = 0;
        guideEffect.Clear();
        stopChargeEffect();
        sound.loopSeStop();
    }

    /// <summary>
    /// Strikes at the next layout offset with the pool model of the same index, storing its damage
    /// effect in spEffect and a 1.5 s lifetime in lightningTime, so index i stays aligned across
    /// all three lists.
    /// </summary>
    private void onLightnigStart()
    {
        if (currentLightningCount < LightningPos[currentLightNum].Count)
        {
            effectLightningModel_[currentLightningCount].transform.position = lightningTarget + LightningPos[currentLightNum][currentLightningCount];

            spEffect.Add(playDamageEffect(particleNameList_[EnumEffect.Lightning], effectLightningModel_[currentLightningCount].transform.position));

            effectLightningModel_[currentLightningCount].transform.localScale = scaleNode.localScale;
            effectLightningModel_[currentLightningCount].SetActive(true);
            effectLightningAnim_[currentLightningCount].Play(lightningStartAnimName, -1, 0);
            sound.sePlay("nt_bat_080");
            currentLightningCount++;
            lightningTime.Add(SecToFixedFrame(1.5f));
        }

    }

    /// <summary>
    /// Parks every pooled bolt off-map and hides it, stops all stored damage effects and clears the
    /// per-bolt lists; the next special starts from empty lists.
    /// </summary>
    private void onLightningStop()
    {
        for (int i = 0; i < effectLightningModel_.Count; i++)
        {
            effectLightningModel_[i].transform.position = OutPos;
            effectLightningModel_[i].SetActive(false);
        }
        for (int i = 0; i < spEffect.Count; i++)
        {
            if (spEffect[i] != null)
            {
                spEffect[i].stop();
                spEffect[i] = null;
            }
        }

        spEffect.Clear();
        lightningTime.Clear();
        effectModelList_[EnumEffect.Charge].SetActive(false);
    }

    /// <summary>
    /// Runs every update: each struck bolt counts its lifetime down; at zero its damage effect is
    /// stopped and the end clip starts, and the model is hidden once that clip is 90% through.
    /// </summary>
    private void fadeOutLightning()
    {
        if (currentLightningCount <= 0 && currentLightningCount >= LightningPos[currentLightNum].Count)
        {
            return;
        }
        for (int i = 0; i < currentLightningCount; i++)
        {
            if (effectLightningModel_[i].activeSelf)
            {
                if (lightningTime[i] <= 0)
                {
                    AnimatorStateInfo info = effectLightningAnim_[i].GetCurrentAnimatorStateInfo(0);
                    if (info.IsName(lightningEndAnimName))
                    {
                        if (info.normalizedTime >= 0.9f)
                        {
                            effectLightningModel_[i].SetActive(false);
                        }
                    }
                    else
                    {
                        spEffect[i].stop();
                        effectLightningAnim_[i].Play(lightningEndAnimName, -1, 0);
                    }
                }
                else
                {
                    lightningTime[i] = lightningTime[i] - 1;
                }
            }
        }
    }

    #endregion

    /// <summary>
    /// Stops charge, breath and lightning effects; with isSp true the lightning aura, the per-totem
    /// lightning-charge models and totem particles are left running.
    /// </summary>
    public void stopAllEffect(bool isSp = false)
    {
        onChargeEnd();
        stopChargeEffect();
        onStopBreath();
        onLightningStop();
        effectModelList_[EnumEffect.Charge].SetActive(false);
        effectModelList_[EnumEffect.BreathCharge].SetActive(false);
        effectModelList_[EnumEffect.TailCharge].SetActive(false);

        if (!isSp)
        {
            effectModelList_[EnumEffect.LightningAura].SetActive(false);

            foreach (string i in effectLightningChargeModel_.Keys)
            {
                effectLightningChargeModel_[i].SetActive(false);
            }

            foreach (string i in totemParticle_.Keys)
            {
                totemParticle_[i].forceStop();
            }
        }
    }

    // 開始時の初期化
    public IEnumerator onInitialWait()
    {
        // Pre-battle wait: in raids totems not in CurrentWeakNodeIdList are destroyed with their
        // effects according to BossStateA, then the coroutine loops until the battle starts and
        // finally shows weak markers or plays the in weak motion.
        string animationName = moveMode_ + "idle";

        bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
        sound.sePlay("nt_bat_068");

        if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
        {
            // The current weak node ids are copied so the checks below test membership by building
            // id.
            List<string> keys = new List<string>();

            foreach (string key in CurrentWeakNodeIdList.Keys)
            {
                keys.Add(key);
            }

            if (roomData.BossStateA == 0)
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    if (!keys.Contains(bld.UserBuildingId))
                    {
                        bld.Destruct();
                        effectTotemChargeModel_[bld.UserBuildingId].SetActive(false);
                        totemParticle_[bld.UserBuildingId].forceStop();
                    }
                }
            }
            else if (roomData.BossStateA == 2)//障壁ダウン中
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    if (!keys.Contains(bld.UserBuildingId))
                    {
                        bld.Destruct();
                        effectLightningChargeModel_[bld.UserBuildingId].SetActive(false);
                        totemParticle_[bld.UserBuildingId].forceStop();
                    }
                }

                setNowWeak( null );
            }
        }

        // While waiting, any totem that dies has its barrier model hidden and particle stopped.
        while (!map_.Battle.isStartBattle())
        {
            if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
            {
                foreach (PoliticBuilding bld in WeakBuildingList)
                {
                    if (bld.IsDead)
                    {
                        effectTotemChargeModel_[bld.UserBuildingId].SetActive(false);

                        if (totemParticle_.ContainsKey(bld.UserBuildingId))
                        {
                            totemParticle_[bld.UserBuildingId].forceStop();
                        }
                    }
                }
            }

            yield return null;
        }

        if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
        {
            if (roomData.BossStateA == 0)
            {
                playInitWeakAnimation();
            }
            else if (roomData.BossStateA == 1)
            {
                bossBase_.playWeakMotion("in", 0);
            }
        }
        else
        {
            playInitWeakAnimation();
        }

        // Frame counter is reset so later timed sequences measure from battle start.
        elapsedFrame_ = 0;
    }

    /// <summary>
    /// Loops one second of idle at a time and leaves only once this client has become host.
    /// </summary>
    public IEnumerator onIdleWait()
    {
        while (true)
        {
            IEnumerator e = onWait(moveMode_ + "idle", 1.0f);
            while (e.MoveNext())
            {
                yield return null;
            }
            if (bossBase_.getHost()) break;
        }
    }

    /// <summary>
    /// In networked quests it acts only in BossStateA 2. It broadcasts, returns if the boss is
    /// already down, clears the current weak node with a hit effect, and starts onBrokenWeakPoint
    /// unless this is a synced non-host.
    /// </summary>
    public override void breakWeakPoint(PoliticMonsterTargetNode target)
    {
        if (questSetting.IsUsingPhotonQuest)
        {
            if (roomData.BossStateA != 2)
            {
                return;
            }
        }

        sendForceAction("breakWeakPoint");

        if (isBroken_)
        {
            return;
        }

        if (nowWeak != null)
        {
            nowWeak.HpL = 1;
            nowWeak.IsWeak = false;
            nowWeak.breakClear();
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            map.EffectPlayer.play("eff_te01_0004", nowWeak.WorldPosition, Quaternion.identity, null, null); // 被弾エフェクト

            brokenMotion = nowWeak.brokenMotion_;
            setNowWeak(null);
            bossBase_.playWeakMotion("out", 0);
        }

        if (questSetting.IsActiveSyncPhoton)
        {
            if (!bossBase_.getHost())
            {
                return;
            }
        }

        bossBase_.ActivityController.play("onBrokenWeakPoint", () => { });
    }

    public override void setWeakPoint()
    {
        // 初回弱点設定回避
        if (weakIndex != 0) weakIndex++;

        // A weakIndex of 0 is not advanced here; once it is nonzero each call moves to the next
        // WeakList entry, and a missing key leaves the weak point unchanged.
        string weakOrder = string.Empty;
        if (WeakList.TryGetValue(weakIndex, out weakOrder))
        {
            PoliticMonsterTargetNode weak = findTargetNode(weakOrder);
            base.setWeakPoint(weak);
        }
    }

    /// <summary>
    /// After a barrier break or down: stops effects, plays damage, walks to centre, turns to
    /// lookatBottomPosV2, sends parameters, then rebuilds TotemRecoverNum totems as weak points and
    /// roars, lighting the aura 30 frames into grd_shout.
    /// </summary>
    public override IEnumerator onBrokenWeakPoint()
    {
        sendForceAction("onBrokenWeakPoint");

        if (isBrokenWeakPoint)//帳破壊中は到達不能
            yield break;

        // Cleared first so onActionSequence does not force the special while this sequence walks
        // the boss.
        isWeakBuild = false;

        isBrokenWeakPoint = true;

        stopAllEffect();

        e_ = onMotionWait("damage");
        while (e_.MoveNext())
        {
            yield return e_;
        }

        IEnumerator e = null;

        // Synced play walks to centre with onMove1 directly instead of calling onActionCenterMove,
        // which would broadcast again and returns early for a non-host in state 2.
        if (questSetting.IsActiveSyncPhoton)
        {
            Vector2 back = targetPosition_;
            Vector2 targetPos = centerPosV2;
            bossBase_.TargetPosition = targetPos;
            targetPosition_ = targetPos;
            e = onLookAt(rot_l, rot_r);
            while (e.MoveNext()) yield return null;
            sound.sePlay("nt_bat_072");
            e = onMove1(0.0f, "movefront");
            while (e.MoveNext())
            {
                yield return null;
            }

            targetPos = back;
            bossBase_.TargetPosition = targetPos;
            targetPosition_ = targetPos;
        }
        else
        {
            e = onActionCenterMove();
            while (e.MoveNext()) yield return null;
        }
        // Turns toward the bottom point so the special that follows starts from a set facing.
        targetPosition_ = lookatBottomPosV2;
        e = onLookAt(rot_l, rot_r);
        while (e.MoveNext()) yield return null;

        sendForceParam();

        // In raids the boss idles here until the battle starts before rebuilding totems.
        if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
        {
            while (!map_.Battle.isStartBattle())
            {
                bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
                yield return null;
            }
        }

        setNowWeak( null );
        isWeakBuild = true;
        startRecoverBuild(1, TotemRecoverNum);
        e = onMotionWait("grd_shout");
        int wait = 0;
        while (e.MoveNext())
        {
            if (wait < 30)
            {
                wait++;
                if (wait >= 30)
                {
                    effectModelList_[EnumEffect.LightningAura].SetActive(true);
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// ノード単位での弱点設定
    /// </summary>
    /// <param name="nodeIds"></param>
    public override void setWeakPoint(byte[] nodeIds, bool isDefeatNow)
    {
        // Node-level weak points: when weak buildings carry node ids, the received ids are mapped
        // to totem names in CurrentWeakNodeIdList and the method returns if any matched; otherwise
        // the first id is a raid part id resolved through weakRaidIdList.
        if (nodeIds == null || nodeIds.Length <= 0)
        {
            return;
        }

		if( weakRaidIdList == null || weakRaidIdList.Count <= 0 )
			return;

        if (WeakBuildingNodeIdList.Count > 0)
        {
            // In BossStateA 2 after battle start the current weak node plays its break action
            // before the list is replaced.
            if (PoliticBrains.ClanGate.isStartBattle() && nowWeak != null)
            {
                NestPhotonManager nestPhoto = ServiceLocator<NestPhotonManager>.InstanceOrNull;
                if (nestPhoto != null && nestPhoto.LocalRoomData.BossStateA == 2)
                {
                    nowWeak.playBreakAction();
                }
            }

            CurrentWeakNodeIdList.Clear();
            foreach (byte id in nodeIds)
            {
                foreach (string nodeName in WeakBuildingNodeIdList.Keys)
                {
                    if (WeakBuildingNodeIdList[nodeName] == id)
                    {
                        CurrentWeakNodeIdList.Add(nodeName, id);
                    }
                }
            }

            if (CurrentWeakNodeIdList.Count > 0)
            {
                return;
            }

        }

        // If the id is not in weakRaidIdList, weak stays null and actWeakReaction receives null.
        int raidId = nodeIds[0];
        PoliticMonsterTargetNode weak = null;
        string weakOrder = string.Empty;
        photonRaidId = raidId;
        if (weakRaidIdList.TryGetValue(raidId, out weakOrder))
        {
            weak = findTargetNode(weakOrder);

        }
        actWeakReaction(weak, null, isDefeatNow);
    }

    /// <summary>
    /// Host idle action: runs the AI loop, which never returns on its own.
    /// </summary>
    public override IEnumerator onIdle()
    {
        IEnumerator e = onActionSequence();
        while (e.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Steps moveRange backwards from the facing direction and clamps into the grid bounds; facing
    /// +z at z 0 aims at z -500 before clamping.
    /// </summary>
    public IEnumerator onMoveBack()
    {
        sendForceAction("onMoveBack");

        Vector3 target = bossBase_.Position + bossBase_.transform.forward * -moveRange;
        target = clampMapEndPos(target);

        sound.sePlay("nt_bat_072");
        IEnumerator e = onMove1(target, 0, "moveback");
        while (e.MoveNext()) yield return null;
    }

    public IEnumerator onLMove()
    {
        sendForceAction("onLMove");

        // Left and right steps use the boss's right axis negated or as is, with the same length
        // and clamping as onMoveBack.
        Vector3 target = bossBase_.Position + bossBase_.transform.right * -moveRange;
        target = clampMapEndPos(target);

        sound.sePlay("nt_bat_072");
        IEnumerator e = onMove1(target, 0, "moveleft");
        while (e.MoveNext()) yield return null;
    }

    public IEnumerator onRMove()
    {
        sendForceAction("onRMove");

        Vector3 target = bossBase_.Position + bossBase_.transform.right * moveRange;
        target = clampMapEndPos(target);

        sound.sePlay("nt_bat_072");
        IEnumerator e = onMove1(target, 0, "moveright");
        while (e.MoveNext()) yield return null;
    }

    /// <summary>
    /// Walks forward toward the current target position with the front move clip.
    /// </summary>
    public IEnumerator onMove()
    {
        sendForceAction("onMove");

        sound.sePlay("nt_bat_072");
        IEnumerator e = onMove1(0.0f, "movefront");
        while (e.MoveNext()) yield return null;
    }

    // 横ベクトル判定 morethan度<|角度|<lessthan度
    private Vector3 getTargetFromSideDegree(float morethan, float lessthan)
    {
        // Angle is measured in the boss's local frame with Atan2(x, z): 0 ahead, ±90 beside, ±180
        // behind; an enemy at local (1, 0, 1) reads 45°. The last living enemy inside the open
        // band is returned, and Vector3.zero means none.
        List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));

        if (monsters.Count == 0) return Vector3.zero;

        Vector3 target = Vector3.zero;
        Vector3 v = Vector3.zero;
        foreach (PoliticMonster monster in monsters)
        {
            if (monster.IsDead) continue;

            v = bossBase_.transform.InverseTransformPoint(monster.Position);
            float arg = Mathf.Atan2(v.x, v.z) * Mathf.Rad2Deg;
            if (Mathf.Abs(arg) > morethan && Mathf.Abs(arg) < lessthan)
            {
                target = monster.Position;
            }
        }
        return target;
    }

    // 正面判定  ｜角度｜＜degree 度
    private Vector3 getTargetFromFrontDegree(float degree)
    {
        // Same angle as the side search; the last living enemy with |angle| below degree is
        // returned, or Vector3.zero when none qualifies.
        List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));

        if (monsters.Count == 0) return Vector3.zero;

        Vector3 target = Vector3.zero;
        Vector3 v = Vector3.zero;
        foreach (PoliticMonster monster in monsters)
        {
            if (monster.IsDead) continue;

            v = bossBase_.transform.InverseTransformPoint(monster.Position);
            float arg = (Mathf.Atan2(v.x, v.z) * Mathf.Rad2Deg);
            if (Mathf.Abs(arg) < degree)
            {
                target = monster.Position;
            }
        }
        return target;
    }

    // 距離
    private Vector3 getTargetFromRange(float range)
    {
        // Returns the nearest living enemy whose distance from the boss is at most range, or
        // Vector3.zero when none is; callers treat zero as no target.
        List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));

        if (monsters.Count == 0) return Vector3.zero;

        Vector3 v = Vector3.zero;
        Vector3 target = Vector3.zero;
        foreach (PoliticMonster monster in monsters)
        {
            if (monster.IsDead) continue;

            v = monster.Position - bossBase_.Position;
            if (v.magnitude <= range)
            {
                // This keeps the nearest living enemy within range, measured from the boss.
                if (target == Vector3.zero || v.magnitude < (target - bossBase_.Position).magnitude)
                {
                    target = monster.Position;
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Clamps through grid space and converts back: a point at grid (45, 3) becomes (38, 8) before
    /// returning to world coordinates.
    /// </summary>
    private Vector3 clampMapEndPos(Vector3 pos)
    {
        Vector2 targetGridPos = map_.Field.MainGrid.getWorldToGridPosition(pos);

        if (targetGridPos.x < mapEndMin)
        {
            targetGridPos.x = mapEndMin;
        }

        if (targetGridPos.x > mapEndMax)
        {
            targetGridPos.x = mapEndMax;
        }

        if (targetGridPos.y < mapEndMin)
        {
            targetGridPos.y = mapEndMin;
        }

        if (targetGridPos.y > mapEndMax)
        {
            targetGridPos.y = mapEndMax;
        }

        return bossBase_.getGrid2WorldPosition(targetGridPos);
    }

    private bool isMapEnd()
    {
        return isMapEnd(bossBase_.Position);
    }

    /// <summary>
    /// Bounds are inclusive, so a point clamped by clampMapEndPos already counts as the edge;
    /// onLookAtMove stops moving there.
    /// </summary>
    private bool isMapEnd(Vector3 position)
    {
        Vector2 targetGridPos = map_.Field.MainGrid.getWorldToGridPosition(position);
        if (targetGridPos.x <= mapEndMin || targetGridPos.x >= mapEndMax
            || targetGridPos.y <= mapEndMin || targetGridPos.y >= mapEndMax) return true;

        return false;
    }

    private bool checkPlace(int place)
    {
        if (place == 0) return isGround;
        if (place == 1) return !isGround;
        if (place == 2) return isMapEnd();
        return false;
    }

    /// <summary>
    /// Returns the world position chosen by the targeting mode, or Vector3.zero when it finds
    /// nothing.
    /// </summary>
    public Vector3 getTarget(int idx, int targetPlace)
    {
        Vector3 target = Vector3.zero;
        switch (targetPlace)
        {
            case Target_None:
                break;
            case Target_Near:// 近い敵
                Vector2 nearTarget =
                    findNearTargetMonster();
                // NullTarget from the near or far search means no enemy, and target stays zero.
                if (nearTarget != NullTarget)
                {
                    target =
                        bossBase_.getGrid2WorldPosition(nearTarget);
                }
                break;
            case Target_Far:// 遠い敵
                Vector2 farTarget =
                    findFarTargetMonster();
                if (farTarget != NullTarget)
                {
                    target =
                        bossBase_.getGrid2WorldPosition(farTarget);
                }
                break;
            case Target_Front: // 正面
                // The front mode reads the current row's free as the half-angle of the cone.
                target = getTargetFromFrontDegree(aiParam[currentAction].free);
                break;
            case Target_Back: // うしろ
                target = getTargetFromSideDegree(120, 180);
                break;
            case Target_Side: // 横
                target = getTargetFromSideDegree(50, 120);
                break;
        }

        return target;
    }

    /// <summary>
    /// Out-of-range indexes, including -1 and the movecenter index, fall back to row 0.
    /// </summary>
    private Boss04AiParam getAiParam(int actionIndex)
    {
        if (actionIndex < 0 || actionIndex >= aiParam.Count) actionIndex = 0;
        return aiParam[actionIndex];
    }

    /// <summary>
    /// A row with hpRate 0 passes unless it is lightning. Otherwise boss HP must be at or below
    /// hpRate percent of max: MaxHpL 10000 with hpRate 60 gives 6000, so HpL 6001 fails. A
    /// lightning row with hpRate 0 gets threshold 0 and fails while the boss has HP.
    /// </summary>
    public bool checkHpRate()
    {
        if (getAiParam(currentAction).hpRate == 0 && getAiParam(currentAction).action != lightning) return true;

        long checkHp = (long)Math.Floor(bossBase_.MaxHpL * getAiParam(currentAction).hpRate / 100.0);

        if (bossBase_.HpL > checkHp) return false;

        // Lightning, multitornado and tornado rows must also wait free seconds from
        // enableLightningTime, which only the special sets.
        if (getAiParam(currentAction).action != lightning && getAiParam(currentAction).action != multitornado && getAiParam(currentAction).action != tornado) return true;

        float nowTime = FrameToSec(map_.Battle.MonsterOperator.FrameCount - enableLightningTime);

        if (nowTime < getAiParam(currentAction).free)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Endless AI loop: each round draws a row by weighted lottery, checks its place, HP gate and
    /// target, then runs its moves, wait, attack and wait; with nothing confirmed it walks toward
    /// enemies or idles at the bottom point.
    /// </summary>
    public IEnumerator onActionSequence()
    {
        // Once dead the coroutine parks forever and draws nothing.
        if (isDead)
        {
            while (true)
            {
                yield return null;
            }
        }

        List<int> indexList = new List<int>();
        int TotalRotRate = 0;

        // Total weight is summed once; each round starts from it and shrinks it when rows are
        // rejected.
        foreach (Boss04AiParam prm in aiParam)
        {
            TotalRotRate += prm.level.lotrate;
        }

        for (int listIdx = 0; listIdx < aiParam.Count; listIdx++)
        {
            indexList.Add(listIdx);
        }

        while (true)
        {
            IEnumerator e = null;
            currentAction = -1;

            int totalRate = TotalRotRate;
            int currentWeight = totalRate;
            Vector3 target = Vector3.zero;

            List<int> currentPattern = new List<int>(indexList);
            List<int> nextCurrentPattern = new List<int>(indexList);

            List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
            bool confirmed = false;

            // Each pass takes a random untried row and rolls against the weight of rows not yet
            // passed over. With weights 50, 30, 20 and the 30 drawn first, it is taken when the
            // roll against 100 falls below 30; if not, the 50 rolls against 70, and the last 20
            // rolls against 20.
            for (int i = 0; i < aiParam.Count; i++)
            {
                // A pending landing wins over any attack.
                if (isFalling)
                {
                    break;
                }

                // With no enemies at all currentWeight becomes 0, which sends the round to the
                // fallback move.
                if (monsters.Count == 0)
                {
                    currentWeight = 0;
                    break;
                }

                // During the weak round after a down the special is forced and skips every check.
                if (isWeakBuild)
                {
                    currentAction = actionIndexList["onAttackSpecial"];
                    confirmed = true;
                    break;
                }

                int idx = bossBase_.brain_.Random.Range(0, currentPattern.Count - 1);
                int currentIdx = currentPattern[idx];
                currentPattern.RemoveAt(idx);

                // The drawn row leaves currentPattern either way, so each row is rolled at most
                // once per pass.
                if (bossBase_.brain_.Random.Range(0, currentWeight) < aiParam[currentIdx].level.lotrate)
                {
                    idx = nextCurrentPattern.IndexOf(currentIdx);
                    nextCurrentPattern.RemoveAt(idx);
                    currentAction = currentIdx;

                    // A taken row still needs the right place and HP gate; failing either leads to
                    // the rejection reset below.
                    if (checkPlace(aiParam[currentIdx].place) && checkHpRate())
                    {
                        if (aiParam[currentIdx].targetPosition == 0)
                        {
                            // Target mode 0 with a range of 0 or less confirms without a target,
                            // leaving target at zero.
                            if (aiParam[currentIdx].range <= 0)
                            {
                                confirmed = true;
                                break;
                            }

                            target = getTargetFromRange(aiParam[currentIdx].range);

                            if (target != Vector3.zero)
                            {
                                confirmed = true;
                                break;
                            }
                        }
                        else
                        {
                            // Other target modes first need any enemy in range, then the mode's
                            // own search must find one too.
                            target = getTargetFromRange(aiParam[currentIdx].range);

                            if (target != Vector3.zero)
                            {
                                target = getTarget(currentIdx, aiParam[currentIdx].targetPosition);

                                if (target != Vector3.zero)
                                {
                                    confirmed = true;
                                    break;
                                }
                            }
                        }
                    }

                    // A taken but failed row is dropped for the rest of the round: the pool is
                    // rebuilt from nextCurrentPattern and the weights reset so the remaining rows
                    // roll against the reduced total.
                    currentPattern = new List<int>(nextCurrentPattern);
                    currentWeight = totalRate;
                    totalRate -= aiParam[currentIdx].level.lotrate;

                    // Resets the loop so it runs once per row still untried; with 3 rows and 1
                    // dropped, i becomes 0, then 1 after the increment, and the loop runs twice
                    // more.
                    i = aiParam.Count - 1 - nextCurrentPattern.Count;
                }

                // Rows passed over reduce the weight later rolls are taken against; after a
                // rejection this lands the weight at the new reduced total.
                currentWeight -= aiParam[currentIdx].level.lotrate;
            }

            // Landing: the switch plays, the weak motion enters, and the flag is cleared so
            // onTotemStop can run again.
            if (isFalling)
            {
                e = onSwitchMoveType();
                while (e.MoveNext())
                {
                    yield return null;
                }

                bossBase_.playWeakMotion("in_init", 0);
                isFalling = false;
            }
            else
            {
                // Fallback: on the ground with enemies alive the boss walks toward the nearest
                // enemy within 10000 or, with none, toward the centre; otherwise a grounded boss
                // returns to centre, then it faces the bottom point and idles.
                if (currentWeight <= 0 || !confirmed)
                {
                    currentAction = -1;

                    if (map_.MonsterManager.isAliveMonsters(Side.getOpposite(bossBase_.SideType)) && moveMode_ == GRD)
                    {
                        Vector3 moveTarget = getTargetFromRange(10000);

                        Vector2 targetPos;

                        if (moveTarget == Vector3.zero)
                        {
                            targetPos = centerPosV2;
                            bossBase_.TargetPosition = targetPos;
                            targetPosition_ = targetPos;
                        }
                        else
                        {
                            targetPos = map_.Field.MainGrid.getWorldToGridPosition(moveTarget);
                            bossBase_.TargetPosition = targetPos;
                            targetPosition_ = targetPos;
                        }

                        e = onLookAtMove();
                    }
                    else
                    {
                        if (moveMode_ == GRD)
                        {
                            e = onActionCenterMove();
                            while (e.MoveNext())
                            {
                                yield return null;
                            }
                        }
                        targetPosition_ = lookatBottomPosV2;
                        e = onLookAtIdle();
                    }

                    while (e.MoveNext())
                    {
                        yield return null;
                    }
                }
                else if (confirmed)
                {
                    // The confirmed target becomes the grid target for the move steps and the
                    // attack.
                    Vector2 targetPos = map_.Field.MainGrid.getWorldToGridPosition(target);
                    bossBase_.TargetPosition = targetPos;
                    targetPosition_ = targetPos;

                    e = onMoveAction(aiParam[currentAction].move);
                    while (e.MoveNext())
                    {
                        yield return null;
                    }

                    e = onWait(endIdleMotion_, aiParam[currentAction].level.moveWait);
                    while (e.MoveNext())
                    {
                        yield return null;
                    }

                    e = onAttackAction(aiParam[currentAction].action);
                    while (e.MoveNext())
                    {
                        yield return null;
                    }

                    e = onWait(endIdleMotion_, aiParam[currentAction].level.actionWait);
                    while (e.MoveNext())
                    {
                        yield return null;
                    }
                }
            }
            yield return null;
        }
    }

    /// <summary>
    /// Turns toward targetPosition_ then idles one clip length, ending early when the go_near row
    /// finds an enemy, after its free seconds, or when the landing begins.
    /// </summary>
    public IEnumerator onLookAtIdle()
    {
        sendForceAction("onLookAtIdle");

        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;

        float animTime = bossBase_.AnimationController.getAnimLength(endIdleMotion_);
        e_ = onWait(endIdleMotion_, animTime);
        elapsedFrame_ = 0;
        while (e_.MoveNext())
        {
            if (Vector3.zero != getTargetFromRange(nonTargetAiParam.range)) yield break;
            if (nonTargetAiParam.free != 0 && FixedFrameToSec(elapsedFrame_) > nonTargetAiParam.free) yield break;
            if (isFalling)
            {
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Turns, clamps the target into bounds and walks, ending early on the same go_near conditions
    /// or on reaching the map edge.
    /// </summary>
    public IEnumerator onLookAtMove()
    {
        sendForceAction("onLookAtMove");

        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;

        Vector3 pos = bossBase_.getGrid2WorldPosition(targetPosition_);
        Vector3 cpos = clampMapEndPos(pos);
        Vector2 target = map_.Field.MainGrid.getWorldToGridPosition(cpos);
        targetPosition_ =
            bossBase_.TargetPosition = target;

        // Synced play walks with onMove1 directly; solo play goes through onMove, which also
        // broadcasts.
        if (questSetting.IsActiveSyncPhoton)
        {
            e_ = onMove1(0, "movefront");
        }
        else
        {
            e_ = onMove();
        }

        elapsedFrame_ = 0;
        while (e_.MoveNext())
        {
            if (Vector3.zero != getTargetFromRange(nonTargetAiParam.range)) yield break;
            if (nonTargetAiParam.free != 0 && FixedFrameToSec(elapsedFrame_) > nonTargetAiParam.free) yield break;
            if (isMapEnd()) yield break;
            yield return null;
        }
    }

    /// <summary>
    /// GRD gives Both, AIR None, SPECIAL Air and any other string Ground, applied to every target
    /// point and the boss itself.
    /// </summary>
    private void changeTargetPoint(string type)
    {
        PoliticRange r;
        if (type == GRD)
        {
            r = PoliticRange.Both;
        }
        else if (type == AIR)
        {
            r = PoliticRange.None;
        }
        else if (type == SPECIAL)
        {
            r = PoliticRange.Air;
        }
        else
        {
            r = PoliticRange.Ground;
        }
        PoliticTargetPoint[] points = bossBase_.TargetManager.TargetPoints;
        if (points != null)
        {
            for (int t = 0; t < points.Length; t++)
            {
                points[t].Range = r;
            }
        }
        bossBase_.Range = r;
    }

    /// <summary>
    /// Switches to ground state: grd_idle becomes the wait clip, the shadow grows to ground size
    /// and the range becomes Ground; the returned string is the transition clip name.
    /// </summary>
    private string switchMoveType()
    {
        string idle = "air_to_grd";

        moveMode_ = GRD;
        bossBase_.Model.ShadowScale = grd_shadowSize_;
        isGround = true;
        bossBase_.Range = PoliticRange.Ground;

        bossBase_.recalcPoliticRange();
        endIdleMotion_ = moveMode_ + "idle";

        return idle;
    }

    /// <summary>
    /// Runs the row's move names in order; an unknown name leaves e at the previous, finished step,
    /// so nothing runs for it.
    /// </summary>
    public IEnumerator onMoveAction(string[] action)
    {
        IEnumerator e = null;
        int i = 0;
        while (i < action.Length && action[i] != null && action[i].Length > 0)
        {
            string moveName = action[i];
            switch (moveName)
            {
                case "move":
                    e = onActionNonStopMove();
                    break;
                case "movetarget":
                    e = onActionMove();
                    break;
                case "moveback":
                    e = onMoveBack();
                    break;
                case "moveleft":
                    e = onLMove();
                    break;
                case "moveright":
                    e = onRMove();
                    break;
                case movecenter:
                    e = onActionCenterMove();
                    break;
                case "rotate":
                    e = onActionRotate();
                    break;
                case "movefar":
                    e = onActionMoveFar(1000);
                    break;
                case "movefar1500":
                    e = onActionMoveFar(1500);
                    break;
                case "movefar2000":
                    e = onActionMoveFar(2000);
                    break;
            }

            while (e != null && e.MoveNext())
            {
                yield return null;
            }
            i++;
        }
    }

    /// <summary>
    /// Moves dest units straight away from the current target, clamped to bounds, then restores the
    /// target and turns to face it. With the boss at (0,0,0) and target at (300,0,400), movefar1500
    /// aims at (-900,0,-1200).
    /// </summary>
    public IEnumerator onActionMoveFar(float dest)
    {
        Vector2 back = bossBase_.TargetPosition;

        Vector3 sub = bossBase_.Position - bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition);
        Vector3 farRange = dest * sub.normalized;
        Vector3 farPoint = bossBase_.Position + farRange;
        Vector2 target = map_.Field.MainGrid.getWorldToGridPosition(clampMapEndPos(farPoint));
        targetPosition_ =
           bossBase_.TargetPosition = target;
        IEnumerator e = onActionNonStopMove();
        while (e.MoveNext()) yield return null;

        targetPosition_ =
         bossBase_.TargetPosition = back;
        e = onLookAt(rot_l, rot_r);
        while (e.MoveNext()) yield return null;
    }

    /// <summary>
    /// Turns toward the target, then walks the full move without early exit.
    /// </summary>
    public IEnumerator onActionNonStopMove()
    {
        sendForceAction("onActionNonStopMove");

        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;
        if (questSetting.IsActiveSyncPhoton)
        {
            e_ = onMove1(0, "movefront");
        }
        else
        {
            e_ = onMove();
        }

        while (e_.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Walks toward the target but stops as soon as an enemy is within the current row's range.
    /// </summary>
    public IEnumerator onActionMove()
    {
        sendForceAction("onActionMove");

        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;
        if (questSetting.IsActiveSyncPhoton)
        {
            e_ = onMove1(0, "movefront");
        }
        else
        {
            e_ = onMove();
        }

        while (e_.MoveNext())
        {
            Vector3 target = getTargetFromRange(aiParam[currentAction].range);
            if (target != Vector3.zero) yield break;
            yield return null;
        }
    }

    /// <summary>
    /// Walks to centerPosV2, then restores the previous target so the next step still aims at it; a
    /// synced non-host in state 2 skips the walk.
    /// </summary>
    public IEnumerator onActionCenterMove()
    {
        sendForceAction("onActionCenterMove");

        if (questSetting.IsActiveSyncPhoton)
        {
            if (roomData.BossStateA == 2 && !bossBase_.getHost())
            {
                yield break;
            }
        }

        Vector2 back = targetPosition_;
        Vector2 targetPos = centerPosV2;
        bossBase_.TargetPosition = targetPos;
        targetPosition_ = targetPos;
        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;
        if (questSetting.IsActiveSyncPhoton)
        {
            e_ = onMove1(0, "movefront");
        }
        else
        {
            e_ = onMove();
        }

        while (e_.MoveNext())
        {
            yield return null;
        }

        targetPos = back;
        bossBase_.TargetPosition = targetPos;
        targetPosition_ = targetPos;
    }

    public IEnumerator onActionRotate()
    {
        sendForceAction("onActionRotate");

        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;
    }

    /// <summary>
    /// Descends, hides the barrier, roars, then switches to ground mode; a synced non-host also
    /// plays the weak motion and clears isFalling here, since the host's AI loop clears it only on
    /// the host.
    /// </summary>
    public IEnumerator onSwitchMoveType()
    {
        sendForceAction("onSwitchMoveType");

        e_ = onMotionWait("air_to_grd");
        while (e_.MoveNext())
        {
            yield return null;
        }

        effectModelList_[EnumEffect.Barrier].SetActive(false);

        e_ = onMotionWait("grd_shout");
        while (e_.MoveNext())
        {
            yield return null;
        }

        switchMoveType();

        if (questSetting.IsActiveSyncPhoton)
        {
            if (!bossBase_.getHost())
            {
                bossBase_.playWeakMotion("in_init", 0);
                firstWeakAnim = true;
                isFalling = false;
            }
        }
    }

    /// <summary>
    /// Down sequence: the boss becomes hittable from both ranges, effects stop, then down start, a
    /// timed loop and down end play before flags reset. With downTime 10 a networked quest loops 10
    /// - 6.5 = 3.5 s.
    /// </summary>
    public override IEnumerator onDamage()
    {
        if (isBroken_)
        {
            yield break;
        }

        sendForceAction("onDamage");
        changeTargetPoint(GRD);
        isBroken_ = true;
        bossBase_.isWallEnable_ = false;
        stopAllEffect();

        sound.sePlay("nt_bat_081");

        IEnumerator e = onMotionWait("grd_downstart");
        float animTime = bossBase_.AnimationController.getAnimLength("grd_downstart");
        elapsedFrame_ = 0;
        while (e.MoveNext())
        {
            if (questSetting.IsActiveSyncPhoton)
            {
                // Synced play leaves the down-start clip once its length has passed, whatever
                // onMotionWait reports.
                if (FixedFrameToSec(elapsedFrame_) >= animTime)
                {
                    break;
                }
            }

            yield return null;
        }

        float downLoopTime = downTime;

        if (questSetting.IsUsingPhotonQuest)
        {
            downLoopTime -= 6.5f;
        }

        e = onWait("grd_downloop", downLoopTime);
        while (e.MoveNext()) yield return null;

        e = onMotionWait("grd_downend");
        while (e.MoveNext()) yield return null;

        // Clearing isBrokenWeakPoint here allows the next onBrokenWeakPoint.
        isBroken_ = false;
        isBrokenWeakPoint = false;
        bossBase_.isWallEnable_ = true;
    }

    /// <summary>
    /// Death: weak motion out, totems destroyed with zero HP, the barrier dropped if still up,
    /// effects stopped, collision removed and markers deactivated, with the camera following the
    /// mouth through the death clip.
    /// </summary>
    public override IEnumerator onDead()
    {
        string actionName = "onDead";
        sendForceAction(actionName);

        bossBase_.playWeakMotion("out", 0);
        setNowWeak( null );

        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            bld.Destruct(true);
            bld.getTargetPoint().HpL = 0;
        }

        if (effectModelList_[EnumEffect.Barrier].activeSelf)
        {
            effectModelList_[EnumEffect.Barrier].SetActive(false);
            onTotemStop();
            isFalling = false;
        }

        bossBase_.zoomCnt = 1;
        sound.sePlay("nt_bat_073");
        stopAllEffect();
        isDead = true;
        setCameraFocus(mouthNode_.position);
        bossBase_.deleteCollision();
        foreach (string key in totemWeakObj_.Keys)
        {
            totemWeakObj_[key].SetActive(false);
        }

        nowWeak = null;

        string animationName = "dead";
        elapsedFrame_ = 0;
        IEnumerator e = onMotionWait(animationName);
        while (e.MoveNext())
        {
            setCameraFocus(mouthNode_.position);
            yield return null;
        }

        elapsedFrame_ = 0;
    }

    /// <summary>
    /// Runs the coroutine mapped to the action name; an unknown name does nothing.
    /// </summary>
    public IEnumerator onAttackAction(string actionName)
    {
        ATTACK action;
        if (actionProcList.TryGetValue(actionName, out action))
        {
            IEnumerator e = action();

            while (e != null && e.MoveNext())
            {
                yield return null;
            }
        }
    }

    /// <summary>
    /// Only plays the clip; the three wing hits come from animation events.
    /// </summary>
    public IEnumerator onAttackWing()
    {
        string actionName = "onAttackWing";
        sendForceAction(actionName);

        string animationName = "grd_attack2";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    /// <summary>
    /// In synced play the row index always comes from the coroutine name; in solo play it is only
    /// filled when no row was chosen, so loopWait lookups always have an index.
    /// </summary>
    private void checkCurrentActionIndex(string actionName)
    {
        if (currentAction < 0 || questSetting.IsActiveSyncPhoton)
        {
            currentAction = actionIndexList[actionName];
        }
    }


    /// <summary>
    /// Start clip, then a charge loop lasting the row's loopWait with the tail-charge effect
    /// billboarded each frame, then the end clip whose events fire the tail hit.
    /// </summary>
    public IEnumerator onAttackTail()
    {
        string actionName = "onAttackTail";
        sendForceAction(actionName);

        checkCurrentActionIndex(actionName);

        string animationName = "grd_attack1_start";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "grd_attack1_loop";
        effectModelList_[EnumEffect.TailCharge].SetActive(true);
        PoliticUtil.billBoard(effectModelList_[EnumEffect.TailCharge].transform);

        e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
        while (e_.MoveNext())
        {
            PoliticUtil.billBoard(effectModelList_[EnumEffect.TailCharge].transform);
            yield return e_;
        }
        effectModelList_[EnumEffect.TailCharge].SetActive(false);

        animationName = "grd_attack1_end";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }
    }

    /// <summary>
    /// Hides the breath charge and force-stops any fan particles, then empties their list.
    /// </summary>
    private void stopChargeEffect()
    {
        effectModelList_[EnumEffect.BreathCharge].SetActive(false);

        foreach (ParticlePlayer.Handle e in lightningChargeEff_)
        {
            e.forceStop();
        }

        lightningChargeEff_.Clear();
    }

    /// <summary>
    /// Start clip, charge loop for loopWait with the breath charge shown, then the attack clip with
    /// the line-breath model visible while its events fire six hits.
    /// </summary>
    public IEnumerator onAttackLineBreath()
    {
        string actionName = "onAttackLineBreath";
        sendForceAction(actionName);

        checkCurrentActionIndex(actionName);

        string animationName = "grd_linebreath_start";
        sound.sePlay("nt_bat_072");

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "grd_linebreath_loop";

        stopChargeEffect();

        effectModelList_[EnumEffect.BreathCharge].SetActive(true);
        PoliticUtil.billBoard(effectModelList_[EnumEffect.BreathCharge].transform);
        sound.sePlay("nt_bat_078");

        e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        stopChargeEffect();

        animationName = "grd_linebreath_attack";

        e_ = onMotionWait(animationName);
        effectModelList_[EnumEffect.LBreath].SetActive(true);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        effectModelList_[EnumEffect.LBreath].SetActive(false);
    }

    /// <summary>
    /// Same three-stage flow as the line breath, using the circle-breath model and its eight hits.
    /// </summary>
    public IEnumerator onAttackCircleBreath()
    {
        string actionName = "onAttackCircleBreath";
        sendForceAction(actionName);

        checkCurrentActionIndex(actionName);
        string animationName = "grd_circlebreath_start";
        sound.sePlay("nt_bat_072");

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "grd_circlebreath_loop";

        stopChargeEffect();

        effectModelList_[EnumEffect.BreathCharge].SetActive(true);
        PoliticUtil.billBoard(effectModelList_[EnumEffect.BreathCharge].transform);

        e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        stopChargeEffect();

        effectModelList_[EnumEffect.CBreath].SetActive(true);

        animationName = "grd_circlebreath_attack";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        effectModelList_[EnumEffect.CBreath].SetActive(false);
    }

    /// <summary>
    /// Same flow again with the left-right breath model and its eight hits.
    /// </summary>
    public IEnumerator onAttackCircleBreathLR()
    {
        string actionName = "onAttackCircleBreathLR";
        sendForceAction(actionName);

        checkCurrentActionIndex(actionName);

        string animationName = "grd_circlebreath_lr_start";
        sound.sePlay("nt_bat_072");

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        animationName = "grd_circlebreath_lr_loop";

        stopChargeEffect();

        effectModelList_[EnumEffect.BreathCharge].SetActive(true);
        PoliticUtil.billBoard(effectModelList_[EnumEffect.BreathCharge].transform);

        e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        stopChargeEffect();

        effectModelList_[EnumEffect.CBreathLR].SetActive(true);

        animationName = "grd_circlebreath_lr_attack";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        effectModelList_[EnumEffect.CBreathLR].SetActive(false);
    }

    /// <summary>
    /// The host draws the tornado pattern and sends it; other clients wait for it. The flag then
    /// makes the grd_shout event launch the pattern.
    /// </summary>
    public IEnumerator onAttackMultiTornado()
    {
        sendForceAction("onAttackMultiTornado");

        if (questSetting.IsActiveSyncPhoton)
        {
            if (bossBase_.getHost())
            {
                coopSpecialAttackPattern = bossBase_.brain_.Random.Range(0, tornadoPattern - 1);
                sendForceParam(new int[] { coopSpecialAttackPattern });
            }
            else
            {
                IEnumerator ie = waitPhotonRecieve();
                while (ie.MoveNext()) yield return null;
            }
        }

        isTornado = true;
        e_ = onMotionWait("grd_shout");
        while (e_.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// Only plays air_attack; its 2.1 s event launches the aimed tornado.
    /// </summary>
    public IEnumerator onAttackTornado()
    {
        sendForceAction("onAttackTornado");

        e_ = onMotionWait("air_attack");

        while (e_.MoveNext())
        {
            yield return null;
        }
    }

    public IEnumerator onShout_air()
    {
        sendForceAction("onShout_air");

        e_ = onMotionWait("air_shout");
        while (e_.MoveNext())
        {
            yield return null;
        }
    }

    public IEnumerator onShout_grd()
    {
        sendForceAction("onShout_grd");

        e_ = onMotionWait("grd_shout");
        while (e_.MoveNext())
        {
            yield return null;
        }
    }

    /// <summary>
    /// The special: turn to the bottom point, start clip, charge with guides spaced over loopWait,
    /// strike clip with the first bolt, a loop striking the rest at the same spacing, then end clip
    /// and cleanup.
    /// </summary>
    public IEnumerator onAttackSpecial()
    {
        String actionName = "onAttackSpecial";

        // In synced play the host draws the layout and sends it; other clients take the received
        // pattern.
        if (questSetting.IsActiveSyncPhoton)
        {
            if (!effectModelList_[EnumEffect.LightningAura].activeSelf)
            {
                effectModelList_[EnumEffect.LightningAura].SetActive(true);
            }

            if (bossBase_.getHost())
            {
                currentLightNum = bossBase_.brain_.Random.Range(0, LightningPos.Count - 1);

                sendForceParam(new int[] { currentLightNum });
            }
            else
            {
                currentLightNum = coopSpecialAttackPattern;
            }
        }

        sendForceAction(actionName);

        if (questSetting.IsActiveSyncPhoton)
        {
            // A non-host that missed the weak round starts it here so totems rebuild on every
            // client.
            checkDestroyTotemForWeak();

            if (!bossBase_.getHost())
            {
                if (!isWeakBuild)
                {
                    isWeakBuild = true;
                    startRecoverBuild(1, TotemRecoverNum);
                }
            }
        }

        setNowWeak( null );

        // While casting, target range is AIR (None); it returns to GRD at the end.
        changeTargetPoint(AIR);
        checkCurrentActionIndex(actionName);

        Vector2 targetPos = lookatBottomPosV2;

        bossBase_.TargetPosition = targetPos;
        targetPosition_ = targetPos;
        e_ = onLookAt(rot_l, rot_r);
        while (e_.MoveNext()) yield return null;

        // Starts the cooldown that checkHpRate reads for lightning and tornado rows.
        enableLightningTime = map_.Battle.MonsterOperator.FrameCount;

        string animationName = "grd_special_start";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        onChargeStart();

        animationName = "grd_special_charge";

        e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
        // Baseline frame for spacing guides and bolts.
        int current = elapsedFrame_;

        // Spacing divides loopWait over the layout's offsets: loopWait 4 s with 5 offsets places a
        // guide every SecToFrame(0.8) frames.
        spelapse = SecToFrame(aiParam[currentAction].level.loopWait / LightningPos[currentLightNum].Count);

        // Guides and bolts are placed around where the boss stands now, even if it moves later.
        lightningTarget = bossBase_.Position;

        while (e_.MoveNext())
        {
            if (current + spelapse <= elapsedFrame_)
            {
                setLightningGuide();
                current = elapsedFrame_;
            }

            yield return e_;
        }

        animationName = "grd_special_attack";

        e_ = onMotionWait(animationName);
        // onChargeEnd resets the count first, so the bolt struck right after lands at offset 0.
        onChargeEnd();
        onLightnigStart();
        sound.sePlay("nt_bat_076");
        while (e_.MoveNext())
        {

            yield return e_;
        }

        animationName = "grd_special_loop";

        spelapse = SecToFrame(aiParam[currentAction].level.loopWait / LightningPos[currentLightNum].Count);

        e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
        while (e_.MoveNext())
        {
            if (current + spelapse <= elapsedFrame_)
            {
                onLightnigStart();
                current = elapsedFrame_;
            }

            yield return e_;
        }

        animationName = "grd_special_end";

        e_ = onMotionWait(animationName);
        while (e_.MoveNext())
        {
            yield return e_;
        }

        // Bolts are removed, then the rest stops while the aura and totem charge effects stay.
        onLightningStop();

        stopAllEffect(true);
        changeTargetPoint(GRD);
    }

    /// <summary>
    /// Stops every tornado and looping sound before the base end runs.
    /// </summary>
    public override IEnumerator onEnd()
    {
        foreach (Boss0004Tornado t in tornadoList_)
        {
            t.stop();
        }

        sound.loopSeStop();

        return base.onEnd();
    }

    /// <summary>
    /// Clears tornadoes, destroys markers and resets totems so the buildings are left without boss
    /// state.
    /// </summary>
    public override void clearBoss()
    {
        foreach (Boss0004Tornado t in tornadoList_)
        {
            t.clear();
        }

        foreach (string key in totemWeakObj_.Keys)
        {
            UnityEngine.Object.DestroyImmediate(totemWeakObj_[key]);
        }
        
        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            bld.setActiveElementBaloon(true);
            bld.clear();
        }

        sound.loopSeStop();
    }

    /// <summary>
    /// Per-frame update: tornadoes always advance; the rest only runs after battle start while
    /// alive.
    /// </summary>
    public override void updateSyncObj()
    {
        base.updateSyncObj();

        for (int tCnt = 0; tCnt < tornadoList_.Count; tCnt++)
        {
            tornadoList_[tCnt].update();
        }

        int totemDown = 0;

        if (!map_.Battle.isStartBattle() || isDead)
        {
            return;
        }

        #region BARRIER
		// Air-phase marker timer: when the battle frame passes deleteWeakTime the markers play out
		// and the deadline moves deleteWeakTimeValue later; at the next deadline they are hidden
		// and the timer stops at -1. From 10 s this gives out at 10 s and hide at 20 s.
		if (moveMode_ == AIR) {
			if (!isDisableWeak && deleteWeakTime >= 0 && map_.Battle.MonsterOperator.FrameCount > SecToFrame (deleteWeakTime)) {
				playEndWeakAnimation ();
				deleteWeakTime += deleteWeakTimeValue;
				isDisableWeak = true;
			} else if (deleteWeakTime >= 0 && map_.Battle.MonsterOperator.FrameCount > SecToFrame (deleteWeakTime) && isDisableWeak) {
				setActiveWeakObj (false);
				deleteWeakTime = -1;
			}

			// When tornado 0 returns to state 0 after a launch, it is retargeted once at the
			// nearest enemy within the tornado row's range, and the boss's target follows.
			if (tornadoList_ [0].state == 0 && isTornadoEnd) {//対象変更
				isTornadoEnd = false;
				checkCurrentActionIndex ("onAttackTornado");

				Vector3 target = getTargetFromRange (aiParam [currentAction].range);

				Vector2 targetGrid =
					bossBase_.TargetPosition = map_.Field.MainGrid.getWorldToGridPosition (target);
				targetPosition_ = targetGrid;
				setTornadoTarget (target);
			}
		}

        #endregion
        if (questSetting.IsUsingPhotonQuest)
        {
            raidUpdate();
        }
        else
        {
            if (moveMode_ == AIR && map_.Battle.isStartBattle())
            {

                // Counts dead totems; the first time each is seen dead its barrier model hides and
                // the broken count advances. When all TotemNum totems are down the barrier drops
                // and onIdle restarts.
                if (!isFalling)
                {
                    foreach (PoliticBuilding bld in WeakBuildingList)
                    {
                        if (bld.IsDead)
                        {
                            totemDown++;

                            foreach (string i in totemPosition.Keys)
                            {
                                if (i == bld.UserBuildingId)
                                {
                                    if (effectTotemChargeModel_[i].activeSelf)
                                    {
                                        effectTotemChargeModel_[i].SetActive(false);
                                        bossBase_.progressBrokenCount(bld.transform);
                                    }

                                    if (totemParticle_.ContainsKey(i))
                                    {
                                        totemParticle_[i].stop();
                                    }
                                }
                            }
                        }
                    }

                    if (totemDown >= TotemNum)
                    {
                        onTotemStop();
                        totemDown = 0;
                        bossBase_.ActivityController.play("onIdle", () => { });
                    }
                }
            }
            else if (moveMode_ == GRD)
            {
                // On the ground the weak-round checks only run while totems are rebuilt as weak
                // points.
                if (isWeakBuild)
                {
                    checkDestroyTotemForWeak();
                }
            }
        }

        // Lightning fading runs every frame regardless of mode.
        fadeOutLightning();

    }

    /// <summary>
    /// Weak-round check: recovering totems are updated and rebuilt when done, dead ones play out
    /// and stop charge effects, and when all are dead the boss goes down; living built totems keep
    /// charge effects and switch markers to stay after the timeout.
    /// </summary>
    private void checkDestroyTotemForWeak()
    {
        int cnt = 0;
        int deadTotemCount = 0;

        if (!map_.Battle.isStartBattle())
        {
            return;
        }

        // In networked quests the first call breaks the weak point and returns, so the checks
        // below start on later calls.
        if (questSetting.IsUsingPhotonQuest)
        {
            if (!isBrokenWeakPoint)
            {
                breakWeakPoint(null);
                return;
            }
        }

        if (!isWeakBuild)
        {
            return;
        }

        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            if (bld.Recover.IsRecovering)
            {
                bld.Recover.update();

                if (bld.Recover.IsEndRecover)
                {
                    setRecoverBuild(bld);
                    bld.setActiveElementBaloon(true);
                }
            }
            else if (bld.IsDead)
            {
                // Counted once per totem: the out state blocks repeat counts.
                if (currentWeakTotem.Contains(bld.UserBuildingId) && totemWeakAnim_[bld.UserBuildingId].state != "out")
                {
                    if (!questSetting.IsUsingPhotonQuest)
                    {
                        bossBase_.progressBrokenCount(bld.transform);
                    }
                    totemWeakAnim_[bld.UserBuildingId].state = "out";
                    PoliticUtil.playAnimation(totemWeakAnim_[bld.UserBuildingId].anim, "out", WrapMode.ClampForever);
                }

                if (effectLightningChargeModel_[bld.UserBuildingId].activeSelf)
                {
                    effectLightningChargeModel_[bld.UserBuildingId].SetActive(false);
                    totemParticle_[bld.UserBuildingId].forceStop();
                }

                deadTotemCount++;

                // Once every totem is dead and the boss is not already down, the next weak point
                // is set, the in motion plays and onDamage starts, which sets the weak point again
                // after the down begins.
                if (deadTotemCount >= WeakBuildingList.Count && !isBroken_)
                {
                    setNextWeakPoint();
                    bossBase_.playWeakMotion("in", 0);
                    bossBase_.ActivityController.play("onDamage", () => {
                        setNextWeakPoint();//ダウン状態開始後にnowWeakをセットするように変更
                    });
                    isWeakBuild = false;
                }
            }
			else if( bld.MotionTypeId == 0 )
			{
				setRecoverBuild( bld );
			}
            else
            {
                if (effectModelList_[EnumEffect.LightningAura].activeSelf)
                {
                    if (currentWeakTotem.Contains(bld.UserBuildingId) && !effectLightningChargeModel_[bld.UserBuildingId].activeSelf)
                    {
                        effectLightningChargeModel_[bld.UserBuildingId].SetActive(true);

                        if (totemParticle_.ContainsKey(bld.UserBuildingId))
                        {
                            totemParticle_[bld.UserBuildingId].forceStop();
                            totemParticle_.Remove(bld.UserBuildingId);
                        }

                        totemParticle_.Add(bld.UserBuildingId, playParticle(particleNameList_[EnumEffect.LightningCharge], effectLightningChargeModel_[bld.UserBuildingId].transform.position));
                    }
                }

                // After the marker timeout each living current totem switches its marker to stay;
                // once as many totems as currentWeakTotem holds have been counted, the timeout is
                // marked done.
                if (!isDisableWeak && deleteWeakTime >= 0 && map_.Battle.MonsterOperator.FrameCount > SecToFrame(deleteWeakTime))
                {
                    if (currentWeakTotem.Contains(bld.UserBuildingId) && totemWeakAnim_[bld.UserBuildingId].state != "stay")
                    {
                        totemWeakAnim_[bld.UserBuildingId].state = "stay";
                        PoliticUtil.playAnimation(totemWeakAnim_[bld.UserBuildingId].anim, "stay", WrapMode.Loop);
                    }

                    cnt++;

                    if (cnt >= currentWeakTotem.Count)
                    {
                        isDisableWeak = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides barrier models and stops particles of dead totems, without counting them.
    /// </summary>
    private void checkDestroyTotemForBarrier()
    {
        foreach (PoliticBuilding bld in WeakBuildingList)
        {
            if (bld.IsDead)
            {
                foreach (string i in totemPosition.Keys)
                {
                    if (i == bld.UserBuildingId)
                    {
                        effectTotemChargeModel_[i].SetActive(false);

                        if (totemParticle_.ContainsKey(i))
                        {
                            totemParticle_[i].stop();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Follows the room's BossStateA: the first barrier keeps weak building off, the totemless
    /// attack lands the boss and sets raid part 1 as weak, the totem attack lands it and runs the
    /// weak-round checks, and the down plays out markers and starts onDamage on the host.
    /// </summary>
    private void raidUpdate()
    {
        switch ((NestPhotonPacketUtil.Boss4StateA)roomData.BossStateA)
        {
            case NestPhotonPacketUtil.Boss4StateA.FirstBarrier:
				checkDestroyTotemForBarrier ();
                isWeakBuild = false;
                break;
            case NestPhotonPacketUtil.Boss4StateA.AttackWithoutTotems:
                if (moveMode_ == AIR)
                {
                    checkDestroyTotemForBarrier();
                    onTotemStop();

                    if (isGround && !isFalling)
                    {
                        moveMode_ = GRD;

                        if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
                        {
                            bossBase_.ActivityController.play("onIdle", () => { });
                        }
                    }
                }

                // A non-host that has not seen the landing plays the weak motion once the host's
                // command shows an attack or move, except during the landing and the tornado.
                if (!firstWeakAnim && !bossBase_.getHost())
                {
                    if (bossBase_.ActivityController.Command != "onSwitchMoveType" && bossBase_.ActivityController.Command != "onAttackTornado")
                    {
                        if (bossBase_.ActivityController.Command.Contains("Attack") || bossBase_.ActivityController.Command.Contains("Move"))
                        {
                            moveMode_ = GRD;
                            bossBase_.playWeakMotion("in_init", 0);
                            firstWeakAnim = true;
                        }
                    }
                }

                // Raid part 1 is set whenever no weak point exists and the boss is not landing, or
                // a different part is set.
                if ((nowWeak == null && !isFalling) || (nowWeak != null && nowWeak.RaidPartsId != 1))
                {
                    PoliticMonsterTargetNode weak = findTargetNode( weakRaidIdList[1] );
                    setWeakPoint(weak);
                    isWeakBuild = false;

                    bossBase_.playWeakMotion("in", 0);
                }

                break;
            case NestPhotonPacketUtil.Boss4StateA.AttackWithTotems:
                if (moveMode_ == AIR && !isFalling)
                {
                    moveMode_ = GRD;

                    checkDestroyTotemForBarrier();
                    onTotemStop();

                    if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
                    {
                        bossBase_.ActivityController.play("onIdle", () => { });
                    }
                }

                if (nowWeak != null)
                {
                    setNowWeak( null );
                }

                checkDestroyTotemForWeak();

                break;

            case NestPhotonPacketUtil.Boss4StateA.Down:
                {
                    // Entering the down once: flags reset, the next weak point is set while
                    // WeakList has one left, and the in motion plays; only the host starts
                    // onDamage.
                    if (!isBroken_)
                    {
                        isBrokenWeakPoint = false;
                        isWeakBuild = false;
                        isDisableWeak = true;

                        if (weakIndex < WeakList.Count - 1)
                        {
                            setNextWeakPoint();
                        }

                        bossBase_.playWeakMotion("in", 0);

                        if (bossBase_.getHost())
                        {
                            bossBase_.ActivityController.play("onDamage", () => {
                                setNextWeakPoint();//ダウン状態開始後にnowWeakをセットするように変更
                            });
                        }
                    }

                    foreach (PoliticBuilding bld in WeakBuildingList)
                    {
                        if (totemWeakAnim_[bld.UserBuildingId].state != "out")
                        {
                            totemWeakAnim_[bld.UserBuildingId].state = "out";
                            PoliticUtil.playAnimation(totemWeakAnim_[bld.UserBuildingId].anim, "out", WrapMode.ClampForever);
                        }
                    }
                }

                break;
        }
    }

    /// <summary>
    /// Picks a random start and rebuilds recoverNum consecutive totems, wrapping round; 0 means
    /// all. With 3 totems, start 2 and recoverNum 2, totems 2 and 0 rebuild. Networked quests
    /// ignore the count and rebuild those in CurrentWeakNodeIdList. The marker timer restarts at
    /// now + deleteWeakTimeValue.
    /// </summary>
    private void startRecoverBuild(float sec, int recoverNum = 0)
    {
        int totemIndex = 0;
        totemIndex = bossBase_.brain_.Random.Range(0, WeakBuildingList.Count - 1);
        if (recoverNum == 0)
        {
            recoverNum = WeakBuildingList.Count;
        }

        currentWeakTotem.Clear();

        if ( questSetting.IsUsingPhotonQuest )
        {
            foreach ( string nodeName in CurrentWeakNodeIdList.Keys )
            {
                foreach ( PoliticBuilding bld in WeakBuildingList )
                {
                    if ( bld.UserBuildingId == nodeName )
                    {
                        bld.Recover.startRecover(0, sec);
                        totemWeakObj_[bld.UserBuildingId].transform.localPosition = new Vector3(0, 0, 0);
                        totemWeakAnim_[bld.UserBuildingId].state = "in_init";
                        PoliticUtil.playAnimation(totemWeakAnim_[bld.UserBuildingId].anim, "in_init", WrapMode.ClampForever);
                        currentWeakTotem.Add(bld.UserBuildingId);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < recoverNum; i++)
            {
                WeakBuildingList[totemIndex].Recover.startRecover(0, sec);
                totemWeakObj_[WeakBuildingList[totemIndex].UserBuildingId].transform.localPosition = new Vector3(0, 0, 0);
                totemWeakAnim_[WeakBuildingList[totemIndex].UserBuildingId].state = "in_init";
                PoliticUtil.playAnimation(totemWeakAnim_[WeakBuildingList[totemIndex].UserBuildingId].anim, "in_init", WrapMode.ClampForever);
                currentWeakTotem.Add(WeakBuildingList[totemIndex].UserBuildingId);
                totemIndex++;

                if (totemIndex >= WeakBuildingList.Count)
                {
                    totemIndex = 0;
                }
            }
        }
        
        isDisableWeak = false;

        deleteWeakTime = FrameToSec(map_.Battle.MonsterOperator.FrameCount) + deleteWeakTimeValue;
    }

    /// <summary>
    /// Rebuilds a totem at TotemMaxHpL with collider and target point active; the lightning-charge
    /// effect starts only if the totem has no particle entry yet.
    /// </summary>
    private void setRecoverBuild(PoliticBuilding bld)
    {
        bld.rebuild();
        bld.MaxHpL = TotemMaxHpL;
        bld.HpL = TotemMaxHpL;
        PoliticTargetPoint point = bld.getTargetPoint();
        bld.setColliderActive( true );
        point.IsActive =  true;
        point.HpL = point.MaxHpL = bld.MaxHpL;

        if (!totemParticle_.ContainsKey(bld.UserBuildingId))
        {
            effectLightningChargeModel_[bld.UserBuildingId].SetActive(true);
            totemParticle_.Add(bld.UserBuildingId, playParticle(particleNameList_[EnumEffect.LightningCharge], effectLightningChargeModel_[bld.UserBuildingId].transform.position));
        }
    }
}
