/*
 * Drives one battle unit on the map. setup reads its stats from the monster tables, picks an AI
 * brain and wires the delegate slots; update then runs every fixed frame. Two state machines
 * decide what the unit does: fsm_ holds the main mode, and fsmSub_ holds the moving, attacking or
 * wall-handling step inside it. The brain supplies the purpose, the target point and the path. The
 * state methods spend a per-frame speed budget walking that path, jump or break walls, step around
 * facilities and fire when readyToFire allows. Damage arrives through the addDamageL overloads,
 * which apply ailments, knockback through the shared dynamics service and the dying rules. Awake
 * must run before setup, and setup before update, because setup binds the mist and ailment
 * delegates that update calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


    /// <summary>
    /// Politic ゲーム バトル用クリーチャクラス.
    /// </summary>
public class PoliticMonster : PoliticCharacter, IPoliticTarget
{
	/// <summary>
	/// Operator frame count taken at setup, or 0 when setup falls back to the manager's dummy
	/// operator because the map has no battle operator.
	/// </summary>
	public int setFrame;
	
	/// <summary>
	/// Attack signature shared by attack and attackTrap; attack_ holds whichever one this unit
	/// uses, and the attacking and wall states call only attack_.
	/// </summary>
	private delegate void ATK(IPoliticTarget target, int targetIndex);
	protected delegate void Update();
	public delegate int AnimationLoop();
	/// <summary>
	/// Damage formula hook. setup binds DamageParameter.calcHitParameter, and both
	/// DamageParameter-based damage overloads call it to turn attacker and defender parameters into
	/// a hit.
	/// </summary>
	public delegate DamageParameter.HitParameter CalcDamage(DamageParameter attacker, DamageParameter defender);
 	
	public const string idLabor1_g   = "chr2_001_01";
	public const string idLabor2_g   = "chr2_002_01";
	public const string idPrisoner_g = "chr2_003_01";
	
	/// <summary>
	/// Sentinel for cachedViewerId_. setup resets the cache to this value, and while it still
	/// equals this value getLogNetworkMode reads the offense user's id and caches it.
	/// </summary>
	public const int singleViewerId_g = 0;
	public const int sameViewerId_g = 999999;
	
	public const int defaultLevel_g = 1;
	
	public const string legendClassHead_g = "PoliticLegendMonsterProc_";
	/// <summary>
	/// Height added to the unit's Y for its HP gauge, both when addHPGauge places the gauge and on
	/// every lateUpdate.
	/// </summary>
	private const float hpGaugeOffsetY_g = 225.0f;
	/// <summary>
	/// Y used as the muzzle height for instant hits; the hit position is the midpoint between the
	/// target point and the unit's position at this height.
	/// </summary>
	protected const float mzlPositionY_g = 16.0f;
	
	public string monsterId_ = string.Empty;
	public PoliticMap Map { get; private set; }
	
	/// <summary>
	/// Map-wide id used in setAttackObject and in the destroy log posted by setupDying; -1 until
	/// setup assigns it.
	/// </summary>
	public int mapMonsterId_ = -1;
	/// <summary>
	/// Viewer id of the summoning user, taken from setup's viewerId. It keys drone lookups, the HP
	/// gauge's team colour, revive spawns and attack attribution on hits and effects.
	/// </summary>
	public int summonUserId_;
	
	private int cachedViewerId_;
	public int slotId_;
	public int Level { get; protected set; }
	public int rarity { get; protected set; }
	
	public PoliticMonsterManager monsterMgr_;
	public PoliticBrains.MonsterBrain brain_ { get; protected set; }
	protected PoliticTargetManager targetManager_;
	
	/// <summary>
	/// Absolute operator frame at which the next attack may start. The attack states set it to the
	/// current frame plus attackInterval_ divided by the ATK_SP buff rate, and other states read it
	/// to wait out the cooldown.
	/// </summary>
	public int attackIntervalCounter_ { get; set; }
	/// <summary>
	/// Absolute frame at which idle-like states next ask the brain for a purpose; 0 means right
	/// away.
	/// </summary>
	protected int replanningInterval_;
	/// <summary>
	/// Base frames between attacks, computed in setup as attack wait seconds divided by
	/// Time.fixedDeltaTime, or replaced by setSkillDamageParameter. A value of 0 disables the
	/// interval checks guarded by attackInterval_ &gt; 0.
	/// </summary>
	public int attackInterval_ { get; private set; }
	
	public PoliticBattleMonsterOperator ope_;
	/// <summary>
	/// Absolute frame of the next 250-frame check in the moving states of whether the purpose is
	/// still alive and in range.
	/// </summary>
	protected int pathFindingInterval_;
	
	public string bulletId_ { get; private set; }
	public PoliticAttackAbility attackAbility_ { get; private set; }
	
	public PoliticRange AttackRange {
		get { return attackAbility_.AttackRange; }
	}
	
	protected PoliticDecoration decoration_;
	
	/// <summary>
	/// Offense units start true, so their first entry into stateAttacking or stateGuide marks the
	/// purpose's target point with aim exactly once.
	/// </summary>
	protected bool isFirstAim_;
	
	/// <summary>
	/// Set by notifyBrokenWall. The moving and wall states then ask for a new path; every
	/// finding-path Enter clears it.
	/// </summary>
	protected bool isWallBroken_;
	public bool IsWallBroken {
		get { return isWallBroken_; }
	}
	
	/// <summary>
	/// Set by notifyFoundPath while a finding-path state waits; that state moves on once it sees
	/// the flag. Cleared on each finding-path Enter.
	/// </summary>
	private bool isFoundPath_;
	protected bool retracePathSign_;
	
	/// <summary>
	/// Number of skill slots the unit owns itself; Awake copies it into skillOwnNum_.
	/// </summary>
	protected const int skillMax_ = 1;
	
	/// <summary>
	/// Base move speed from the monster table; setSkillDamageParameter replaces it. getMoveSpeed
	/// multiplies it with the other speed factors.
	/// </summary>
	protected float defaultSpeedParameter_;
	public float BoostSpeed { get; set; }
	
	protected float guideAccelSpeed_;
	/// <summary>
	/// Speeds the unit up while it follows a drone guide and raises its defense knockback ratio by
	/// 100. cancelGuideAccel restores both; it copies the ratio from afterPassiveDp_ instead of
	/// subtracting, so two calls here are undone by one cancel.
	/// </summary>
	public void setGuideAccel() {
		moveAccel_ = PoliticMonsterManager.GUIDE_ACCEL;

		this.damageParameter_.defense_.nockbackRatio_ += 100;
	}
	public void cancelGuideAccel() {
		moveAccel_ = 1.0f;
		
		this.damageParameter_.defense_.nockbackRatio_ = this.afterPassiveDp_.defense_.nockbackRatio_;
	}
	
	/// <summary>
	/// Factor in getMoveSpeed: 1 normally, and GUIDE_ACCEL between setGuideAccel and
	/// cancelGuideAccel.
	/// </summary>
	public float moveAccel_;
	
	/// <summary>
	/// Wall crossing cost from the defines table. Each finding-path Enter pushes it to the shared
	/// path finder manager, because several units use that manager.
	/// </summary>
	public float wallCostRate_;
	
	/// <summary>
	/// Returned by calcMovingCost. It is 4 after Awake and the table's moving cost once setup has
	/// run.
	/// </summary>
	protected float movingCost_;
	
	/// <summary>
	/// Facility being walked around, taken from the head of PassFacilities when an avoiding state
	/// starts.
	/// </summary>
	protected PoliticBuilding obstacleBuilding_;
	
	/// <summary>
	/// Handle issued by the map's collision detector in setup and released in clear, which sets it
	/// back to -1. update, setColliderActive and isColliderActive all address the detector through
	/// it.
	/// </summary>
	private int collisionHandle_;
	
	/// <summary>
	/// While true, the int damage overloads return current HP unchanged and attackStatusAilment
	/// applies nothing.
	/// </summary>
	protected bool isInvincible_;
	
    public bool IsInvincible() {
        return isInvincible_;
    }
    public void setInvincible(bool flag) {
        isInvincible_ = flag;
    }
	
	protected PoliticHudHPGauge hpgauge_;
	/// <summary>
	/// Whether the HP gauge should show. Taking damage sets it; reaching 0 HP clears it and
	/// lateUpdate then returns the gauge to the pool.
	/// </summary>
	protected bool isHPGaugeRender_;
	
	/// <summary>
	/// Per-skill timers advanced by gainTimer in every update; setup resets them when it is given
	/// skills.
	/// </summary>
	protected SkillTimerList skillCounter_;
	public void setSkillCounter(SkillParam skill, int cnt) {
		skillCounter_.addTimer(skill, cnt);
	}
	
	public PoliticMonster()
	{
		
	}
	
	/// <summary>
	/// Suffix source for the object names made by createInstance; it only increases, so names stay
	/// unique within a run.
	/// </summary>
	private static int instanceCounter_g = 0;
	
	private FSMBase.State stateSkill_Activate_;
	private FSMBase.State stateSkill_Actuate_;
	private FSMBase.State stateAttackWait_;
	/// <summary>
	/// State used wherever the unit dies. Awake points it at stateDie_, but setup repoints it to
	/// stateDie_waitHost_, so after setup deaths first wait for host permission.
	/// </summary>
	protected FSMBase.State stateDie_Dead_;
	/// <summary>
	/// State entered when a draw-model unit drops below its weak rate in the damage overloads; it
	/// defaults to idling.
	/// </summary>
	protected FSMBase.State stateDamage_;
	/// <summary>
	/// Slot for the firing step of attacking, entered from the moving states when the target is in
	/// range.
	/// </summary>
	protected FSMBase.State stateAttacking_AttackingFunc_;
	
	/// <summary>
	/// Awake creates these state wrappers once per component; setup recreates only stateEmpty_.
	/// </summary>
	public FSMBase.State stateAppearance_ { get; protected set; }
	public FSMBase.State stateAttacking_ { get; protected set; }
	public FSMBase.State stateIdling_ { get; protected set; }
	public FSMBase.State stateResearch_ { get; protected set; }
	public FSMBase.State stateDeadlyBombing_ { get; protected set; }
	public FSMBase.State stateEmpty_ { get; protected set; }
	public FSMBase.State stateNothing_ { get; protected set; }
    public FSMBase.State stateDie_ { get; protected set; }
	public FSMBase.State stateBlown_ { get; protected set; }
	public FSMBase.State stateSearching_ { get; protected set; }
	public FSMBase.State stateAttacking_FindingPath_ { get; protected set; }
	public FSMBase.State stateAttacking_Moving_ { get; protected set; }
	public FSMBase.State stateAttacking_Attacking_ { get; protected set; }
	public FSMBase.State stateAttacking_JumpingOverWall_ { get; protected set; }
	public FSMBase.State stateAttacking_BreakingWall_ { get; protected set; }
	public FSMBase.State stateAttacking_AvoidingObstacle_ { get; protected set; }
	public FSMBase.State stateParalyzing_ { get; protected set; }
	public FSMBase.State stateSkill_DoActivate_ { get; protected set; }
	public FSMBase.State stateSkill_DoActuate_ { get; protected set; }
	
	public FSMBase.State stateDie_waitHost_ { get; protected set; }
	public FSMBase.State stateDie_hostAllowed_ { get; protected set; }

	/// <summary>
	/// Slots that transitions go through instead of the concrete states, so a subclass can swap the
	/// idling, attacking, moving, avoiding or guide behaviour in one place. setup resets most of
	/// them to the defaults.
	/// </summary>
	public FSMBase.State stateIdlingFunc_ { get; protected set; }
	public FSMBase.State stateAttackingFunc_ { get; protected set; }
	public FSMBase.State stateMovingFunc_ { get; protected set; }
	public FSMBase.State stateAttacking_MovingStraight_ { get; protected set; }
	public FSMBase.State stateMovingAvoidFunc_ { get; protected set; }
	public FSMBase.State stateGuideFunc_ { get; protected set; }
	public FSMBase.State stateGuideAvoidFunc_ { get; protected set; }
	
	// モンスターの特殊フラグ一覧.
	public enum Special
	{
		/// <summary>
		/// Values are distinct powers of two so several can be held at once. setup reads the set
		/// from the table, then ORs in Jumper for defense, Healer and Jumper for a negative attack
		/// value, and Dragon for dragon ids.
		/// </summary>
		None			= 0,	// なにもフラグがたってない
		WallBreaker 	= 1,	// 壁を破壊する
		Healer			= 2,	// 回復する
		Jumper			= 4,	// 壁を飛ぶ
		TrapBreaker     = 8,    // トラップを無視して突撃する
		/// <summary>
		/// Bit 12, value 4096, well above the low table flags.
		/// </summary>
		Dragon			= (1 << 12), // ドラゴンフラグ
	}
	
	protected PoliticMonster.Special special_;
	public PoliticMonster.Special SpecialFlag { get { return special_; } }
	
	/// <summary>
	/// Read from the table in setup, then forced true for every Jumper. The moving state is chosen
	/// before that override, so the override changes only this property.
	/// </summary>
	public bool isStraightPath { get; private set; }
	
	private bool isNeedResetJump_;
	
	/// <summary>
	/// Position seen at the last straight-moving building check. An equal position on the next
	/// check means the unit is stuck, and that case lets it attack the building in its way.
	/// </summary>
	Vector3 beforePos;
	
	/// <summary>
	/// Monster id spawned in stateDie when non-empty.
	/// </summary>
	string reviveId_;
	
	/// <summary>
	/// True once the current attack animation has fired. readyToFire refuses while it is set, and
	/// the attack states clear it when the animation loops.
	/// </summary>
	protected bool isAlreadyFire_;
	/// <summary>
	/// Muzzle offset for each animation pattern, indexed by model_.AnimationId. Awake sizes the
	/// array to the number of patterns, and setup fills the six ready poses and rotates them toward
	/// the camera.
	/// </summary>
	protected Vector3[] shootOffset;

	public bool IsBoostBuff { get; private set; }
	public string BoostBuffEffect { get; private set; }
	
	private AnimationLoop countAnimationLoop_;
	/// <summary>
	/// Returns the model's animation loop counter. The attack states compare it with
	/// shootLoopCount_ to tell when an attack animation has finished a loop.
	/// </summary>
	public AnimationLoop animationLoopCount_ { get; protected set; }
	/// <summary>
	/// Static, so every call to setup overwrites it from the wait-anime table value for all units
	/// at once.
	/// </summary>
	protected static PoliticCharacter.Pattern[] atkWaitPtns_;
	protected static readonly PoliticCharacter.Pattern[] attackWaitPtns_ = new PoliticCharacter.Pattern[] {
		PoliticCharacter.Pattern.AttackRightUp,
		PoliticCharacter.Pattern.AttackRight,
		PoliticCharacter.Pattern.AttackRightDown,
		PoliticCharacter.Pattern.AttackLeftDown,
		PoliticCharacter.Pattern.AttackLeft,
		PoliticCharacter.Pattern.AttackLeftUp
	};
	protected int shootLoopCount_;
	
	/// <summary>
	/// nextRotate_ is the facing LookRotate_ last produced; updateLerp_ copies it into Rotation on
	/// every update.
	/// </summary>
	public Quaternion oldRotate_;
	public Quaternion nextRotate_;
	protected System.Action updateLerp_;
    private System.Action updateLerpRotation_;
    protected Vector3 rotateCenter_;
    protected Vector3 targetPosition_;
	/// <summary>
	/// Dragon table id. When it is non-empty, setup loads no sprite model and only sets up a shadow
	/// when the table gives a shadow size.
	/// </summary>
	public string dragonId_;
	/// <summary>
	/// setup resets this and the next field to false.
	/// </summary>
	protected bool isNeedLerpRotation_;
	protected bool isAlreadyStun_;
	// このフィールドの廃止は禁止。スキル抽選を行わないバフスキルを種別分けするために足してしまったので，
	// 影響範囲が広い．
	// もし削除する際はスキル抽選の予約用スキルを別途，力技で系意識するしかない．
    protected List<SkillParam> skillList_;
    /// <summary>
    /// The skill object created in Awake and the first entry of skillList_. The skill activate and
    /// actuate states call through it.
    /// </summary>
    protected SkillParam currentSp_;
    protected int skillOwnNum_;
	public bool isReinforced_;
	
    /// <summary>
    /// attack_ points at attackNormal_ by default; TrapBreakers switch it to attackTrap_ in setup.
    /// </summary>
    private ATK attack_;
    private ATK attackNormal_;
    private ATK attackTrap_;
	
	/// <summary>
	/// Per-frame hook run by update. Awake binds updateNormal, which refreshes the target manager's
	/// points from the unit's rotation and position.
	/// </summary>
	protected Update updateProcess_;
	protected Update updateNormal_;
	protected delegate void SetAnimation(PoliticCharacter.Pattern[] pattern);
	/// <summary>
	/// updateAnimation_ is the pattern-setting hook every state calls; it defaults to setAnimation.
	/// </summary>
	protected SetAnimation updateAnimation_;
	protected SetAnimation setAnimation_;
	protected System.Action updateWaitAnimation_;
	protected System.Action updateWaitAnimation_attack_;
	protected System.Action updateWaitAnimation_idle_;
	/// <summary>
	/// Animation time saved when a wait animation starts. stateAttackWait restores it on Enter when
	/// it is positive; setup sets -1, meaning none saved.
	/// </summary>
	private float atkWaitPos_;
	
	public delegate Quaternion LookRotate(Vector3 targetPos);
	
	/// <summary>
	/// Turns the unit toward a point and returns the resulting rotation. It defaults to
	/// quickLookAtXZ2d, and setup restores that default.
	/// </summary>
	public LookRotate LookRotate_;
	public LookRotate quickRotate_;
	
	/// <summary>
	/// Landing point and initial distance to it for a wall jump. The Update arc divides the
	/// remaining distance by the initial distance.
	/// </summary>
	private Vector3 landingPoint_;
	private float distanceToLandingPoint_;
	
	public Vector3 meetOffset_;
	/// <summary>
	/// Non-zero lets a standalone or client unit leave stateDie_waitHost. transitForceDie sets it
	/// and setup clears it.
	/// </summary>
	public int hostDieAllowed_;
	
	/// <summary>
	/// 3 while jumping over a wall, 1 otherwise; it is one of the factors in getMoveSpeed.
	/// </summary>
	private float moveJumpSpeedRatio_ = 1.0f;
	private Vector3 tmpPos_ = Vector3.zero;

	/// <summary>
	/// Animation time frozen by stateParalyzing; that state writes it back every frame.
	/// </summary>
	private float stopAnimeFrame_;
	
	public delegate void Targeted(IPoliticTarget opponent);
	/// <summary>
	/// notifyTargeted_ is bound once in Awake; setup copies it into the public notifyTargetedFunc_
	/// slot that attackers call.
	/// </summary>
	protected Targeted notifyTargeted_;
	public Targeted notifyTargetedFunc_ { get; protected set; }
	
	/// <summary>
	/// Grid cell last used for the ambient colour. setup sets both to Int32.MinValue so that the
	/// first lateUpdate always recolours the unit.
	/// </summary>
	private int cachedGridPosX_;
	private int cachedGridPosY_;
	
	/// <summary>
	/// Empty delegate when the unit has no ailment, updateStatusAilment while one runs. update
	/// calls it every frame.
	/// </summary>
	protected System.Action updateStatusAilment_;
	protected DamageParameter.StatusAilmentType curStatusAilmentType_;
	/// <summary>
	/// Ailment state written by attackStatusAilment: per-tick damage for burn and poison, the
	/// pending knockback for blow, the tick interval and next tick frame, the duration and end
	/// frame, and the move speed factor that getMoveSpeed multiplies in.
	/// </summary>
	private int statusAilmentBurnDamage_;
	private float statusAilmentNockbackForce_;
	private float statusAilmentInterval_;
	private int statusAilmentInvokeFrame_;
	private float statusAilmentTime_;
	private int statusAilmentEndFrame_;
	/// <summary>
	/// Ambient colour restored when an ailment ends: black for dragons, white otherwise.
	/// </summary>
	private Color defaultColor_;
	private float statusAilmentMoveSpeed_;
	/// <summary>
	/// Hit parameter sent with ailment tick damage numbers; Awake marks it as burned.
	/// </summary>
	protected DamageParameter.HitParameter statusAilmentHitParam_;
	
	/// <summary>
	/// Empty delegate or updateMist; update calls it every frame.
	/// </summary>
	private System.Action updateMist_;
	/// <summary>
	/// Optional per-unit helper that update and clear call when set; setup leaves it null.
	/// </summary>
	private PoliticLegendMonsterProc legend_;
	
	/// <summary>
	/// Each colour pair is indexed by isDragon: entry 0 for normal units, entry 1 for dragons.
	/// </summary>
	private static Color[] fireAilmentColors_g = new Color[] { new Color(1.0f, 0.65f, 0.65f), new Color(0.25f, 0.0f, 0.0f) };
	private static Color[] waterAilmentColors_g = new Color[] { new Color(0.423f, 0.749f, 1.0f), new Color(0.0f, 0.176f, 0.388f) };
	private static Color[] windAilmentColors_g = new Color[] { new Color(0.65f, 1.0f, 0.65f), new Color(0.0f, 0.25f, 0.0f) };
	private static Color[] poisonAilmentColors_g = new Color[] { new Color32(184, 129, 255, 255), new Color32(40, 54, 255, 255) };
	private static Color[] slowAilmentColors_g = new Color[] { new Color(0.423f, 0.749f, 1.0f), new Color(0.0f, 0.176f, 0.388f) };
	/// <summary>
	/// attackStatusAilment indexes this array by ailment type minus one.
	/// </summary>
	private static string[] ailmentEffectNames_g = new string[] { "eff_bld1_hit_fire", "eff_bld1_hit_ice", "eff_bld1_hit_wind", "eff_bld1_hit_poison", "eff_bld1_hit_shock" };

	public enum Belong
	{
		Own,
		Friend,
		Guild,
		Supporter,
		MonsterMaker,
	}
	public static readonly Belong[] belongs_g = (Belong[]) Enum.GetValues(typeof(Belong));
	
	/// <summary>
	/// Belong of the unit, copied from the damage parameter's event in setup. Death and revive
	/// calls pass it on.
	/// </summary>
	public Belong belongUser_ { get; private set; }
	
	public bool IsUsingActiveSkill { get; protected set; }
	public int favoriteCategoryId_ { get; private set; }
	public PoliticBuildingCategory favoriteCategory_ { get; private set; }
	public bool IsDisableTrap { get; private set; }
	/// <summary>
	/// Movement range fixed by setup; resetMist restores Range to it.
	/// </summary>
	public PoliticRange DefaultRange { get; protected set; }
	/// <summary>
	/// Set once setupDying brings HP to zero. It guards the destroy log so that log is posted only
	/// once; clear resets it.
	/// </summary>
	public bool WillBeDie { get; protected set; }
	public bool IsOpenShield { get; set; }
	public bool IsIgnoreStraightPath { get; set; }
	public bool IsForceAttackWall { get; set; }
	
	public CalcDamage calcDamage_ { get; set; }
	
	public PoliticTargetManager TargetManager {
		get { return targetManager_; }
	}
	
	/// <summary>
	/// False here. A true value changes death handling: idling dies on its own only for dragons,
	/// and the damage overloads decide between stun and death using the weak rate.
	/// </summary>
	public virtual bool isDrawModel {
		get { return false; }
	}
	
	public virtual bool isDragon {
		get { return (special_ & PoliticMonster.Special.Dragon) == PoliticMonster.Special.Dragon; }
	}
	
	/// <summary>
	/// Returns the unit's only target point, whichever monster asks.
	/// </summary>
	public virtual PoliticTargetPoint brainTargetPosition(PoliticMonster src)
	{
		return targetManager_.TargetPoints[0];
	}
	
	public List<SkillParam> getSkill()
	{
		return skillList_;
	}
	
	/// <summary>
	/// Gives the Jumper flag back when isNeedResetJump_ is set, and clears that request so a repeat
	/// call does nothing.
	/// </summary>
	public void resetJumpFlag()
	{
		if (isNeedResetJump_) {
			isNeedResetJump_ = false;
			special_ |= PoliticMonster.Special.Jumper;
		}
	}
	
	/// <summary>
	/// Air units always count. A ground unit counts only while above y 0 and either in the
	/// wall-jump sub state (for the model subtype) or flagged as a jumper (for the common subtype).
	/// </summary>
	public bool isFlyingOrJumping()
	{
		if (range_ == PoliticRange.Air) {
			return true;
		}
		if (Position.y > 0.0f) {
			CommonMonster commonMonster = this as CommonMonster;
			PoliticMonsterModel monsterModel = this as PoliticMonsterModel;
			if ((monsterModel != null && fsmSub_.equals(monsterModel.stateAttacking_JumpingOverWall_)) ||
				(commonMonster != null && (commonMonster.IsExtraJumper || commonMonster.IsJumper))) {
				return true;
			}
		}
		return false;
	}
	
	public void Awake()
	{
		// init runs first so the base class is ready before the states and delegates are bound.
		init();
		
		tag = "Monster";
		
		// Each state method is wrapped once, here, so that equality checks such as fsmSub_.equals
		// compare the same wrapper objects every time.
		this.stateAttacking_ = new FSMBase.State(this.stateAttacking);
		this.stateIdling_ = new FSMBase.State(this.stateIdling);
		this.stateResearch_ = new FSMBase.State(this.stateResearch);
		this.stateDeadlyBombing_ = new FSMBase.State(this.stateDeadlyBombing);
		this.stateEmpty_ = new FSMBase.State(this.stateEmpty);
		this.stateNothing_ = new FSMBase.State(this.stateNothing);
		this.stateDie_ = new FSMBase.State(this.stateDie);
		this.stateBlown_ = new FSMBase.State(this.stateBlown);
		this.stateSearching_ = new FSMBase.State(this.stateSearching);
		this.stateAttacking_FindingPath_ = new FSMBase.State(this.stateAttacking_FindingPath);
		this.stateAttacking_Moving_ = new FSMBase.State(this.stateAttacking_Moving);
		this.stateAttacking_MovingStraight_ = new FSMBase.State(this.stateAttacking_MovingStraight);
		this.stateAttacking_Attacking_ = new FSMBase.State(this.stateAttacking_Attacking);
		this.stateAttacking_JumpingOverWall_ = new FSMBase.State(this.stateAttacking_JumpingOverWall);
		this.stateAttacking_BreakingWall_ = new FSMBase.State(this.stateAttacking_BreakingWall);
		this.stateAttacking_AvoidingObstacle_ = new FSMBase.State(this.stateAttacking_AvoidingObstacle);
		this.stateParalyzing_ = new FSMBase.State(this.stateParalyzing);
		this.stateDie_waitHost_ = new FSMBase.State(this.stateDie_waitHost);
		this.stateDie_hostAllowed_ = new FSMBase.State(this.stateDie_hostAllowed);
		
		// ガイド状態のステートを確保
		this.stateGuide_ = new FSMBase.State(this.stateGuide);
		this.stateGuide_FindingPath_ = new FSMBase.State(this.stateGuide_FindingPath);
		this.stateGuide_Moving_ = new FSMBase.State(this.stateGuide_Moving);
		this.stateGuide_JumpingOverWall_ = new FSMBase.State(this.stateGuide_JumpingOverWall);
		this.stateGuide_BreakingWall_ = new FSMBase.State(this.stateGuide_BreakingWall);
		this.stateGuide_AvoidingObstacle_ = new FSMBase.State(this.stateGuide_AvoidingObstacle);

		
		// Keeps both attack variants so setup can pick one per unit without rebinding.
		attackNormal_ = this.attack;
		attackTrap_ = this.attackTrap;
		attack_ = attackNormal_;
		
		this.stateSkill_Activate_ = new FSMBase.State(this.stateSkill_Activate);
		this.stateSkill_Actuate_ = new FSMBase.State(this.stateSkill_Actuate);
		
		stateSkill_DoActivate_ = stateSkill_Activate_;
		stateSkill_DoActuate_ = stateSkill_Actuate_;
		
		
		// Default slot targets; setup later repoints several of these, including the death state.
		stateDie_Dead_ = stateDie_;
		stateDamage_ = stateIdling_;
		stateAttackingFunc_ = stateAttacking_;
		stateAttacking_AttackingFunc_ = stateAttacking_Attacking_;
		stateMovingFunc_ = stateAttacking_Moving_;
		stateMovingAvoidFunc_ = stateAttacking_AvoidingObstacle_;
		
		this.stateAttackWait_ = new FSMBase.State(this.stateAttackWait);
		
		// ガイド状態のファンクションを初期化
		this.stateGuideFunc_ = this.stateGuide_Moving_;
		this.stateGuideAvoidFunc_ = this.stateGuide_AvoidingObstacle_;
		
		updateNormal_ = updateNormal;
		updateProcess_ = updateNormal_;
		
		setAnimation_ = setAnimation;
		updateAnimation_ = setAnimation_;
		
		countAnimationLoop_ = countAnimationLoop;
		
		animationLoopCount_ = countAnimationLoop_;
		
		updateWaitAnimation_attack_ = updateWaitAnimation_attack;
		updateWaitAnimation_idle_ = updateWaitAnimation_idle;
		updateWaitAnimation_ = updateWaitAnimation_attack_;
		
		updateLerpRotation_ = updateLerpRotation;
		updateLerp_ = updateLerpRotation_;
		
		quickRotate_ = quickLookAtXZ2d;
		LookRotate_ = quickRotate_;
		
		notifyTargeted_ = notifyTargeted;
		
		// シンプルダイナミクス登録
		PoliticSimpleDynamics pd = ServiceLocator<PoliticSimpleDynamics>.Instance;
		// Reserves a body in the shared simple dynamics service; knockback and stateBlown drive it
		// through this handle, and OnDestroy releases it.
		simpleDynamicsHandle_ = pd.issue();
		
		// デコレータ
		decoration_ = new PoliticDecoration();
		
		// One target point with radius 32. The same radius is used as the collision radius, so
		// changing it changes both.
		targetManager_ = new PoliticTargetManager(this, 1);
		
		targetManager_.TargetPoints[0].Radius = 32.0f;
		
		shootLoopCount_ = 0;
		
      	// The list starts with exactly one skill, so setup's loading loops load at most one entry
      	// from the skill array.
      	skillList_ = new List<SkillParam>();
      	currentSp_ = new SkillParam();
      	currentSp_.setup(this);
      	skillList_.Add(currentSp_);
      	
      	// 自身が切り替えられないスキルの管理orスキル抽選オブジェクト格納用
		skillOwnNum_ = skillMax_;

		// One offset slot per Pattern enum name, so model_.AnimationId can index the array
		// directly.
		shootOffset = new Vector3[System.Enum.GetNames(typeof(PoliticCharacter.Pattern)).Length];
		
		skillCounter_ = new SkillTimerList(SkillTimerList.COOP_MAX_SKILL, this);
		
		// Default cost until setup reads the table value.
		movingCost_ = 4.0f;
		
		statusAilmentHitParam_ = new DamageParameter.HitParameter();
		statusAilmentHitParam_.isBurnned_ = true;
	}
	
	private int simpleDynamicsHandle_= -1;
	
	/// <summary>
	/// Releases the dynamics handle only if the service still exists; the handle is set to -1
	/// either way.
	/// </summary>
	private void OnDestroy() {
		if (ServiceLocator<PoliticSimpleDynamics>.Valid) {
			PoliticSimpleDynamics pd = ServiceLocator<PoliticSimpleDynamics>.Instance;
			pd.release(simpleDynamicsHandle_);
		}
		
		simpleDynamicsHandle_ = -1;
	}
	
	protected void updateNormal()
	{
		// Keeps every target point at the unit's current pose so that attackers aim at where it is
		// now.
		targetManager_.update(Rotation, Position);
	}
	
	protected void updateCollision() {
		// Skips quietly when the map service is gone.
		PoliticMap pmap = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null != pmap) {
			pmap.CollisionDetector.modify(collisionHandle_, Position, targetManager_.TargetPoints[0].Radius);
		}
	}
	
	public virtual void checkCheat()
	{
		// An HP above the manager's limit for ordinary units, or above the dragon limit for
		// dragons, is logged with ids and values and forces a game restart through GameRestarter.
		if(!this.isDrawModel && this.HpL > PoliticMonsterManager.cheatMonsterHPBorder_g)
		{
			Debug.LogError("PoliticMonster : too much HP : " + monsterId_ + "(" + mapMonsterId_ + ") : " + HpL + " / " + MaxHpL);
			ServiceLocator<GameRestarter>.Instance.notifyForce(null, string.Empty, "no");
		}
		if(this.isDragon && this.HpL > PoliticMonsterManager.cheatDragonHPBorder_g)
		{
			Debug.LogError("PoliticMonster : too much HP dragon : " + monsterId_ + "(" + mapMonsterId_ + ") : " + HpL + " / " + MaxHpL);
			ServiceLocator<GameRestarter>.Instance.notifyForce(null, string.Empty, "no");
		}
	}

	public void setUpdateFrame(int cnt)
	{
	}
	
    public override void update()
    {
		// Without a map nothing is advanced, including skill timers and ailments.
		PoliticMap pmap = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null == pmap)
		{
			return;
		}

		PerformanceChecker pc = Singleton<PerformanceChecker>.Instance;
        // The order matters: mist and ailment checks run before updateProcess_ and the rotation
        // copy, so a mist or ailment ending this frame is already applied; the collision shape is
        // moved last, after the position has settled.
        base.update();
		this.updateMist_();
		this.updateStatusAilment_();
		updateProcess_();
		updateLerp_();
		this.skillCounter_.gainTimer();
		updateCollision();

		pmap.CollisionDetector.modify(collisionHandle_, Position, targetManager_.TargetPoints[0].Radius);
		
		if (null != legend_) {
			legend_.update ();
		}
    }
	
    private int countAnimationLoop()
    {
    	// Number of times the current animation has looped, as reported by the model.
    	return model_.AnimationLoopCount;
    }
    
    protected virtual bool readyToFire()
    {
    	// Only one shot per animation loop.
    	if (isAlreadyFire_) return false;
    	
    	
    	// A non-negative hit timing fires only on the exact frame equal to hitTimingCounter_,
    	// which the attack states set to now plus the timing; for example, counter 1203 fires on
    	// frame 1203 alone. A negative timing fires whenever the model's loop count differs from
    	// shootLoopCount_, that is, after the animation has looped since the count was taken.
    	if (hitTiming_ >= 0) {
    		if (ope_.FrameCount == hitTimingCounter_)
    		{
    			return true;
    		}
    		return false;
    	}
    	else {
    		return model_.AnimationLoopCount != shootLoopCount_;
    	}
    }

    /// <summary>
    /// hitTiming_ is the table hit delay in frames. hitTimingInit_ is the same value raised by one
    /// when it is at most 0, so the first hit of a new attack never falls on the entry frame
    /// itself.
    /// </summary>
    public int hitTimingInit_ { get; private set; }
    public int hitTiming_ { get; private set; }
    public int hitTimingCounter_ { get; set; }
    
    private void updateWaitAnimation_attack()
    {
    	// Saves the animation time before switching, so stateAttackWait can resume at that point.
    	atkWaitPos_ = model_.AnimationTime;
    	updateAnimation_(attackWaitPtns_);
    	// The attack wait pose plays once; the idle variant loops.
    	model_.IsAnimationLoop = false;
	}
	
    private void updateWaitAnimation_idle()
    {
		atkWaitPos_ = model_.AnimationTime;
    	updateAnimation_(PoliticCharacter.idlePtns_g);
    	model_.IsAnimationLoop = true;
	}
    
    private void updateAttackAnimation()
    {
    	// Turns toward the watched target point only when both the watcher and its target exist;
    	// otherwise the old facing stays.
    	if (null != brain_.targetPointWatcher_ && null != brain_.targetPointWatcher_.Target)
    	{
			nextRotate_ = LookRotate_(brain_.targetPointWatcher_.Target.getTargetPoints()[brain_.targetPointWatcher_.TargetPointId].WorldPosition);
    	}
    	
    	updateAnimation_(PoliticCharacter.attackPtns_g);
    	// Restarting at time 0 and clearing isAlreadyFire_ arms readyToFire for the new shot.
    	model_.AnimationTime = 0.0f;
    	model_.IsAnimationLoop = false;
    	isAlreadyFire_ = false;
    }
    
    private void updateAttackWallAnimation()
    {
    	// Faces the first wall in PassWalls, so callers must ensure that list is not empty.
    	nextRotate_ = LookRotate_(brain_.PassWalls[0].getTargetPoints()[0].WorldPosition);
    	
    	updateAnimation_(PoliticCharacter.attackPtns_g);
    	model_.AnimationTime = 0.0f;
    	model_.IsAnimationLoop = false;
    	isAlreadyFire_ = false;
    }
	
	/// <summary>
	/// lateUpdateメソッド．グリッドをまたいだ際の色変え処理はここ
	/// </summary>
	public virtual void lateUpdate(PoliticMap map)
	{
		// The gauge follows the unit every frame even while hidden. While shown it is refreshed;
		// it is removed at 0 HP or when its display timer runs out.
		if (null != hpgauge_)
		{
			Vector3 pos = this.Position;
			pos.y += hpGaugeOffsetY_g;
			hpgauge_.Position = pos;
			
			if (isHPGaugeRender_)
			{
				hpgauge_.SetMaxHpL(maxHpL_);
				hpgauge_.SetNowHpL(hpL_);
				hpgauge_.SetOffensiveFlag(side_ == Side.Type.Offense);
				if (0 >= hpL_)
				{
					isHPGaugeRender_ = false;
					removeHPGauge();
				}
				else if (hpgauge_.isTimeOver_)
				{
					removeHPGauge();
				}				
			}
		}		

		// A missing field or passing grid skips only the recolouring, not the gauge update above
		// it.
		PoliticField field = map.Field;
		if ( null == field )
		{
			return;
		}
		PoliticPassingGrid passingGrid = field.PassingGrid;
		if ( null == passingGrid)
		{
			return;
		}
		// Dragons and units with an active ailment keep their colour; the ailment code owns the
		// colour while it runs.
		if (!isDragon && curStatusAilmentType_ == DamageParameter.StatusAilmentType.None) 
		{
			Vector3 pos = Position;
			float cSize = passingGrid.CellSize;
			// The cell index comes from x and negated z divided by the cell size and truncated;
			// for example, position (130, 0, -70) with cell size 32 gives cell (4, 2). The field's
			// ambient colour for that cell is applied only when the cell changes.
			int xIdx = (int) (pos.x / cSize);
			int yIdx = (int)((-pos.z) / cSize);
	
			
			//一度オブジェクトを置いたら元の位置に戻すことは基本的に無いでしょう。
			//そのため、極端に数を減らすことは無いと思うので一旦全て更新してみます。
			if (this.cachedGridPosX_ != xIdx || this.cachedGridPosY_ != yIdx)
			{
				this.cachedGridPosX_ = xIdx;
				this.cachedGridPosY_ = yIdx;
				Color ambientColor = map.Field.getMonsterAmbientColor(xIdx, yIdx, 1, 1);
				updateModelColor(ambientColor);
			}
		}
	}
	
	
    /// <summary>
    /// Instance.
    /// </summary>
    /// <returns>The instance.</returns>
    public static PoliticMonster createInstance(PoliticMonsterManager monsterMgr)
    {
		// インスタンス生成
        PoliticMonster instance = new GameObject(typeof(PoliticMonster).Name + (++instanceCounter_g)).AddComponent<PoliticMonster>();
        // Each call creates a new GameObject named from the type plus a running count, such as
        // PoliticMonster1 and then PoliticMonster2, and attaches this component. That runs Awake
        // before the manager is stored here.
        instance.monsterMgr_ = monsterMgr;
        return instance;
    }

    private void loadModel(string name)
    {
		// Callback for the character loader; it binds the loaded image to the model only while a
		// map exists.
		PoliticMap pmap = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null != pmap) {
			model_.setup(pmap.ModelBinder, name);
		}
    }
    
    // ドラドンIDかどうかチェックする
    public static bool isDragonId(string monsterId)
    {
    	// True only when the id begins with the "drg" prefix.
    	return monsterId.IndexOf("drg") == 0; 
    }

	public void setAtkDefRate(ref Dictionary<UInt64, Int32> rateDic, string hashKey, out UInt64 targetFlag)
    {
    	// Builds a rate map keyed by one bit per attack-target row and returns the OR of the bits
    	// that have a non-zero rate.
    	Monster_atk_def_ratioTableAccessor tableAccessor = Singleton<Monster_atk_def_ratioTableAccessor>.Instance;
    	Attacktarget_idTableAccessor attackTable = Singleton<Attacktarget_idTableAccessor>.Instance;
    	Monster_atk_def_ratioTableAccessor.RowHash hash = tableAccessor.getRateHash(hashKey);
    	
    	UInt64 flags = 0;
    	for (int i = 0; i < attackTable.Count; i++) {
    		// The row id is read by position i and passed through Int32 before being reused as a
    		// key; the row's favorite id selects the column in the rate row.
    		string tableKey = ((Int32) attackTable.getId(i.ToString())).ToString();
    		string commonKey = attackTable.getFavorite_id(tableKey);
    		// The row number becomes a single bit; for example, row 3 gives bit value 8.
    		UInt64 rowBit = (UInt64)1 << (Int32)attackTable.getRow_id(tableKey);
    		Int32 rate = tableAccessor.getRateValue(ref hash, commonKey);
    		// Zero rates are skipped, so such rows get neither a map entry nor a flag bit.
    		// Repeated rows overwrite the earlier rate.
    		if (0 != rate)
    		{
    			if (!rateDic.ContainsKey(rowBit))
    			{
    				rateDic.Add(rowBit, rate);
    			}
    			else
    			{
    				rateDic[rowBit] = rate;
    			}    			
    			flags |= rowBit;
    		}
    	}
    	
    	targetFlag = flags;
    }
    
    /// <summary>
    /// Resets every per-battle value so a pooled unit can be set up again; the caller passes a null
    /// damage parameter to build from tables, or an existing one to copy.
    /// </summary>
    public virtual void setup(
    	string monsterId, int mapMonsterId,
    	int viewerId,
    	ref Vector3 position,
					DamageParameter damageParameter,
					Side.Type side,
					int slotId,
					int level,
        			Belong belong,
        			summonMonsterStatus.Skill[] skill
        )
    {
    	// Set when the unit starts with no HP; at the end of setup such a unit goes straight to
    	// its death state.
    	bool isNeedFlee = false;
    	Map = PoliticMap.Instance;

		// 壁のジャンプの倍率
		this.moveJumpSpeedRatio_ = 1.0f;
		// Forces the first lateUpdate to recolour, because no real cell has this index.
		cachedGridPosX_ = Int32.MinValue;
		cachedGridPosY_ = Int32.MinValue;
		
		PoliticMap pmap = Map;
		gameObject.SetActive(true);
		monsterId_ = monsterId;
		mapMonsterId_ = mapMonsterId;
		summonUserId_ = viewerId;
		// Drops any cached network viewer id from earlier use of this component.
		cachedViewerId_ = singleViewerId_g;
		
		slotId_ = slotId;
		Level = level;
		side_ = side;
		Rotation = Quaternion.identity;
		
		// Only offense units aim their first target.
		isFirstAim_ = false;
		if (side_ == Side.Type.Offense)
		{
			isFirstAim_ = true;
		}
		isWallBroken_ = false;
		retracePathSign_ = false;
		isEndBattle = false;

		MonsterTableAccessor mta = Singleton<MonsterTableAccessor>.Instance;
		
		BoostSpeed = 0.0f;
		// Speed-related values are reset before the table values are applied, so leftovers from
		// earlier use do not carry over.
		defaultSpeedParameter_ = mta.getMove_speed(monsterId);
		moveAccel_ = 1.0f;
		
		attackAbility_ = new PoliticAttackAbility();
		// Table ranges count cells; multiplying by the passing cell size turns them into world
		// distances.
		attackAbility_.ShotNear = mta.getAttackNear(monsterId) * PoliticField.passingCellSizeBin_g;
		attackAbility_.ShotFar = mta.getAttackFar(monsterId) * PoliticField.passingCellSizeBin_g;
		attackAbility_.AttackRange = (PoliticRange) mta.getRange(monsterId);
		attackAbility_.isPriorMove_ = false;

		// The table value "none" means no bullet effect: the unit hits instantly, and its attack
		// radius rate becomes 1.
		bulletId_ = mta.getShotId(monsterId);
		attackAbility_.RadiusRate = 0.0f;
		if (!string.IsNullOrEmpty(bulletId_) && bulletId_ == "none") {
			bulletId_ = null;
			attackAbility_.RadiusRate = 1.0f;
		}
		
		string mapImage = mta.getMapImage(monsterId);
		dragonId_ = mta.getDragonId(monsterId);
		// Ordinary units load their sprite asynchronously through loadModel. Dragon-table units
		// skip the sprite and set up only a shadow when the table gives a shadow size.
		if (dragonId_ == string.Empty)
		{
			Singleton<PoliticCharacterLoader>.Instance.load(mapImage, loadModel);
			model_.AnimationId = 0;
			model_.Layer = 1;
			IsRenderShadow = true;
		}
		else {
			// シャドウを生成する場合は、モデルは読み込まない
			if (mta.getShadowSize(monsterId) > 0)
			{
				model_.setup(pmap.ModelBinder, String.Empty);
				model_.Layer = 1;
				
				int shadowTypeId = PoliticModelState.getShadowTypeId( mta.getShadowType(monsterId) );
				int shadowSize = mta.getShadowSize(monsterId);
				PoliticModelState.ShadowType shadowType = PoliticModelState.getShadowTypeByWidth(shadowTypeId, shadowSize);
				model_.ShadowId = shadowType.id_;
				model_.ShadowScale = shadowType.getScaleTo(shadowSize);
			}
		}

		// DefaultScale and DefaultAirHeight are kept because the wall-jump and blown states put
		// the unit back at this height afterwards.
		DefaultScale = (float) mta.getMapScale(monsterId);
		model_.Scale = Vector3.one * DefaultScale;
		DefaultAirHeight = (float) mta.getAirHeight(monsterId_);

		// Flying units start lifted by their air height above the given position.
		tmpPos_.Set(position.x, position.y + DefaultAirHeight, position.z);
		Position = tmpPos_;
		range_ = mta.getMoveAir(monsterId) ? PoliticRange.Air: PoliticRange.Ground;
		DefaultRange = range_;
		
		// ダメージパラメータ適用
		rarity = mta.getRare(monsterId);
		float attackIntervalFrame = 0.0f;
		// With no parameter the stats come from the tables: rarity 5 uses the legend table at the
		// unit's level, other rarities the monster table.
		if (damageParameter == null)
		{
			if (rarity == 5 /* legend */)
			{
				this.damageParameter_ = DamageParameter.createFromLegendTable(monsterId, this.Level);
			}
			else
			{
				this.damageParameter_ = DamageParameter.createFromMonster(monsterId);	 
			}
			
			hpL_ = DamageParameter.getHp(mta, monsterId);
			// The table attack wait is in seconds. Dividing by the fixed step gives frames; for
			// example, 1.5 s at 0.02 s per step gives 75, truncated later by the int cast.
			attackIntervalFrame = mta.getAttack_wait(monsterId) / Time.fixedDeltaTime;
			damageParameter_.event_.belong_ = belong;
			
			int resistAilmentType = mta.getStatus_guard(this.monsterId_);
			this.damageParameter_.defense_.resistStatusAilmentType_ = resistAilmentType;
		}
		else {
			PoliticMonster.Belong defBelong = damageParameter.event_.belong_;
			// exchangeとloadで参照崩壊起こしている為、重いですが、ディープコピーします
			damageParameter_ = damageParameter.clone();
			damageParameter_.event_.belong_ = defBelong;
			// The cloned parameter gets its own Xorshift with the same seed, so its rolls no
			// longer advance the source's generator. The seed is overwritten again once the brain
			// exists.
			damageParameter_.base_.dmgRand_ = new Xorshift(damageParameter_.base_.dmgRand_.Seed);
			hpL_ = damageParameter_.base_.hitPointL_;
			attackIntervalFrame = damageParameter_.base_.attackWait_ / Time.fixedDeltaTime;
			int resistAilmentType = mta.getStatus_guard(this.monsterId_);
			this.damageParameter_.defense_.resistStatusAilmentType_ = resistAilmentType;

		}
		// Shared by both branches: the interval in frames, truncated.
		attackInterval_ = (int) attackIntervalFrame;
		// Ailment chance on defense starts at 0 regardless of the source.
		this.damageParameter_.defense_.statusAilmentRatio_ = 0f;

		maxHpL_ = hpL_;
		damageParameter_.event_.attackerSide_ = side_;
		// An HP of 0 or less schedules the death at the end of setup instead of stopping here, so
		// every other field is still initialized.
		if (hpL_ <= 0)
		{
			isNeedFlee = true;
		}
		
		// The death particle is always present. Attack and hit sounds and particles are added only
		// for non-empty table ids.
		decoration_.clear();
		decoration_.addParticle(PoliticDecoration.Purpose.Die, "eff_particle_0015.bin");
		
		// ステートと各種パラメータの初期化
		stateAppearance_ = stateIdling_;
		// Slot resets undo any changes a subclass or an earlier use made.
		stateIdlingFunc_ = stateIdling_;
		stateEmpty_ = new FSMBase.State(this.stateEmpty);
		stateAttackingFunc_ = stateAttacking_;
		stateMovingFunc_ = stateAttacking_Moving_;
		stateMovingAvoidFunc_ = stateAttacking_AvoidingObstacle_;
		notifyTargetedFunc_ = notifyTargeted_;
		stateSkill_DoActivate_ = stateSkill_Activate_;
		stateSkill_DoActuate_ = stateSkill_Actuate_;
		LookRotate_ = quickRotate_;
		oldRotate_ = Rotation;
		nextRotate_ = Rotation;
		targetPosition_ = Position;
		isNeedLerpRotation_ = false;
		isAlreadyStun_ = false;
		// Hit delay in frames, truncated; see hitTimingInit_ for the zero case.
		float hitTimingFrame = mta.getHit_timing(monsterId) / Time.fixedDeltaTime;
		hitTiming_ = (int) hitTimingFrame;
		isAlreadyFire_ = false;
		IsUsingActiveSkill = false;
		belongUser_ = damageParameter_.event_.belong_;
		attack_ = attackNormal_;
		IsDisableTrap = false;
		isInvincible_ = false;
		isNeedResetJump_ = false;
		calcDamage_ = DamageParameter.calcHitParameter;
		criticalAct_ = null;
		damageAct_ = null;
		activeAct_ = null;
		hostDieAllowed_ = 0;
		// From here on every death path waits in stateDie_waitHost until it is allowed.
		stateDie_Dead_ = stateDie_waitHost_;
		attackIntervalCounter_ = 0;
		hitTimingCounter_ = 0;
		pathFindingInterval_ = 0;
		replanningInterval_ = 0;
		atkWaitPos_ = -1.0f;
		guideAccelSpeed_ = PoliticMonsterManager.GUIDE_ACCEL;
		hitTimingInit_ = hitTiming_;
		if (hitTiming_ <= 0)
		{
			hitTimingInit_ += 1;
		}
		
		// 武装別効果音/エフェクト情報
		string voiceId = mta.getAttackVoiceId(monsterId);
		if (voiceId != string.Empty) {
			decoration_.addSound(PoliticDecoration.Purpose.AttackVoice, voiceId);
		}
		string AtkSe = mta.getAttackSeId(monsterId);
		if (AtkSe != string.Empty) {
			decoration_.addSound(PoliticDecoration.Purpose.AttackAction, AtkSe);
		}
		string HitSe = mta.getHitSeId(monsterId);
		if (HitSe != string.Empty) {
			decoration_.addSound(PoliticDecoration.Purpose.Hit, HitSe);
		}
		
		string AtkEff = mta.getAttackEffectId(monsterId);
		if (AtkEff != string.Empty) {
			decoration_.addParticle(PoliticDecoration.Purpose.AttackAction, AtkEff);
		}
		string HitEff = mta.getHitEffectId(monsterId);
		if (HitEff != string.Empty) {
			decoration_.addParticle(PoliticDecoration.Purpose.Hit, HitEff);
		}
			string HitCritiEff = mta.getHitCriticalEffectId(monsterId);
			if (HitCritiEff != string.Empty) {
				decoration_.addParticle(PoliticDecoration.Purpose.HitCritical, HitCritiEff);
			}
		
		// 特殊AIフラグ
		special_ = (PoliticMonster.Special)mta.getSpecialAI(monsterId);
		
		// 防衛側はジャンパー
		if (side_ == Side.Type.Defense) {
			// Defense units can always jump walls.
			special_ |= PoliticMonster.Special.Jumper;
		}
		
		// 回復魔法を持っているかどうかで回復用AIをもたせる
		if (damageParameter_.attack_.attack_ < 0)
		{
			// A negative attack value marks a healer, which also gets the Jumper flag.
			special_ |= PoliticMonster.Special.Healer;
    		special_ |= PoliticMonster.Special.Jumper;
		}
		
		// The Dragon flag needs both a dragon table id and an id starting with the dragon prefix.
		// Only then is the model hook called and the skill loader switched to loadSkillLiner.
		if (dragonId_ != string.Empty)
		{
			if (isDragonId(monsterId)) {
				special_ |= PoliticMonster.Special.Dragon;
				setupModel( skill );
				this.currentSp_.loadSkill_ = this.currentSp_.loadSkillLiner;
			}
		}
		
		// Straight moving applies only to offense units, and a WallBreaker resets it below.
		this.isStraightPath = mta.getIsStraight(monsterId);
		if (this.isStraightPath)
		{
			if (side_ == Side.Type.Offense)
			{
				this.stateMovingFunc_ = this.stateAttacking_MovingStraight_;
			}
		}

		// 攻撃モーションのアニメーションを設定
		if (mta.getAttackWaitAnime(monsterId) == 0)
		{
			// Table value 0 selects the attack wait pose; any other value selects the idle pose,
			// and the static pattern set follows.
			updateWaitAnimation_ = updateWaitAnimation_attack_;
			atkWaitPtns_ = attackWaitPtns_;
		}
		else {
			updateWaitAnimation_ = updateWaitAnimation_idle_;
			atkWaitPtns_ = PoliticCharacter.idlePtns_g;
		}
		
		reviveId_ = mta.getReviveId(monsterId);
		
		// 射撃優先かどうかのフラグをセット
		this.attackAbility_.isPriorMove_ = mta.getIsPriorMove(monsterId);

		// Brain choice follows a fixed priority: WallBreaker first, then healer, then side
		// attacker, then the default brain. WallBreakers also always use the normal moving state
		// and radius rate 1.
		if ((special_ & PoliticMonster.Special.WallBreaker) != 0)
		{
			this.stateMovingFunc_ = this.stateAttacking_Moving_;
			brain_ = PoliticBrains.WallBreakerBrain.createInstance(this);
			attackAbility_.RadiusRate = 1.0f;
		}
		else if(this.isHealable())
		{
			brain_ = PoliticBrains.HealerBrain.createInstance(this);			
		}
		else if (mta.getIsSideAttack(monsterId))
		{
			brain_ = PoliticBrains.SideAttackBrain.createInstance(this);
		}
		else
		{
			brain_ = PoliticBrains.MonsterBrain.createInstance(this);			
		}
		
		// Damage rolls reuse the brain's seed, so both sequences start from the same seed.
		damageParameter_.base_.dmgRand_.Seed = brain_.Random.Seed;
		
		if ((special_ & PoliticMonster.Special.Jumper) == PoliticMonster.Special.Jumper)
		{
			isStraightPath = true; 
		}
		
		// TrapBreakers attack with attackTrap and ignore traps.
		if ((special_ & PoliticMonster.Special.TrapBreaker) != 0)
		{
			this.attack_ = this.attackTrap_;
			this.IsDisableTrap = true;
		}
		
		favoriteCategory_ = (PoliticBuildingCategory)mta.getFavorite_Id(monsterId);
		// The brain turns the table's favourite category into the target id it prefers.
		favoriteCategoryId_ = brain_.getFavoriteTargetId(favoriteCategory_);
		
    	// The attack category comes from the table's defense category through the manager. The
    	// same value becomes the defense category below, and both are added once to their index
    	// lists.
    	UInt64 atkTargetId = monsterMgr_.getAttackTargetId((PoliticBuildingDefenseCategory) mta.getDefenseCategoryId(monsterId));
    	damageParameter_.base_.attackCategory_ = atkTargetId;
    	damageParameter_.attack_.attackAttackRate_ = 1.0f;

    	// Fills the attack and defense critical-rate maps and stores which target rows have a
    	// non-zero rate.
    	UInt64 targetFlag = 0;
    	setAtkDefRate(ref damageParameter_.base_.attackCriticalRateList_, mta.getAtk_ratioStr(this.monsterId_), out targetFlag);
    	damageParameter_.base_.attackTarget_ = targetFlag;
    	setAtkDefRate(ref damageParameter_.base_.defenseCriticalRateList_, mta.getDef_ratioStr(this.monsterId_), out targetFlag);
    	damageParameter_.base_.defenseTarget_ = targetFlag;
		damageParameter_.base_.specialKnockbackTarget_ = 0;
		
    	damageParameter_.base_.defenseCategory_ = damageParameter_.base_.attackCategory_;
		damageParameter_.defense_.attackDefenseRate_ = 1.0f;
		
    	// The Contains checks keep a reused parameter from collecting duplicate categories.
    	if( !damageParameter_.base_.defenseTargetIndexList_.Contains( damageParameter_.base_.defenseCategory_ ) ){
    		damageParameter_.base_.defenseTargetIndexList_.Add( damageParameter_.base_.defenseCategory_ );
    	}
    	if( !damageParameter_.base_.attackTargetIndexList_.Contains( damageParameter_.base_.attackCategory_ ) ){
    		damageParameter_.base_.attackTargetIndexList_.Add( damageParameter_.base_.attackCategory_ );
    	}
    	
    	UInt64 skillTargetId = monsterMgr_.getAttackTargetId(( PoliticBuildingDefenseCategory )mta.getSkillCategoryId( monsterId ) );
    	damageParameter_.base_.skillCategory_ = skillTargetId;
    	

    	// Snapshot taken before the side-wide skill buffs are attached. The event object is
    	// shared, not cloned, so event changes show in both copies.
    	originalDp_ = damageParameter_.clone();
		originalDp_.event_ = damageParameter_.event_;
		
		afterPassiveDp_ = originalDp_;

    	// Buff and debuff arrays are indexed by side, so all units of a side share the same
    	// objects.
    	damageParameter_.base_.skillBuf_ = monsterMgr_.skillBuffArray_[((int)side)];
    	damageParameter_.base_.skillDebuf_ = monsterMgr_.skillDebuffArray_[((int)side)];
 
		// ユニークな初期化
		unionInit();
		
		// ターゲットポイントの設定
		targetManager_.removeWatchersAll();
		// The target point mirrors this unit's HP and range so attackers see the correct state.
		targetManager_.setCoreHp(hpL_, maxHpL_);
		targetManager_.TargetPoints[0].Range = range_;
		targetManager_.TargetPoints[0].WorldPosition = Position;
		targetManager_.activateAll(true);
		
		tl_.clear();
		
		updateAnimation_(PoliticCharacter.idlePtns_g);
		
		// The table gives muzzle nodes only for the left-facing poses; the right-facing ones are
		// mirrored by negating x.
		ParameterTable.Array shotNodeLeftUp = mta.getShot_node_LeftUp(monsterId);
		ParameterTable.Array shotNodeLeft = mta.getShot_node_Left(monsterId);
		ParameterTable.Array shotNodeLeftDown = mta.getShot_node_LeftDown(monsterId);
		shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftUp] = new Vector3((float)(double)shotNodeLeftUp[0],
	                       (float)(double)shotNodeLeftUp[1],
	                       (float)(double)shotNodeLeftUp[2]
	                      );
		shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_Left] = new Vector3((float)(double)shotNodeLeft[0],
	                       (float)(double)shotNodeLeft[1],
	                       (float)(double)shotNodeLeft[2]
	                      );
		shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftDown] = new Vector3((float)(double)shotNodeLeftDown[0],
	                       (float)(double)shotNodeLeftDown[1],
	                       (float)(double)shotNodeLeftDown[2]
	                      );
		shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_RightUp] = new Vector3(-shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftUp].x,
	                       shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftUp].y,
	                       shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftUp].z
						);
		shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_Right] = new Vector3(-shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_Left].x,
	                       shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_Left].y,
	                       shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_Left].z
						);
		shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_RightDown] = new Vector3(-shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftDown].x,
	                       shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftDown].y,
	                       shootOffset[(int)PoliticCharacter.Pattern.KamaeWhite_LeftDown].z
						);
		
		// Rotates every ready-pose offset, from KamaeWhite_LeftDown through KamaeWhite_RightDown
		// in enum order, into camera space so the muzzle matches the sprite on screen.
		Vector3 camDir = pmap.MapCamera.getDirection();
		Vector3 posBuffer = Vector3.zero;
		Matrix4x4 matrixBuffer = Matrix4x4.identity;
		for (int i = (int)PoliticCharacter.Pattern.KamaeWhite_LeftDown; i <= (int)PoliticCharacter.Pattern.KamaeWhite_RightDown; i++)
		{
			matrixBuffer = Matrix4x4.identity;
			posBuffer.Set(shootOffset[i].x, shootOffset[i].y, shootOffset[i].z);
			matrixBuffer.SetTRS(Vector3.zero, Quaternion.LookRotation(camDir), Vector3.one);
			shootOffset[i] = matrixBuffer.MultiplyPoint3x4(posBuffer);
		}

		// A new collision handle is issued on each setup; clear releases it.
		collisionHandle_ = pmap.CollisionDetector.issue(this);

		setColliderActive(true);
		
		// The appearance state is idling, whose Enter asks the brain for a purpose.
		fsm_.transition(stateAppearance_);
		
		// Skills are loaded only when an array is given, and only up to the shorter of that array
		// and the one-slot skill list. Dragons also load the summoner's boost rate.
		if (null != skill) {
			this.skillCounter_.resetTimer();
			
			if (this.isDragon) {
				for (Int32 idx = 0; idx < skill.Length && idx < this.skillList_.Count; ++idx) {
					String skillId = Singleton<StringSaver>.Instance.find(skill[idx].skillId__);
					this.skillList_[idx].loadSkill_(skillId, skill[idx].level_);
					this.skillList_[idx].loadSkillBoostRate(this.summonUserId_);
				}
			}
			else {
				for (Int32 idx = 0; idx < skill.Length && idx < this.skillList_.Count; ++idx) {
					String skillId = Singleton<StringSaver>.Instance.find(skill[idx].skillId__);
					this.skillList_[idx].loadSkill_(skillId, skill[idx].level_);
				}
			}
			
			// The skills take effect at once: a transition of the sub machine would be replaced by
			// the one the appearance state's enter asks for before the sub machine runs again.
			this.stateSkill_DoActivate_(FSMBase.Signal.Enter);
		}
		
		isReinforced_ = false;
		
		// ドローン中はガイドターゲットを設定する
		if (monsterMgr_.isDroneNow(summonUserId_) && side == Side.Type.Offense)
		{
			// While the summoner flies a drone, offense units pick a purpose and attach to the
			// drone's guide, a monster when the target id is at least 0 and the drone target
			// otherwise. A guide that is already gone is dropped at once.
			brain_.decideNextPurpose();
			
			if (monsterMgr_.targetDroneId_(summonUserId_) >= 0)
			{
				brain_.setGuideObj(monsterMgr_.targetDroneMonster_(summonUserId_), monsterMgr_.targetDroneId_(summonUserId_));				
			}
			else {
				brain_.setGuideObj((IPoliticTarget) monsterMgr_.targetDrone_(summonUserId_));				
			}
			brain_.setIsGuidePoint(monsterMgr_.drone(summonUserId_).isGuidePoint_);
			
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();				
			}
		}
		
		DefinesTableAccessor da = Singleton<DefinesTableAccessor>.Instance;
		wallCostRate_ = da.getValue("battleWallCrossCost");
		movingCost_ = mta.getMoving_cost(monsterId_);
		
		// Operator の初期化
		if (null == pmap.Battle || null == pmap.Battle.MonsterOperator)
		{
			// Without a battle operator the manager's dummy operator supplies frame counts, so
			// ope_ is never left null.
			this.ope_ = this.monsterMgr_.getDummyOperator();
			this.setFrame = 0;
		}
		else {
			this.ope_ = PoliticMap.Instance.Battle.MonsterOperator;
			this.setFrame = PoliticMap.Instance.Battle.MonsterOperator.FrameCount;
		}
		
		// Sets the restore colour before resetStatusAilment applies it; resetStatusAilment and
		// resetMist also bind the delegates that update calls.
		defaultColor_ = isDragon ? Color.black : Color.white;
		resetStatusAilment();
		resetMist();
		
		// Runs after everything else is set, so the death state works on a fully set-up unit.
		if (isNeedFlee)
		{
			fsm_.transition(stateDie_Dead_);
		}
		
		//クエストスコアのHP割合の情報を取得
		if (Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Raid && this.side_ == Side.Type.Offense &&
			!this.isDragon) {
			// In raid quests, offense non-dragon units of a guild member get guild boosts at the
			// guild's level; for example, a table value of 500 gives an attack rate of 10500 and a
			// defense rate of 9500.
			PoliticBattleUser user = pmap.Battle.battleUserBag_.offense_;
			if ( user.udh_.Status.JoinGuild )
			{
				Int32 lv		= user.udh_.Status.GuildLevel;
				Guild_levelupTableAccessor levelup = Singleton<Guild_levelupTableAccessor>.Instance;
				this.DamageParameter.attack_.guildBoostAtkRate_ = 10000 + levelup.getMonsAtkRaid(lv.ToString());
				this.DamageParameter.defense_.guildBoostDefRate_ = 10000 - levelup.getMonsDefRaid(lv.ToString());
			}
		}
		
		//透明モードを初期化(生成時はFalse)
		IsOpenShield = false;
		
		this.legend_ = null;
		
		// Speed is computed once the parameter is final.
		this.moveSpeed_ = this.getMoveSpeed();
		
		// The post-passive snapshot taken after skills are applied; resetSkillDamageParameter and
		// cancelGuideAccel restore from it.
		this.afterPassiveDp_ = this.DamageParameter.clone();
		this.afterPassiveDp_.event_ = this.DamageParameter.event_;
		
		this.resetFindPathOptionParameter();
		
		this.IsBoostBuff = false;
		this.BoostBuffEffect = null;
		// Units found in the extra-buff table get amplification rates for attack, attack speed,
		// move speed, defense and critical chance.
		Monster_extra_buffTableAccessor accessor = Singleton<Monster_extra_buffTableAccessor>.Instance;
		if (accessor != null) {
			// ブーストバフがあった場合 ブーストレアスはIDの後ろに数値が含まれている
			String key = this.monsterId_;
			if (this.rarity == 5 /* legend */)
			{
				// Legend units key the table by id plus the level in three digits; for example,
				// level 7 gives the id followed by _007.
				key = monsterId_ + "_" + Level.ToString("D3");
			}
			if (accessor.ContainsKey(key)) {
				String startEffect = accessor.getStart_eff(key);
				// 攻撃上昇率
				this.damageParameter_.setBuffAmplificationRate(BuffCategory.ATK, (Int32)accessor.getAttack(key));
				// 攻撃速さ上昇率
				this.damageParameter_.setBuffAmplificationRate(BuffCategory.ATK_SP, (Int32)accessor.getAttack_wait(key));
				// 移動速さ上昇率
				this.damageParameter_.setBuffAmplificationRate(BuffCategory.MOVE_SP, (Int32)accessor.getMove_speed(key));
				// 防御力上昇率
				this.damageParameter_.setBuffAmplificationRate(BuffCategory.DEF, (Int32)accessor.getDefence(key));
				// 会心率(発動率)上昇率
				this.damageParameter_.setBuffAmplificationRate(BuffCategory.CRITICAL, (Int32)accessor.getCritical_ratio(key));
				
				// スタートエフェクト
				// レジェンドは選抜ステージでエフェクトが発動しないのでここでは発動させない
				if (this.rarity != 5 /* legend */ && !String.IsNullOrEmpty(startEffect) && this.damageParameter_.isBuff()) {
					// Non-legend units play the start effect only when a buff is actually in
					// force.
					BattleShare.Map.ParticlePlayer.play(startEffect, Position, Vector3.one, Color.white);
				}
				IsBoostBuff = true;
				BoostBuffEffect = startEffect;
			}
		}
	}
	
	/// <summary>
	/// Empty hooks for subclasses: setupModel runs for dragons in setup, unionInit after the damage
	/// setup.
	/// </summary>
	protected virtual void setupModel(summonMonsterStatus.Skill[] skill)
	{}
    
    protected virtual void unionInit()
    {}

    public delegate void ActiveAct(int remainCount);
    public ActiveAct activeAct_;
    
    /// <summary>
    /// Forwards the remaining count to whatever handler has been assigned; setup clears the
    /// handler, so nothing happens until one is set.
    /// </summary>
    public virtual void activeAct(int remainCount)
    {
    	if (activeAct_ != null)
    	{
    		activeAct_(remainCount);
    	}
    }
    
    /// <summary>
    /// Switches this unit's body in the map's collision detector. The damage overloads ignore hits
    /// while it is off.
    /// </summary>
    public void setColliderActive(bool isActive)
    {
    	PoliticMap pmap = ServiceLocator<PoliticMap>.Instance;
    	pmap.CollisionDetector.setActive(collisionHandle_, isActive);
    }
    
    protected bool isColliderActive()
    {
    	PoliticMap pmap = ServiceLocator<PoliticMap>.Instance;
    	return pmap.CollisionDetector.isActive(collisionHandle_);
    }
    
	public override float calcMovingCost() 
	{
		return movingCost_;
	}

	public virtual void switchPoliticRange(PoliticRange range, int targetIndex)
	{
		targetIndex = 0;
		range_ = range;
		targetManager_.TargetPoints[targetIndex].Range = range;
	}
	
	/// <summary>
	/// 半ドル( モンスターの影 )を出すかを決める
	/// </summary>
	/// <value>
	/// <c>true</c> if is render shadow; otherwise, <c>false</c>.
	/// </value>
	public Boolean IsRenderShadow {
		// Setting true looks up the shadow type and size in the table and scales the shadow to
		// that size; false clears the shadow id and scale.
		set {
			if (value) {
				MonsterTableAccessor mta = Singleton<MonsterTableAccessor>.Instance;
				int shadowTypeId = PoliticModelState.getShadowTypeId(mta.getShadowType(this.monsterId_));
				Int32 shadowSize = mta.getShadowSize(this.monsterId_);
				PoliticModelState.ShadowType shadowType = PoliticModelState.getShadowTypeByWidth(shadowTypeId, shadowSize);	
				this.model_.ShadowId = shadowType.id_;
				this.model_.ShadowScale = shadowType.getScaleTo(shadowSize);
			}
			else {
				this.model_.ShadowId = -1;
				this.model_.ShadowScale = 0;
			}
		}
	}
	
	/// <summary>
	/// The collision handle is released and the brain dropped before base.clear, so nothing can
	/// address them during base cleanup.
	/// </summary>
	public override void clear()
	{
		if (null != legend_) {
			legend_.clear ();
		}
		targetManager_.removeWatchersAll();


		PoliticMap pmap = Map;
		pmap.CollisionDetector.release(collisionHandle_);
		collisionHandle_ = -1;
		
		brain_ = null;
		if (null != hpgauge_)
		{
			hpgauge_.isAlwaysDisp = false;
		}
		removeHPGauge();
		
		// 削除されるモンスターのフラグをオフに
		this.WillBeDie = false;
		
		base.clear();
	}
	
	/// <summary>
	/// Callback from path finding; the finding-path states poll the flag it sets.
	/// </summary>
	public void notifyFoundPath(){
		isFoundPath_ = true;
	}

    public override bool isJumpable(PoliticBuilding wall)
    {
    	// Air units never jump walls; ground units jump only when they have the Jumper flag.
    	if ((range_ & PoliticRange.Air) != 0)
    	{
    		return false;
    	}
    	
    	if ((special_ & PoliticMonster.Special.Jumper) != 0)
    	{
    		return true;
    	}
    	
    	return false;
    }
    
    /// <summary>
    /// The Healer flag alone decides healing behaviour.
    /// </summary>
    public override bool isHealable()
    {
    	// 回復を持っているかどうかで回復用AIをもたせる
		if ((special_ & PoliticMonster.Special.Healer) != 0)
		{
    		return true;
		}
		
		return false;
    }
    
     // fire
	public virtual void attack(IPoliticTarget target, int targetIndex = 0)
	{
		// Plays the attack effects at the muzzle. Without a bullet id the damage is applied at
		// once; with one, a bullet effect carries the damage parameter to the target.
		Vector3 tmpPos = Position;
		tmpPos.y = 0;
		Vector3 particlePosition = Position + shootOffset[model_.AnimationId];
		decoration_.playParticle(PoliticDecoration.Purpose.AttackAction, particlePosition);
		decoration_.playSound(PoliticDecoration.Purpose.AttackVoice);
		decoration_.playSound(PoliticDecoration.Purpose.AttackAction);
		
		if (string.IsNullOrEmpty(bulletId_))
		{
			// Instant hit: the event is filled with the hit decorations and the midpoint hit
			// position, then the target records the attacker before addDamageL runs.
			PoliticTargetPoint targetPoint = target.getTargetPoints()[targetIndex];			
			Vector3 particlePos = Position;
			Vector3 pushVelocity = Vector3.zero;
			particlePos.y = mzlPositionY_g;
			
            this.DamageParameter.event_.resetDecoration();
            this.DamageParameter.event_.hitParticle_       = decoration_.getParticle(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitCriticalParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitCritical);
            this.DamageParameter.event_.hitWeakElementParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitWeakElement);
            this.DamageParameter.event_.hitSound_          = decoration_.getSound(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitPosition_       = (targetPoint.WorldPosition + particlePos) / 2;
            this.DamageParameter.setAttackObject(this, mapMonsterId_);

			target.setAttackViewerId(summonUserId_);
			target.checkAttacker(this);
			target.addDamageL(targetIndex, DamageParameter, ref pushVelocity);
			
			// The critical hook receives the hit result that the target's damage call stored on
			// the target point.
			if (null != criticalAct_)
            {
            	criticalAct_(targetPoint.hit_);
            }
		}
		else {
            this.DamageParameter.event_.resetDecoration();
            this.DamageParameter.event_.hitParticle_       = decoration_.getParticle(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitCriticalParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitCritical);
            this.DamageParameter.event_.hitWeakElementParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitWeakElement);
            this.DamageParameter.event_.hitSound_          = decoration_.getSound(PoliticDecoration.Purpose.Hit);
			this.DamageParameter.event_.hitPosition_ = Position;
            
            this.DamageParameter.setAttackObject(this, mapMonsterId_);
			fire(bulletId_, target, targetIndex);
		}
		
		// WallBreakers destroy themselves after one attack.
		if ((special_ & PoliticMonster.Special.WallBreaker) != 0)
		{
            this.fsm_.transition( this.stateDeadlyBombing_ );
		}
	}
	
	public void attack(IPoliticTarget target, int targetIndex, Vector3 offsetPos)
    {
        // Same as attack, except that a bullet starts from the given offset instead of the
        // pattern's muzzle offset.
        Vector3 particlePos = Position + shootOffset[model_.AnimationId];

        decoration_.playParticle(PoliticDecoration.Purpose.AttackAction, particlePos);
        decoration_.playSound(PoliticDecoration.Purpose.AttackVoice);
        decoration_.playSound(PoliticDecoration.Purpose.AttackAction);

        if (string.IsNullOrEmpty(bulletId_)) {
            PoliticTargetPoint targetPoint = target.getTargetPoints()[targetIndex];
            Vector3 particlePos2 = Position;
            Vector3 pushVelocity = Vector3.zero;
            particlePos2.y = mzlPositionY_g;

            this.DamageParameter.event_.resetDecoration();
            this.DamageParameter.event_.hitParticle_       =
                    decoration_.getParticle(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitCriticalParticle_ =
                    decoration_.getParticle(PoliticDecoration.Purpose.HitCritical);
            this.DamageParameter.event_.hitWeakElementParticle_ =
                    decoration_.getParticle(PoliticDecoration.Purpose.HitWeakElement);
            this.DamageParameter.event_.hitSound_          = decoration_.getSound(
                    PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitPosition_       =
                    (targetPoint.WorldPosition + particlePos2) / 2;
            this.DamageParameter.setAttackObject(this, mapMonsterId_);

            target.setAttackViewerId(summonUserId_);
            target.checkAttacker(this);
            target.addDamageL(targetIndex, DamageParameter, ref pushVelocity);

            if (null != criticalAct_) {
                criticalAct_(targetPoint.hit_);
            }
        }
        else {
            this.DamageParameter.event_.resetDecoration();
            this.DamageParameter.event_.hitParticle_       = decoration_.getParticle(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitCriticalParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitCritical);
            this.DamageParameter.event_.hitWeakElementParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitWeakElement);
            this.DamageParameter.event_.hitSound_          = decoration_.getSound(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitPosition_ = Position;

            this.DamageParameter.setAttackObject(this, mapMonsterId_);
            fire(bulletId_, target, targetIndex, offsetPos);
        }
        
        if ((special_ & PoliticMonster.Special.WallBreaker) != 0) {
            this.fsm_.transition(this.stateDeadlyBombing_);
        }
    }

	public virtual void fire(string effectId, IPoliticTarget target, int targetIndex)
	{
		// Spawns the bullet effect at the muzzle for the current animation pattern and tags it
		// with this unit, the summoner and the dragon flag so that its hit can be attributed.
		Vector3 shotOffset = shootOffset[model_.AnimationId];
		Vector3 pos = Position + shotOffset;
			BattleShare.Map.EffectPlayer.ShooterPos = Position;
		PoliticMap pmap = ServiceLocator<PoliticMap>.Instance;
		PoliticEffectBody eb = pmap.EffectPlayer.play(effectId, pos, Quaternion.identity, target, targetIndex, this.DamageParameter, (System.Action)null);
		
		// A null effect body means nothing was spawned, and nothing more is done.
		if (null != eb)
		{
			if ( null != eb.DamageParameter )
			{
				eb.DamageParameter.setAttackObject(this, mapMonsterId_);
			}
			eb.attackerViewerId_ = summonUserId_;
			eb.IsDragonAtk       = isDragon;
			eb.loadAttackObject(this);
		}
	}
	
    public void fire(string effectId, IPoliticTarget target, int targetIndex, Vector3 offsetPos)
    {
        // Start point is Position plus the caller's offset instead of the pattern offset.
        Vector3 pos = Position + offsetPos;
        BattleShare.Map.EffectPlayer.ShooterPos = Position;

        PoliticMap pmap = ServiceLocator<PoliticMap>.Instance;
        PoliticEffectBody eb = pmap.EffectPlayer.play(effectId, pos, Quaternion.identity, target, targetIndex, this.DamageParameter, (System.Action)null);

        if (null != eb) {
            if (null != eb.DamageParameter) {
                eb.DamageParameter.setAttackObject(this, mapMonsterId_);
            }
            eb.attackerViewerId_ = summonUserId_;
            eb.IsDragonAtk = isDragon;
            eb.loadAttackObject(this);
        }
    }
	
	public void attackTrap(IPoliticTarget target, int targetIndex)
	{
		// Traps are disarmed with cancelFire instead of being damaged; every other target is hit
		// as in attack.
		PoliticBuilding wall = target as PoliticBuilding;
		
			Vector3 tmpPos = Position;
			tmpPos.y = 0;
			decoration_.playParticle(PoliticDecoration.Purpose.AttackAction, tmpPos);
			decoration_.playSound(PoliticDecoration.Purpose.AttackVoice);
			decoration_.playSound(PoliticDecoration.Purpose.AttackAction);
		
		if (string.IsNullOrEmpty(bulletId_))
		{
			Vector3 particlePos = Position;
			particlePos.y = mzlPositionY_g;
			
            this.DamageParameter.event_.resetDecoration();
            this.DamageParameter.event_.hitParticle_       = decoration_.getParticle(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitCriticalParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitCritical);
            this.DamageParameter.event_.hitWeakElementParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitWeakElement);
            this.DamageParameter.event_.hitSound_          = decoration_.getSound(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitPosition_       = (target.getTargetPoints()[targetIndex].WorldPosition + particlePos) / 2;
            this.DamageParameter.setAttackObject(this, mapMonsterId_);

			if (null != wall && wall.IsCategoryTrap)
			{
				wall.Trap.cancelFire();
			}
			else {
				Vector3 pushVelocity = Vector3.zero; 
				target.setAttackViewerId(summonUserId_);
				target.checkAttacker(this);
				target.addDamageL(targetIndex, DamageParameter, ref pushVelocity);
			}
		}
		else {
            this.DamageParameter.event_.resetDecoration();
            this.DamageParameter.event_.hitParticle_       = decoration_.getParticle(PoliticDecoration.Purpose.Hit);
            this.DamageParameter.event_.hitCriticalParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitCritical);
            this.DamageParameter.event_.hitWeakElementParticle_ = decoration_.getParticle(PoliticDecoration.Purpose.HitWeakElement);
            this.DamageParameter.event_.hitSound_          = decoration_.getSound(PoliticDecoration.Purpose.Hit);
			this.DamageParameter.event_.hitPosition_ = Position;
            
            this.DamageParameter.setAttackObject(this, mapMonsterId_);

			if (null != wall && wall.IsCategoryTrap)
			{
				wall.Trap.cancelFire();
			}
			else {
				fire(bulletId_, target, targetIndex);
			}
		}
	}
	
	public delegate void CriticalAct(DamageParameter.HitParameter hit);
	public CriticalAct criticalAct_;
	
	public delegate void DamageAct();
	public DamageAct damageAct_;
	
	protected virtual void notifyTargeted(IPoliticTarget opponent)
	{
		// 死亡中はスルー
		if (IsDead) {
			// A dead unit ignores being targeted.
			return;
		}
		
		switch (brain_.CurrentPurpose) {
			case PoliticBrains.MonsterBrain.Purpose.AttackBuilding:
				break;
			case PoliticBrains.MonsterBrain.Purpose.AttackMonster:
				break;
			case PoliticBrains.MonsterBrain.Purpose.AttackCoverFire:
				break;		
		}
		
		// The brain decides whether to strike back; if it does, the state follows the new purpose.
		if (brain_.counteroffensive(opponent)) {
			transitStateByBrainPurpose(false);
		}
	}
	
	public override void notifyEndOfBattle()
	{
		// Both machines are parked, collision and target points are disabled and ailments are
		// cleared. The isEndBattle flag makes stateAttacking and stateGuide call this again
		// instead of idling.
		fsm_.transition(stateEmpty_);
		fsmSub_.transition(stateEmpty_);
		
		isEndBattle = true;
		
		setColliderActive(false);
		targetManager_.activateAll(false);
		
		resetStatusAilment();
	}
	
	protected bool isEndBattle;
	
	public void notifyBrokenWall()
	{
		isWallBroken_ = true;
	}
	
	public void notifyRetracePath()
	{
		retracePathSign_ = true;
	}
	
	public bool transitStateByBrainPurpose(bool byRequest)
	{
		// Attack purposes and Searching enter their states and return true. MoveToGuide enters
		// stateGuide but returns false, so callers keep running their own checks after it.
		switch (brain_.CurrentPurpose) {
		case PoliticBrains.MonsterBrain.Purpose.AttackBuilding:
		case PoliticBrains.MonsterBrain.Purpose.AttackMonster:
			fsm_.transition(stateAttackingFunc_);
			return true;
		case PoliticBrains.MonsterBrain.Purpose.AttackCoverFire:
			fsm_.transition(stateAttackingFunc_);
			return true;
		case PoliticBrains.MonsterBrain.Purpose.Searching:
			fsm_.transition(stateSearching_);
			return true;
		case PoliticBrains.MonsterBrain.Purpose.MoveToGuide:
			fsm_.transition(this.stateGuide_);
			break;
		}
		
		return false;
	}
	
	protected int paralyzingCount_;
	
	/// <summary>
	/// Stun: the animation is frozen and the brain runs only once per ParalyzingSpan frames.
	/// </summary>
	protected int stateParalyzing(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			// The sub machine is parked so that no movement or firing runs during the stun.
			fsmSub_.transition(stateNothing_);
			stopAnimeFrame_ = model_.AnimationTime;
			isAnimationChanged_ = false;
			tl_.clear();
			replanningInterval_ = 0;
			// paralyzingCount_ is the absolute frame of the next brain step.
			paralyzingCount_ = ope_.FrameCount + monsterMgr_.ParalyzingSpan;
			break;
		case FSMBase.Signal.Update:
			// Writing the saved time back every frame holds the pose.
			model_.AnimationTime = stopAnimeFrame_;
			isAnimationChanged_ = false;
			if (ope_.FrameCount <= paralyzingCount_)
			{
				break;
			}
			// Each allowed step pushes the next one a full span ahead.
			paralyzingCount_ = ope_.FrameCount + monsterMgr_.ParalyzingSpan;
			brain_.step();
			tl_.step();

			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			if (ope_.FrameCount >= replanningInterval_)
			{
				replanningInterval_ = ope_.FrameCount + brain_.Random.Range(10, 100);
				brain_.decideNextPurpose();
				if (transitStateByBrainPurpose(false))
				{
					resetFindPathOptionParameter();
					return ACHIEVED;
				}
			}
			break;
		case FSMBase.Signal.Exit:
			model_.IsAnimationLoop = true;
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Waiting state. It dies here for ordinary units and dragons; otherwise it replans at random
	/// intervals and leaves for attacking, searching or guide states.
	/// </summary>
	private int stateIdling(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			fsmSub_.transition(stateEmpty_);
			updateAnimation_(PoliticCharacter.standPtns_g);
			tl_.clear();
			replanningInterval_ = 0;
			
			// Picks a purpose right away unless a noticed guide is pending, with a drone active as
			// an exception.
			if (monsterMgr_.isDroneNow(summonUserId_) || !brain_.IsNoticeGuide()) {
				brain_.decideNextPurpose();
			}
			break;
		case FSMBase.Signal.Update:
			if (IsDead)
			{
				// Draw-model units that are not dragons do not die from idling.
				if (!isDrawModel || isDragon)
				{
					fsm_.transition(stateDie_Dead_);
					return ACHIEVED;
				}
			}
			brain_.step();
			tl_.step();

			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			// Replanning comes 10 to 100 frames apart, drawn from the brain's generator, so units
			// do not all think on the same frame.
			if (ope_.FrameCount >= replanningInterval_)
			{
				replanningInterval_ = ope_.FrameCount + brain_.Random.Range(10, 100);
				brain_.decideNextPurpose();
				if (transitStateByBrainPurpose(false))
				{
					resetFindPathOptionParameter();
					return ACHIEVED;
				}
			}
			// 目的の予約
			// ドローンガイド状態になった場合の処理
			else if (brain_.IsSetGuide() || brain_.IsChangeGuide())
			{
				// 攻撃中ステートを抜けて、ガイド状態に移行する
				fsmSub_.transition(this.stateEmpty_);
				// A new or changed guide restarts idling; its Enter then picks the purpose that
				// leads into the guide states.
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Like idling, but it waits for the attack cooldown before following requests or replanning.
	/// </summary>
	private int stateResearch(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			replanningInterval_ = 0;
			if (monsterMgr_.isDroneNow(summonUserId_) || !brain_.IsNoticeGuide()) {
				brain_.decideNextPurpose();
			}
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			// 目的の予約
			// ドローンガイド状態になった場合の処理
			if (brain_.IsSetGuide() || brain_.IsChangeGuide())
			{
				// 攻撃中ステートを抜けて、ガイド状態に移行する
				fsmSub_.transition(this.stateEmpty_);
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}
			// Requests and replanning wait until attackIntervalCounter_ has passed.
			if (ope_.FrameCount >= attackIntervalCounter_)
			{
				if (brain_.receiveRequest())
				{
					if (transitStateByBrainPurpose(true))
					{
						break;
					}
				}
				
				if (ope_.FrameCount >= replanningInterval_)
				{
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(10, 100);
					brain_.decideNextPurpose();
					if (transitStateByBrainPurpose(false))
					{
						resetFindPathOptionParameter();
						return ACHIEVED;
					}
				}
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Holds the wait pose until the attack cooldown ends, then chooses between research and
	/// attacking.
	/// </summary>
	private int stateAttackWait(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			updateWaitAnimation_();
			if (atkWaitPos_ > 0)
			{
				model_.AnimationTime = atkWaitPos_;
			}
			isAlreadyFire_ = false;
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			// 目的の予約
			bool isSetGuide = brain_.IsSetGuide() || brain_.IsChangeGuide();
			// A drone with a guide object, or a new guide, ends the wait and enters the guide sub
			// state.
			bool isDroneStart = monsterMgr_.isDroneNow(summonUserId_) && brain_.guideObj_ != null;
			if (isDroneStart || isSetGuide)
			{
				// 攻撃中ステートを抜けて、ガイド状態に移行する
				fsmSub_.transition(this.stateGuideFunc_);
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}

			// Non-building purposes go to research; building purposes re-enter attacking with the
			// moving sub state. A fresh wrapper is built for research each time.
			if (ope_.FrameCount > attackIntervalCounter_)
			{
				if ((brain_.PurposeObject as PoliticBuilding) == null) // 防衛側, 基地側はこの分岐しか無い.
				{
					fsm_.transition(new FSMBase.State(stateResearch)); // 攻撃ステートに移ることは無い
				}
				else
				{
					fsm_.transition(stateAttacking_); // ここで攻撃ステートに移し, その後 makeAttack がpatternを変化させる.
					
					fsmSub_.transition(stateAttacking_Moving_);
				}
			}
			break;
		case FSMBase.Signal.Exit:
			shootLoopCount_ = 0;
			model_.IsAnimationLoop = true;
			isAlreadyFire_ = false;
			break;
		}
		return ACHIEVED;
	}

	/// <summary>
	/// Asks the brain to search every frame and follows the purpose it settles on.
	/// </summary>
	private int stateSearching(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			fsmSub_.transition(stateEmpty_);
			tl_.clear();
			replanningInterval_ = 0;
			break;
		case FSMBase.Signal.Update:
			brain_.step();

			tl_.step();
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			// Searching can end with no purpose, which returns to idling, or with another purpose,
			// which transitions through the brain's purpose.
			brain_.searchTarget();
			
			if (brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.None) {
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}
			else if (brain_.CurrentPurpose != PoliticBrains.MonsterBrain.Purpose.Searching) {
				if (transitStateByBrainPurpose(false))
				{
					return ACHIEVED;
				}
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Parent attacking state. It runs the sub machine and, outside wall jumps, falls back to
	/// idling when the target is gone or the purpose is a trap that has already fired.
	/// </summary>
	private int stateAttacking(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			fsmSub_.transition(stateAttacking_FindingPath_);
			
			if(this.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.AttackBuilding) {
				// A building purpose replans after 1500 frames, which the existing note equates
				// with 30 seconds, so 50 frames make a second. Monster and cover-fire purposes
				// draw 30 to 180 from the brain's generator and multiply by 50; for example, 60
				// gives 3000 frames.
				replanningInterval_ = this.ope_.FrameCount + 1500; // 30秒
			}
			else if(this.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.AttackMonster) {
				replanningInterval_ = this.ope_.FrameCount + this.brain_.Random.Range(30, 180) * 50;
			}
			else if(this.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.AttackCoverFire) {
				replanningInterval_ = this.ope_.FrameCount + this.brain_.Random.Range(30, 180) * 50;
			}
			
			// The first aim happens once per setup, and only for offense units.
			if (isFirstAim_)
			{
				isFirstAim_ = false;
				if (brain_.PurposeObject != null)
				{
					brain_.PurposeObject.aim(brain_.PurposeTargetPoint.Id);					
				}
			}
			break;
		case FSMBase.Signal.Update:
			fsmSub_.update();
			
			// During a wall jump the target checks are skipped, so the jump cannot be cut off in
			// mid air.
			if (!fsmSub_.equals(stateAttacking_JumpingOverWall_))
			{
				if (ope_.FrameCount >= attackIntervalCounter_ && attackInterval_ > 0)
				{
					// The target check runs only after the cooldown. At battle end it parks the
					// unit instead of idling.
					if (null == brain_.PurposeTargetPoint || brain_.PurposeTargetPoint.IsDead || brain_.targetPointWatcher_.TargetPoint == null)
					{
						if (!isEndBattle)
						{
							fsm_.transition(this.stateIdlingFunc_);
						}
						else
						{
							notifyEndOfBattle();
						}
						break;
					}
				}
				
				// A trap that has already fired is no longer worth attacking, so the unit looks
				// again.
				PoliticBuilding objBld = (brain_.PurposeObject as PoliticBuilding);
				if (objBld != null && objBld.Category == PoliticBuildingCategory.Trap && objBld.Trap.IsUsed)
				{
					fsm_.transition(stateResearch_);
					break;
				}
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Starts a path request and waits; notifyFoundPath moves it on to the moving slot. A request
	/// that ends without a path restarts this state, which requests again.
	/// </summary>
	private int stateAttacking_FindingPath(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			tl_.clear();
			
			isFoundPath_ = false;
			isWallBroken_ = false;
			monsterMgr_.PathFinderManager.wallCostRate = wallCostRate_;
			// A request already in flight is not issued twice.
			if (!brain_.isRequestingPath())
			{
				brain_.requestPath();				
			}
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			if (isFoundPath_)
			{
				fsmSub_.transition(this.stateMovingFunc_);
			}
			else if (!brain_.isRequestingPath())
			{
				fsmSub_.transition(this.stateAttacking_FindingPath_);
			}
			break;
		case FSMBase.Signal.Exit:
			// Leaving the state always cancels the request, including when the path was found.
			brain_.cancelPath();		// 経路探索を解除する
			break;
		}
		return ACHIEVED;
	}
	
    public UnityEngine.Quaternion quickLookAtXZ2d(UnityEngine.Vector3 targetPos)
    {
		// Rotates instantly in the XZ plane, records the point and returns the new rotation for
		// nextRotate_.
		quickLookAtXZ(targetPos);
		targetPosition_ = targetPos;
		return Rotation;
    }
	
    private void updateLerpRotation()
    {
    	// Applied once per update; it copies the value without interpolating.
    	Rotation = nextRotate_;
    }
    
	/// <summary>
	/// Path following toward the purpose. Each frame the unit spends a speed budget over waypoints
	/// and path nodes and checks, in order: guide changes, attack range, wall jumps or breaks, and
	/// facilities to avoid.
	/// </summary>
	private int stateAttacking_Moving(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			// An empty path or a dead purpose cannot be followed, so the path is found again.
			if ((null == brain_.Path) || (0 == brain_.Path.Count) || ((null != brain_.PurposeObject) && (brain_.PurposeTargetPoint.IsDead)))
			{
				// この状況は構造的におかしい．ターゲットを失って左上に這っていくモンスターをつくる
				// どちらかというとモンスターがとる行動はわかっているのだけれど，
				// パスを求められないような状況になっていることが問題のような気がする
				// がターゲットのロストなんてモンスターからしたらそもそもありえないため
				// 強制的に経路を再計算させPurposeに行くようにさせる．
				fsmSub_.transition(this.stateAttacking_FindingPath_); 
				break;
			}
			
			//------- その次の目的地を決めます．
			// 寄り道移動も終了したので次のwayPoint目的地を探す
			pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			tl_.clear();
			// The first leg may need a detour waypoint; makeWayPoint decides, and
			// isEnableWayPoint_ reports whether it did.
			makeWayPoint(Position, brain_.Path[0]);
			moveSpeed_ = getMoveSpeed();
			
			if (isEnableWayPoint_)
			{
				nextRotate_ = LookRotate_(wayPoint_);
			}
			else {
				// Healers turn toward the next node only when it is more than two cells away,
				// measured by squared distance. With a cell size of 32, that means beyond 64
				// units, a squared distance above 4096.
				if (isHealable())
				{
					Vector3 tmpPos = Position;
					tmpPos.y = 0;
					Vector3 targetForward = tmpPos - brain_.Path[0];

					float dist  = targetForward.sqrMagnitude;
					float minDir = PoliticField.passingCellSizeBin_g * 2.0f;
					
					if (dist > 2.0f && dist > minDir * minDir)
					{
						nextRotate_ = LookRotate_(brain_.Path[0]);
					}
				}
				else {
					nextRotate_ = LookRotate_(brain_.Path[0]);	
				}
				
			}
			isFineAdjust_ = false;
			updateAnimation_(PoliticCharacter.movePtns_g);
			break;
			
		case FSMBase.Signal.Update:
			brain_.step();
			
			// Every 250 frames the purpose is checked again; a missing, dead or out-of-range
			// purpose triggers a new path.
			if (ope_.FrameCount >= pathFindingInterval_)
			{
				// 目的地が破損していたのであれば、Pathの再設定を行う
				if ((brain_.PurposeObject == null) || ((brain_.PurposeObject != null) && ((brain_.PurposeTargetPoint.IsDead) || (((byte) brain_.PurposeTargetPoint.Range & (byte) AttackRange) == 0))))
				{
					fsmSub_.transition(this.stateAttacking_FindingPath_);
					break;
				}
				pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			}
			
			// Fine adjust, set once the path ends next to the purpose: prior-move units attack at
			// once, others step straight at the target until it is in range.
			if( isFineAdjust_ ){
				if( attackAbility_.isPriorMove_ ){
					fsmSub_.transition(this.stateAttacking_AttackingFunc_);
				}
				else {
					run(brain_.PurposeTargetPoint.WorldPosition, getMoveSpeed());
					if( attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint) ){
						// モンスターが兵舎( 厳密には兵舎の目的地 )を目指していた場合、射程に入っていても攻撃しない
			            if (!isHealable() && brain_.PurposeObject is PoliticMonster
			                 && SideType == (brain_.PurposeObject as PoliticMonster).SideType)
			            {
			                // Same-side monster purposes are walked to but never attacked; healers
			                // are the exception.
			                fsmSub_.transition(this.stateEmpty_);
			                fsm_.transition(this.stateIdlingFunc_);
			                return ACHIEVED;
			            }
						
						isFineAdjust_ = false;
						fsmSub_.transition(this.stateAttacking_AttackingFunc_);
					}
				}				
				break;
			}
			
			// Guard for a path consumed by other states.
			if ((brain_.Path == null) || (0 == brain_.Path.Count))
			{
				fsmSub_.transition(this.stateAttacking_FindingPath_);
				break;
			}
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					updateAnimation_(PoliticCharacter.idlePtns_g);
					break;
				}
			}
			
			// A destroyed wall at the head of PassWalls is dropped, one per frame.
			if (brain_.PassWalls.Count > 0)
			{
				PoliticBuilding buildingBuffer = brain_.PassWalls[0];
				if (buildingBuffer.IsDead)
				{
					brain_.PassWalls.RemoveAt(0);
				}
			}
			
			// ガイドの状態によっては、キャンセルする
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();
			}
			
			PoliticMap map2 = ServiceLocator<PoliticMap>.Instance;
			{
				// The loop spends the frame's speed budget. run returns the distance used, and the
				// loop ends when the budget reaches 0 or a transition returns. Reaching a
				// waypoint, when run returns 0, switches following back to the path node.
				var speed = getMoveSpeed();
				while (speed > 0)
				{
					var pos = brain_.Path[0];
					
					if (isEnableWayPoint_) 
					{
						float remind = run(wayPoint_, speed);
						if (0 == remind)
						{
							isEnableWayPoint_ = false;
						}
						speed -= remind;
					}
					else {
						speed -= run(pos, speed);
					}
						

					// Grid cells of the unit and of the next node drive the wall, facility and
					// node-reached checks below.
					Vector2 currentGrid = map2.Field.MainGrid.getWorldToGridPosition(this.Position);
					Vector2 nextGrid = map2.Field.MainGrid.getWorldToGridPosition(pos);
					//----
					if (brain_.IsSetGuide() || brain_.IsChangeGuide())
					{
						// A guide change leaves the attack at once; idling then re-plans around
						// the guide.
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
					// 攻撃できるポジションかどうかチェック
					if( !attackAbility_.isPriorMove_ && attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint) ){
							// モンスターが兵舎( 厳密には兵舎の目的地 )を目指していた場合、射程に入っていても攻撃しない
			            if (!isHealable() && brain_.PurposeObject is PoliticMonster
			                 && SideType == (brain_.PurposeObject as PoliticMonster).SideType)
			            {
			                fsmSub_.transition(this.stateEmpty_);
			                fsm_.transition(this.stateIdlingFunc_);
			                return ACHIEVED;
			            }
						// In range: attack from here without finishing the path.
						fsmSub_.transition(stateAttacking_AttackingFunc_);
						return ACHIEVED;
					}
					// 壁を飛び越えられるなら、飛び越える
					else if (brain_.PassWalls.Count > 0)
					{
						// A Jumper leaps the wall when the next node's cell holds that wall.
						PoliticBuilding wallBuf = brain_.PassWalls[0];
							if (isJumpable(wallBuf))
					{
						PoliticBuilding facBuf;
						
						facBuf = map2.Field.MainGrid.get(nextGrid);
						if (facBuf != null && facBuf == wallBuf)
						{
							fsmSub_.transition(this.stateAttacking_JumpingOverWall_);
							return ACHIEVED;
						}
					}
						else if (this.attackAbility_.canSingleAttack(this.Position, wallBuf.getTargetPoints()[0])) {
							// A non-jumper whose wall is in range breaks it only when the purpose
							// could not be shot from the wall. The purpose distance from the
							// wall's point plus the wall radius must fall outside ShotNear to
							// ShotFar; for example, with ShotFar 160, a distance of 150 plus
							// radius 32 gives 182, so the wall is broken.
							var targetPointBf = wallBuf.getTargetPoints()[0];
							var positionDelta = this.brain_.PurposeTargetPoint.WorldPosition - targetPointBf.WorldPosition;
							var distanceFromTargetPointBf = positionDelta.magnitude + targetPointBf.Radius;
							if (
								distanceFromTargetPointBf > this.attackAbility_.ShotFar ||
								distanceFromTargetPointBf < this.attackAbility_.ShotNear
							) {
								this.fsmSub_.transition (this.stateAttacking_BreakingWall_);
								return ACHIEVED;
							}
						}
					}
		
					// Checks facilities whose entry cell is the next node's cell, when no detour
					// is active.
					if (brain_.PassFacilities.Count > 0)
					{
						// 施設を避けないといけなくなったなら、それらを避ける
						for (var i = 0; i < brain_.PassFacilities.Count; ++i) {
							PpfFacilityInfo fac = brain_.PassFacilities[i];
                            // Obstacles, extra obstacles and signboards are always walked around.
                            // Another building is walked around when it is not the purpose, or,
                            // for prior-move units, when the unit is at least one cell away from
                            // the node.
                            if (!isEnableWayPoint_ && fac.entryGrid == nextGrid)
                            {
                                bool isSplit = false;
                                if (fac.building.IsCategoryObstacle || fac.building.IsCategoryExObstacle || fac.building.IsCategorySignboard) {
                                    isSplit = true;
                                }
                                else {
                                    PoliticBuilding targetObj = brain_.PurposeObject as PoliticBuilding;
                                    if ( targetObj != null )
                                    {
                                    	if (attackAbility_.isPriorMove_)
                                    	{
                                    		Vector2 vecBuf = currentGrid - nextGrid;
                                    		if( ( vecBuf.x * vecBuf.x ) >= 1 || ( vecBuf.y * vecBuf.y ) >= 1 )
                                    		{
                                    			isSplit = true;
                                    		}
                                    	}
                                    	else if (targetObj.MapShortId != fac.building.MapShortId)
                                        {
                                            isSplit = true;
                                        }
                                    }
                                }
                                
                                if (isSplit)
                                {
                                    fsmSub_.transition(this.stateMovingAvoidFunc_);
                                    return ACHIEVED;
                                }
                            }
							// Non-prior-move units check only the first facility; prior-move units
							// check each of them.
							if( !attackAbility_.isPriorMove_ )
							{
								break;
							}
						}
                    }
					
					// A node counts as reached once the unit is in its grid cell. The node is
					// removed, and the next leg's waypoint and facing are set.
					if (currentGrid == nextGrid)
					{
						Vector3 removed = brain_.Path[0];
						brain_.Path.RemoveAt(0);
						if (brain_.Path.Count == 0)
						{
							// When the path ends within one cell of the purpose on both axes, fine
							// adjust takes over; for example, purpose cell (10, 5) and unit cell
							// (9, 6) differ by (1, -1). Farther away, non-prior-move units find a
							// new path and prior-move units attack.
							Vector2 purposeGrid = map2.Field.MainGrid.getWorldToGridPosition(brain_.PurposeTargetPoint.WorldPosition);
							Vector2 diff = purposeGrid - currentGrid;
							if( Mathf.Abs(diff.x) <= 1 && Mathf.Abs(diff.y) <= 1 )
							{
								isFineAdjust_ = true;
								return ACHIEVED;
							}
							
							if( !attackAbility_.isPriorMove_ )
							{
								fsmSub_.transition(this.stateAttacking_FindingPath_);
							}
							else {
								fsmSub_.transition(this.stateAttacking_Attacking_);
							}
							brain_.cancelGuideObj();
							return ACHIEVED;
						}
						else {
							makeWayPoint(removed, brain_.Path[0]);
							if (isEnableWayPoint_)
							{
								nextRotate_ = LookRotate_(wayPoint_);
							}
							else {
								if (isHealable())
								{
									Vector3 tmpPos = Position;
									tmpPos.y = 0;
									Vector3 targetForward = tmpPos - brain_.Path[0];

									float dist  = targetForward.sqrMagnitude;
									float minDir = PoliticField.passingCellSizeBin_g * 2.0f;
									if (dist > 2.0f && dist > minDir * minDir)
									{
										nextRotate_ = LookRotate_(brain_.Path[0]);
									}
								}
								else {
									nextRotate_ = LookRotate_(brain_.Path[0]);	
								}
								
							}
						}
					}
				}
			}
			
			// 本体破壊通知の受信
			if (isWallBroken_ && brain_.requestPath())
			{
				// A wall broken while walking invalidates the path; a new one is requested only
				// when requestPath succeeds.
				fsmSub_.transition(this.stateAttacking_FindingPath_);
			}
			
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Straight-path variant for offense units. It uses the same budget loop but attacks a blocking
	/// building in its way instead of walking around it.
	/// </summary>
	private int stateAttacking_MovingStraight(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			if ((null == brain_.Path) || (0 == brain_.Path.Count) || ((null != brain_.PurposeObject) && (brain_.PurposeTargetPoint.IsDead)))
			{
				// この状況は構造的におかしい．ターゲットを失って左上に這っていくモンスターをつくる
				// どちらかというとモンスターがとる行動はわかっているのだけれど，
				// パスを求められないような状況になっていることが問題のような気がする
				// がターゲットのロストなんてモンスターからしたらそもそもありえないため
				// 強制的に経路を再計算させPurposeに行くようにさせる．
				fsmSub_.transition(this.stateAttacking_FindingPath_); 
				break;
			}
			
			//------- その次の目的地を決めます．
			// 寄り道移動も終了したので次のwayPoint目的地を探す
			pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			
			tl_.clear();
			
			makeWayPoint(Position, brain_.Path[0]);
			
			moveSpeed_ = getMoveSpeed();
			
			if (isEnableWayPoint_)
			{
				nextRotate_ = LookRotate_(wayPoint_);
			}
			else {
				nextRotate_ = LookRotate_(brain_.Path[0]);
			}
			
			updateAnimation_(PoliticCharacter.movePtns_g);
			
			// Records the start position for the stuck test of the building check.
			beforePos = Position;
			break;
			
		case FSMBase.Signal.Update:
			brain_.step();
			
			if (ope_.FrameCount >= pathFindingInterval_)
			{
				// 目的地が破損していたのであれば、Pathの再設定を行う
				if ((brain_.PurposeObject == null) || ((brain_.PurposeObject != null) && ((brain_.PurposeTargetPoint.IsDead) || (((byte) brain_.PurposeTargetPoint.Range & (byte) AttackRange) == 0))))
				{
					// 今の射程では破損した目的地をターゲットにすることは出来ない．作り直しが必要や！
					fsmSub_.transition(this.stateAttacking_FindingPath_); 
					break;
				}
				pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			}
			
			if ((brain_.Path == null) || (0 == brain_.Path.Count))
			{
				fsmSub_.transition(this.stateAttacking_FindingPath_);
				break;
			}
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			if(brain_.PassWalls.Count > 0) {
				PoliticBuilding buildingBuffer = brain_.PassWalls[0];
				if(buildingBuffer.IsDead) {
					brain_.PassWalls.RemoveAt(0);
				}
			}
			
			PoliticMap map3 = ServiceLocator<PoliticMap>.Instance;
			{
				var speed = getMoveSpeed();
				while (speed > 0)
				{
					var pos = brain_.Path[0];
					
					if (isEnableWayPoint_)
					{
						float remind = run(wayPoint_, speed);
						if (0 == remind)
						{
							isEnableWayPoint_ = false;
						}
						speed -= remind;
					}
					else {
						speed -= run(pos, speed);
					}
						

					Vector2 currentGrid = map3.Field.MainGrid.getWorldToGridPosition(this.Position);
					Vector2 nextGrid = map3.Field.MainGrid.getWorldToGridPosition(pos);
					//----

					if (brain_.IsSetGuide() || brain_.IsChangeGuide())
					{
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
					// 攻撃できるポジションかどうかチェック
					if (attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint))
					{
						// Same-side monster purposes are walked to but never attacked, unless the
						// unit is a healer.
						if (!isHealable() && brain_.PurposeObject is PoliticMonster
						    && SideType == (brain_.PurposeObject as PoliticMonster).SideType)
						{
							fsmSub_.transition(this.stateEmpty_);
							fsm_.transition(this.stateIdlingFunc_);
							return ACHIEVED;
						}
						fsmSub_.transition(this.stateAttacking_AttackingFunc_);
						return ACHIEVED;
					}
					// 壁を飛び越えられるなら、飛び越える
					else if (brain_.PassWalls.Count > 0)
					{
						PoliticBuilding wallBuf = brain_.PassWalls[0];
							if (isJumpable(wallBuf))
					{
						PoliticBuilding facBuf;
						
						facBuf = map3.Field.MainGrid.get(nextGrid);
						if (facBuf != null && facBuf == wallBuf)
						{
							fsmSub_.transition(this.stateAttacking_JumpingOverWall_);
							return ACHIEVED;
						}
					}
						else if (this.attackAbility_.canSingleAttack(this.Position, wallBuf.getTargetPoints()[0])) {
							var targetPointBf = wallBuf.getTargetPoints()[0];
							var positionDelta = this.brain_.PurposeTargetPoint.WorldPosition - targetPointBf.WorldPosition;
							var distanceFromTargetPointBf = positionDelta.magnitude + targetPointBf.Radius;
							if (
								distanceFromTargetPointBf > this.attackAbility_.ShotFar ||
								distanceFromTargetPointBf < this.attackAbility_.ShotNear
							) {
								this.fsmSub_.transition (this.stateAttacking_BreakingWall_);
								return ACHIEVED;
							}
						}
					}

					// Only the first facility is checked, and it counts when its entry cell lies
					// within a squared grid distance of 4 of the next node: an offset of (1, 1)
					// gives 2 and counts, an offset of (2, 0) gives 4 and does not.
					if (brain_.PassFacilities.Count>0) 
					{
						// 施設を避けないといけなくなったなら、それらを避ける
						PpfFacilityInfo fac = brain_.PassFacilities[0];
						if(!isEnableWayPoint_ && (fac.entryGrid - nextGrid).sqrMagnitude < 4.0f) {
							// Traps are neither avoided nor attacked here.
							if (!fac.building.IsCategoryTrap) {
								if (fac.building.IsCategoryObstacle || fac.building.IsCategoryExObstacle || fac.building.IsCategorySignboard) {
									fsmSub_.transition(this.stateMovingAvoidFunc_);
									return ACHIEVED;
								}
								else {
									// 避けないで攻撃する
									brain_.CurrentPurpose = PoliticBrains.MonsterBrain.Purpose.AttackBuilding;
									// Buildings other than obstacles become the purpose, so a
									// straight mover attacks through them.
									brain_.PurposeObject = fac.building;

									// 攻撃ポイントを更新
									PoliticTargetPoint[] ppfTgtPoints = fac.building.findTargetablePoints(AttackRange);
									// With no point reachable by this range the first point is
									// used; with no points at all the unit walks around the
									// building instead.
									if (ppfTgtPoints == null || ppfTgtPoints.Length <= 0) {
										PoliticTargetPoint[] ppfPurpPoints = fac.building.getTargetPoints();
										if (ppfPurpPoints == null || ppfPurpPoints.Length <= 0) {
											fsmSub_.transition(stateMovingAvoidFunc_);
											break;
										}
										brain_.PurposeTargetPoint = fac.building.getTargetPoints()[0];
										fsmSub_.transition(this.stateAttacking_AttackingFunc_);
										return ACHIEVED;
									}
									else {
										// The building is attacked only once the unit stops moving
										// between frames and its point is in range; until then the
										// position is stored and the frame ends.
										if (Position == beforePos) {
											if (this.attackAbility_.canSingleAttack(this.Position, ppfTgtPoints[0])) {
												this.brain_.PurposeTargetPoint = ppfTgtPoints[0];
												this.brain_.targetPointWatcher_.watch (ppfTgtPoints [0].Parent, 0);
												this.brain_.cancelGuideObj();	// キャンセル
												this.fsmSub_.transition (stateAttacking_AttackingFunc_);
												return ACHIEVED;
											}
										}
										else {
											beforePos = Position;
											return ACHIEVED;
										}
									}
								}
							}
						}
                    }
					
					if (currentGrid == nextGrid)
					{
						Vector3 removed = brain_.Path[0];
						brain_.Path.RemoveAt(0);
						if (brain_.Path.Count == 0)
						{
							// A straight mover that reaches the end of its path always finds a new
							// one and drops any guide.
							fsmSub_.transition(this.stateAttacking_FindingPath_);
							
							brain_.cancelGuideObj();
							return ACHIEVED;
						}
						else {
							makeWayPoint(removed, brain_.Path[0]);	// 目的地を設定
							
							if (isEnableWayPoint_)
							{
								nextRotate_ = LookRotate_(wayPoint_);
							}
							else {
								nextRotate_ = LookRotate_(brain_.Path[0]);
							}
						}
					}
				}
			}
			
			// 本体破壊通知の受信
			if (isWallBroken_ && brain_.requestPath())
			{
				fsmSub_.transition(this.stateAttacking_FindingPath_);
			}
			
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Walks around a facility. Enter clips the line from the unit to the facility's exit against
	/// its rect and builds a detour from the two crossing points; Update walks the detour and
	/// returns to the moving slot when it is done.
	/// </summary>
	private int stateAttacking_AvoidingObstacle(int signal)
	{
		switch (signal) {
		case FSMBase.Signal.Enter:
			updateAnimation_(PoliticCharacter.movePtns_g);
			tl_.clear();
			
			PoliticMap map3 = ServiceLocator<PoliticMap>.Instance;
			{
				// The facility is consumed here, so it is not avoided twice.
				var fac = brain_.PassFacilities[0];
				brain_.PassFacilities.RemoveAt (0);
				obstacleBuilding_ = fac.building;
				
				//--------------
				Vector3 inter1 = fac.entryPosition;
				Vector3 inter2 = fac.exitPosition;
				// If the line does not cross the rect, no detour is needed and moving resumes.
				var success = Clipper.clipLineByRect(Position, inter2, fac.rect, out inter1, out inter2);
				
				if (success)
				{
					makeAvoidingPath(inter1, inter2, fac.rect);
				}
				else {
					//-------------
					// 避け先に進めない場合はスルー
					fsmSub_.transition(this.stateMovingFunc_);
					return ACHIEVED;
				}
				
				//-------------
				// 避け先通過済みのパスを削除
				while (brain_.Path.Count > 0)
				{
					// Path nodes before the exit cell are dropped because the detour covers them.
					// If no node lies in the exit cell, the path empties.
					var targetGrid = map3.Field.MainGrid.getWorldToGridPosition (brain_.Path [0]);
					if (targetGrid == fac.exitGrid) {
						break;
					}
					brain_.Path.RemoveAt(0);
				}

				nextRotate_ = LookRotate_(avoidingPath_[0]);
			}
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			// Leaves for idling when a drone with a guide object is active.
			if (monsterMgr_.isDroneNow(summonUserId_) && brain_.guideObj_ != null) {
				fsmSub_.transition(this.stateEmpty_);
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}
			
			// Attacks as soon as either the purpose point or the watcher's point is in range,
			// except for prior-move units.
			if( !attackAbility_.isPriorMove_ && (
					( brain_.PurposeTargetPoint != null && attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint ) )
					||
					( brain_.targetPointWatcher_.TargetPoint != null && attackAbility_.canSingleAttack(Position, brain_.targetPointWatcher_.TargetPoint) )
			)){
				// モンスターが兵舎( 厳密には兵舎の目的地 )を目指していた場合、射程に入っていても攻撃しない
	            if (!isHealable() && brain_.PurposeObject is PoliticMonster
	                 && SideType == (brain_.PurposeObject as PoliticMonster).SideType)
	            {
	                fsmSub_.transition(this.stateEmpty_);
	                fsm_.transition(this.stateIdlingFunc_);
	                return ACHIEVED;
	            }
				fsmSub_.transition(stateAttacking_AttackingFunc_);
				return ACHIEVED;
			}
			
			// ガイドの状態によっては、キャンセルする
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();
			}
			
			{
				// Same budget loop as moving, following the detour points; run returning 0 means a
				// detour point was reached.
				var speed = getMoveSpeed();
				while (speed > 0)
				{
					var remind = run(this.avoidingPath_[0], speed);
					speed -= remind;
					
					bool isGoal = remind == 0.0f;
					
					if ( isGoal )
					{
						avoidingPath_.RemoveAt(0);
						if (0 == avoidingPath_.Count)
						{
							fsmSub_.transition(stateMovingFunc_);
							break;
						}
						else {
							nextRotate_ = LookRotate_(avoidingPath_[0]);
						}
					}
					
					
					// 攻撃できるポジションかどうかチェック
					if( !attackAbility_.isPriorMove_ && (
							( brain_.PurposeTargetPoint != null && attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint ) )
							||
							( brain_.targetPointWatcher_.TargetPoint != null && attackAbility_.canSingleAttack(Position, brain_.targetPointWatcher_.TargetPoint) )
					)){
						// モンスターが兵舎( 厳密には兵舎の目的地 )を目指していた場合、射程に入っていても攻撃しない
			            if (!isHealable() && brain_.PurposeObject is PoliticMonster
			                 && SideType == (brain_.PurposeObject as PoliticMonster).SideType)
			            {
			                fsmSub_.transition(this.stateEmpty_);
			                fsm_.transition(this.stateIdlingFunc_);
			                return ACHIEVED;
			            }
						fsmSub_.transition(stateAttacking_AttackingFunc_);
						return ACHIEVED;
					}
				}
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		
		return ACHIEVED;
	}
	
	/// <summary>
	/// Firing state. It recomputes the cooldown and hit frame on each cycle, re-checks target and
	/// range, and fires once per animation loop through attack_.
	/// </summary>
	private int stateAttacking_Attacking(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			// Cooldown scaled by the ATK_SP buff rate; for example, an interval of 75 with rate
			// 1.5 gives 50 frames. The first hit comes after hitTimingInit_ frames.
			attackIntervalCounter_ = ope_.FrameCount + (int)( attackInterval_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
			hitTimingCounter_ = ope_.FrameCount + hitTimingInit_;	
			
			tl_.clear();
			isAlreadyFire_ = false;
			brain_.clearIgnoreList();
			
			// Healers do not fire at targets with full HP or at targets of the opposite side; they
			// go back to idling and moving.
			if( isHealable() ){
				if( brain_.PurposeTargetPoint.IsHpFull ){
					// HP全快だったら攻撃しない
					fsm_.transition(stateIdlingFunc_);
					fsmSub_.transition(stateMovingFunc_);
					break;
				}
				else if( (brain_.PurposeObject as PoliticObject) != null && ( brain_.PurposeObject as PoliticObject ).SideType == Side.getOpposite(side_) ){
					// 回復対象が違うサイドだったら、攻撃しない
					fsm_.transition(stateIdlingFunc_);
					fsmSub_.transition(stateMovingFunc_);
					break;
				}
			}
			
			// A missing point, a range mismatch, a dead point or no watcher sends the unit back
			// to idling.
			if ((brain_.PurposeTargetPoint == null) || (((byte) brain_.PurposeTargetPoint.Range & (byte) AttackRange) == 0) 
				|| brain_.PurposeTargetPoint.IsDead || brain_.targetPointWatcher_.TargetPoint == null)
			{
				// 攻撃目標がもうない場合は，モンスターを再考させる
				if (!fsm_.equals(stateDeadlyBombing_))
				{
					fsm_.transition(stateIdlingFunc_);
				}
			}
			else {
				// Starts the attack animation and the loop count the next shot compares against.
				updateAttackAnimation ();
				shootLoopCount_ = animationLoopCount_();
				shootLoopCount_ = 0;
			}
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			tl_.step();
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();
			}
		
			if (monsterMgr_.isDroneNow(summonUserId_) && brain_.guideObj_ != null) {
				fsmSub_.transition(this.stateEmpty_);
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}
			
			// Each cooldown end starts a new attack cycle: new counters, target and range checks,
			// then a new animation.
			if (ope_.FrameCount >= attackIntervalCounter_ && attackInterval_ > 0)
			{
				attackIntervalCounter_ = ope_.FrameCount + (int)( attackInterval_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
				hitTimingCounter_ = ope_.FrameCount + (int)( hitTiming_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
				
				if ((brain_.PurposeTargetPoint == null) || (((byte) brain_.PurposeTargetPoint.Range & (byte) AttackRange) == 0) 
					|| brain_.PurposeTargetPoint.IsDead || brain_.targetPointWatcher_.TargetPoint == null)
				{
					// 攻撃目標がもうない場合は，モンスターを再考させる
					if (!fsm_.equals(stateDeadlyBombing_))
					{
						fsm_.transition(stateIdlingFunc_);
					}					break;
				}
				
				// Healed targets at full HP send the healer off to research.
				if( 
					isHealable() && brain_.PurposeTargetPoint.IsHpFull 
				){
					fsm_.transition(stateResearch_);
					fsmSub_.transition(stateMovingFunc_);
					break;
				}
				
				// 射程外にいたら移動し直す
				if( !attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint) ){
					// A target out of range sends the unit back to moving instead of firing.
					fsmSub_.transition(stateMovingFunc_);
					break;
				}
				
				{
					//---
					PoliticTargetPoint tgt = brain_.PurposeTargetPoint;
					PoliticTargetPoint tgt_2 = brain_.targetPointWatcher_.TargetPoint;
	
					// 目的地が破損していた場合や、存在しなくなった場合、モンスターを再考させる
					if (null == tgt || null == tgt_2)
					{
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
				}
				updateAttackAnimation ();
				shootLoopCount_ = animationLoopCount_();
			}
			
			if (readyToFire()) 
			{
				// Fires only while the attack pose is showing, which excludes the wait pose.
				if (ptns_ == PoliticCharacter.attackPtns_g) {
					var monster = brain_.PurposeObject as PoliticMonster;
					// The drone's guide monster is not treated as a monster target, so it gets no
					// cover-fire call.
					if (monster == monsterMgr_.targetDrone_(summonUserId_)) {
						monster = null;
					}

					// Non-prior-move units re-check range just before the shot; healers only need
					// both points to exist.
					if (!attackAbility_.isPriorMove_) {
						var target = brain_.PurposeTargetPoint;
						var target_2 = brain_.targetPointWatcher_.TargetPoint;
						bool isNoTarget = false;
						if( !isHealable() ){
							isNoTarget = ( target == null || !attackAbility_.canSingleAttack(Position, target )
								|| target_2 == null || !attackAbility_.canSingleAttack(Position, target_2) );
						}
						else {
							isNoTarget = ( target == null || target_2 == null );
						}
						
						if( isNoTarget ){
							fsmSub_.transition (stateEmpty_);
							fsm_.transition (stateIdlingFunc_);
							return ACHIEVED;
						}
					}
					
                    // Hitting a monster asks nearby allies for cover fire and tells the victim it
                    // was targeted.
                    if (null != monster && !isHealable())
                    {
                        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
                        PoliticMonsterManager mmMgr = map.MonsterManager;
                        PoliticMonsterRequestBoard reqBoard = mmMgr.RequestBoard;
                        reqBoard.postCoverFireRequest(monster, this);
                        monster.notifyTargetedFunc_(this);
                    }
                    
                    PoliticTargetPoint[] targetPoints = brain_.PurposeObject.getTargetPoints();
                    // Fires only if the purpose still has a point at that id.
                    if( targetPoints != null && targetPoints.Length > brain_.PurposeTargetPoint.Id ){
                        attack_(brain_.PurposeObject, brain_.PurposeTargetPoint.Id);
					}
					isAlreadyFire_ = true;
				}
			} // <- 撃ち終わったら2度と撃たない
			
			// When the animation loops after a shot, the wait pose starts and the unit may fire
			// again in it, unless a healer's target is now full.
			if (isAlreadyFire_ && animationLoopCount_() != shootLoopCount_)
			{
				updateWaitAnimation_();
				shootLoopCount_ = animationLoopCount_();
				if( isHealable() && brain_.PurposeTargetPoint.IsHpFull ){
					fsm_.transition(stateResearch_);
					break;
				}
				// 攻撃待ちアニメーション中に撃てるように
				isAlreadyFire_ = false;
			}
			break;
		case FSMBase.Signal.Exit:
			shootLoopCount_ = 0;
			model_.IsAnimationLoop = true;
			isAlreadyFire_ = false;
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Attacks the first wall in PassWalls on the same cooldown rules as attacking, until the wall
	/// dies, leaves range or a broken-wall notice asks for a new path.
	/// </summary>
	private int stateAttacking_BreakingWall(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			attackIntervalCounter_ = ope_.FrameCount + (int)( attackInterval_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
			hitTimingCounter_ = ope_.FrameCount + hitTimingInit_;	
			nextRotate_ = LookRotate_(brain_.PurposeTargetPoint.WorldPosition);
			isAlreadyFire_ = false;
			brain_.clearIgnoreList();
			
			updateAttackWallAnimation ();
			shootLoopCount_ = animationLoopCount_();
			shootLoopCount_ = 0;
			
			// Breaking a wall gives the Jumper flag back if it was waiting to be restored.
			if( isNeedResetJump_ ){
				isNeedResetJump_ = false;
				special_ |= PoliticMonster.Special.Jumper;
			}
			break;
		case FSMBase.Signal.Update:
			brain_.step();

			// ガイドの状態によっては、キャンセルする
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();
			}
			
			if (monsterMgr_.isDroneNow(summonUserId_) && brain_.guideObj_ != null) {
				fsmSub_.transition(this.stateEmpty_);
				fsm_.transition(this.stateIdlingFunc_);
				return ACHIEVED;
			}
			
			{
				var building = brain_.PassWalls[0];
				if (ope_.FrameCount >= attackIntervalCounter_ && attackInterval_ > 0)
 				{
					attackIntervalCounter_ = ope_.FrameCount + (int)( attackInterval_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
					hitTimingCounter_ = ope_.FrameCount + (int)( hitTiming_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
					
					// A dead wall is dropped and the unit moves on.
					if (building.IsDead) {
						brain_.PassWalls.RemoveAt(0);
						fsmSub_.transition(this.stateMovingFunc_);
						break;
					}
					
					// 射程外にいたら移動し直す
					if (!attackAbility_.canSingleAttack(Position, building.getTargetPoints()[0]))
					{
						if (building.IsDead)
						{
							brain_.PassWalls.RemoveAt(0);							
						}
						fsmSub_.transition(this.stateMovingFunc_);
						break;
					}
					
					//---
					PoliticTargetPoint targetPoint = brain_.PurposeTargetPoint;
					PoliticTargetPoint targetPoint_2 = brain_.targetPointWatcher_.TargetPoint;
					
					// A purpose that has gone also ends the wall attack.
					if (null == targetPoint || targetPoint.IsDead || null == targetPoint_2 || targetPoint_2.IsDead)
					{
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
					
					updateAttackWallAnimation ();
					shootLoopCount_ = animationLoopCount_();
				}

				// The wall is hit as target point 0 through attack_.
				if (readyToFire() && ptns_ == PoliticCharacter.attackPtns_g)
				{
					//---
					PoliticTargetPoint targetPoint = brain_.PurposeTargetPoint;
					PoliticTargetPoint targetPoint_2 = brain_.targetPointWatcher_.TargetPoint;
					
					// 目的地が破損していた場合や、存在しなくなった場合、モンスターを再考させる
					if (null == targetPoint || targetPoint.IsDead || null == targetPoint_2 || targetPoint_2.IsDead)
					{
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
					
					attack_(building, 0);
					isAlreadyFire_ = true;
				}

				if (isAlreadyFire_ && animationLoopCount_() != shootLoopCount_)
				{
					updateWaitAnimation_();
					shootLoopCount_ = animationLoopCount_();
					isAlreadyFire_ = false;
				}
				
				// When a wall breaks and a new path can be requested, the unit also picks a fresh
				// purpose.
				if (isWallBroken_ && brain_.requestPath())
				{
					brain_.decideNextPurpose();
					fsmSub_.transition(this.stateAttacking_FindingPath_);
				}
			}
			break;
		case FSMBase.Signal.Exit:
			shootLoopCount_ = 0;
			model_.IsAnimationLoop = true;
			isAlreadyFire_ = false;
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Jumps the wall ahead. Enter skips the wall nodes to find a landing point past them; Update
	/// moves there on a sine arc at triple speed, and Exit puts the unit back at its air height.
	/// </summary>
	private int stateAttacking_JumpingOverWall(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			// Without a path there is nothing to jump along.
			if ((null == brain_.Path) || (0 == brain_.Path.Count))
			{
				fsmSub_.transition(this.stateAttacking_FindingPath_);
				break;
			}
			
			pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			
			updateAnimation_(PoliticCharacter.movePtns_g);
			
			tl_.clear();
			
			// 着地点を決めない場合は、通常の移動に戻りたいので、初期値は低く設定する
			distanceToLandingPoint_ = 1.0f;
			
			// Walks the path from the unit's position, dropping wall nodes, until the first node
			// that is not a live wall.
			Vector3 basePos = Position;
			PoliticMap map10 = ServiceLocator<PoliticMap>.Instance;
			while (true)
			{
				Vector3 destPos = brain_.Path[0];
				var destGrid = map10.Field.MainGrid.getWorldToGridPosition (destPos);
				var facility = map10.Field.MainGrid.get(destGrid);
				// A free cell becomes the landing target.
				if (null == facility || !facility.IsCategoryWall || facility.IsDead)
				{
					// 壁ではない施設に当たるまでパスを飛ばす
					var posDelta = destPos - basePos;
					var distance = posDelta.magnitude;
					// The landing point lies (distance + cell)/2 along the leg from the last base;
					// for example, a 64-unit leg with 32-unit cells gives a ratio of 0.75, so the
					// unit lands 48 units along.
					var posRatio = (distance + PoliticField.passingCellSizeBin_g) / 2 / distance;
					landingPoint_ = posDelta * posRatio + basePos;
					distanceToLandingPoint_ = (landingPoint_ - Position).magnitude;
					break;
				}
				else if( brain_.PassWalls.Count == 0 ) { // 壁を破壊しながら向かう
					// With no pass walls listed, the wall is handled by finding a new path.
					fsmSub_.transition(this.stateAttacking_FindingPath_);
					break;
				} 
				else {
					// Walls in the path are consumed along with their nodes.
					if (facility == brain_.PassWalls [0]) {
						brain_.PassWalls.RemoveAt (0);
					}
					brain_.Path.RemoveAt(0);
					
					// A path made only of walls: offense units force wall attacks and find a new
					// path; defense units give up and idle.
					if (brain_.Path.Count == 0)
					{
						this.IsIgnoreStraightPath = true;
						
						if (side_ == Side.Type.Offense) {
							this.IsForceAttackWall = true;

							fsmSub_.transition(this.stateAttacking_FindingPath_); 
						} else {
							this.fsmSub_.transition(this.stateEmpty_);
							this.fsm_.transition(this.stateIdlingFunc_);
						}
						
						return ACHIEVED;
					}
					basePos = destPos;
				}
			}
			
			// Tripled speed for the jump; Exit sets it back to 1.
			moveJumpSpeedRatio_ = 3.0f;
			
			moveSpeed_ = getMoveSpeed();
			
			nextRotate_ = LookRotate_(landingPoint_);
			break;
			
		case FSMBase.Signal.Update:
			brain_.step();

			// 目的位置までひたすら触手マニピュレーターを伸ばして、
			// 着地地点に移動する。
			Vector3 tmpPos = Position;
			tmpPos.y = 0.0f;
			float dist = (landingPoint_ - tmpPos ).magnitude;
			
			// ratio is the remaining distance over the initial distance, clamped to 0..1. Height
			// is sin(ratio·π)·100 above the air height, so it peaks 100 up at the midpoint and is
			// 0 at both ends.
			float ratio = dist/this.distanceToLandingPoint_;
			ratio = Mathf.Clamp(ratio, 0f, 1f);
			
			Vector3 tmpPos2 = Position;
			tmpPos2.y = Mathf.Sin(ratio*Mathf.PI) * 100.0f + this.DefaultAirHeight;
			Position = tmpPos2;
			
			var speed = getMoveSpeed();
			while (speed > 0)
			{
				var speedBuf = run(landingPoint_, speed);
				speed -= speedBuf;
				
				if (0 == speedBuf)
				{
					// Reaching the landing point ends the jump in research, which picks the next
					// purpose.
					fsmSub_.transition(stateResearch_);
					break;
				}
			}
			break;
		case FSMBase.Signal.Exit:
			// Exit always restores height and speed, whichever state the jump is left for.
			Vector3 tmpPos3 = Position;
			tmpPos3.y = this.DefaultAirHeight;
			Position = tmpPos3;
			
			moveSpeed_ = getMoveSpeed();
			
			moveJumpSpeedRatio_ = 1.0f;
			break;
		}
		return ACHIEVED;
	}

	#region Guide
	
	/// <summary>
	/// ガイド状態のState
	/// </summary>
	public FSMBase.State stateGuide_ { get; protected set; }
	
	/// <summary>
	/// ガイド状態の経路探索のState
	/// </summary>
	public FSMBase.State stateGuide_FindingPath_ { get; protected set; }
	
	/// <summary>
	/// ガイド状態の移動のState
	/// </summary>
	public FSMBase.State stateGuide_Moving_ { get; protected set; }
	
	/// <summary>
	/// ガイド状態の壁ジャンプのState
	/// </summary>
	public FSMBase.State stateGuide_JumpingOverWall_ { get; protected set; }
	
	/// <summary>
	/// ガイド状態の壁破壊のState
	/// </summary>
	public FSMBase.State stateGuide_BreakingWall_ { get; protected set; }
	
	/// <summary>
	/// ガイド状態の障害物回避のState
	/// </summary>
	public FSMBase.State stateGuide_AvoidingObstacle_ { get; protected set; }

	/// <summary>
	/// ガイド中のステート
	/// </summary>
	/// <returns></returns>
	/// <param name="signal">Signal.</param>
	private int stateGuide(int signal)
	{
		// Parent guide state. It runs the guide sub machine and, outside wall jumps, falls back to
		// idling or ends the battle when the target is gone.
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			// Guide movement always starts with finding a path.
			fsmSub_.transition(this.stateGuide_FindingPath_);
			
			if (isFirstAim_)
			{
				isFirstAim_ = false;
				if (brain_.PurposeObject != null)
				{
					brain_.PurposeObject.aim(brain_.PurposeTargetPoint.Id);
				}
			}
			break;
		case FSMBase.Signal.Update:
			fsmSub_.update();
			
			if (!fsmSub_.equals(this.stateGuide_JumpingOverWall_))
			{
				// Same target loss check as stateAttacking, without the trap test.
				if (ope_.FrameCount >= attackIntervalCounter_ && attackInterval_ > 0)
				{
					if (null == brain_.PurposeTargetPoint || brain_.PurposeTargetPoint.IsDead || brain_.targetPointWatcher_.TargetPoint == null)
					{
						if (!isEndBattle)
						{
							fsm_.transition(this.stateIdlingFunc_);
						}
						else
						{
							notifyEndOfBattle();
						}
					}
				}
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Requests a path to the guide point when the brain has one, or to the purpose otherwise.
	/// </summary>
	private int stateGuide_FindingPath(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			tl_.clear();
			
			isFoundPath_ = false;
			isWallBroken_ = false;
			monsterMgr_.PathFinderManager.wallCostRate = wallCostRate_;
			if (!brain_.isRequestingPath())
			{
				// A guide point routes to a position instead of a target.
				if (brain_.isGuidePoint) {
					brain_.requestPathByPosition(brain_.guidePos_);
				}
				else {
					brain_.requestPath();	
				}
			}
			
			// Without a drone, and for units that are not healers, the guide is dropped and a new
			// purpose chosen, both on entry and when the path arrives.
			if (!isHealable() && !monsterMgr_.isDroneNow(this.summonUserId_))
			{
				brain_.cancelGuideObj();
				brain_.decideNextPurpose();
			}
			
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			// Same found-or-retry handling as stateAttacking_FindingPath, moving into the guide
			// slot.
			if (isFoundPath_)
			{
				if (!isHealable() && !monsterMgr_.isDroneNow(this.summonUserId_))
				{
					brain_.cancelGuideObj();
					brain_.decideNextPurpose();
				}
				
				fsmSub_.transition(this.stateGuideFunc_);
			}
			else if (!brain_.isRequestingPath())
			{
				fsmSub_.transition(this.stateGuide_FindingPath_);
			}
			break;
		case FSMBase.Signal.Exit:
			brain_.cancelPath();		// 経路探索を解除する
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Like stateAttacking_Moving, but on guide paths. Reaching attack range switches to attacking
	/// only when the guide rules allow, and walls are jumped or broken through the guide sub
	/// states.
	/// </summary>
	private int stateGuide_Moving(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			if ((null == brain_.Path) || (0 == brain_.Path.Count) || ((null != brain_.PurposeObject) && (brain_.PurposeTargetPoint.IsDead)))
			{
				// この状況は構造的におかしい．ターゲットを失って左上に這っていくモンスターをつくる
				// どちらかというとモンスターがとる行動はわかっているのだけれど，
				// パスを求められないような状況になっていることが問題のような気がする
				// がターゲットのロストなんてモンスターからしたらそもそもありえないため
				// 強制的に経路を再計算させPurposeに行くようにさせる．
				fsmSub_.transition(this.stateGuide_FindingPath_); 
				break;
			}
			
			//------- その次の目的地を決めます．
			// 寄り道移動も終了したので次のwayPoint目的地を探す
			pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			
			tl_.clear();
			
			makeWayPoint(Position, brain_.Path[0]);
			
			moveSpeed_ = getMoveSpeed();
			
			if (isEnableWayPoint_)
			{
				nextRotate_ = LookRotate_(wayPoint_);
			}
			else {
				nextRotate_ = LookRotate_(brain_.Path[0]);
			}
			
			updateAnimation_(PoliticCharacter.movePtns_g);
			
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			// Same 250-frame purpose check as attacking, but it restarts guide path finding.
			if (ope_.FrameCount >= pathFindingInterval_)
			{
				// 目的地が破損していたのであれば、Pathの再設定を行う
				if ((brain_.PurposeObject == null) || ((brain_.PurposeObject != null) && ((brain_.PurposeTargetPoint.IsDead) || (((byte) brain_.PurposeTargetPoint.Range & (byte) AttackRange) == 0))))
				{
					fsmSub_.transition(this.stateGuide_FindingPath_);
					break;
				}
				pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			}
			
			if ((brain_.Path == null) || (0 == brain_.Path.Count))
			{
				fsmSub_.transition(this.stateGuide_FindingPath_);
				break;
			}
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					updateAnimation_(PoliticCharacter.idlePtns_g);
					break;
				}
			}
			
			if(brain_.PassWalls.Count > 0) {
				PoliticBuilding buildingBuffer = brain_.PassWalls[0];
				if(buildingBuffer.IsDead) {
					brain_.PassWalls.RemoveAt(0);
				}
			}
			
			// ガイドの状態によっては、キャンセルする
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();
			}
			
			var map2 = ServiceLocator<PoliticMap>.Instance;
			{
				var speed = getMoveSpeed();
				while (speed > 0)
				{
					var pos = brain_.Path[0];
					
					if (isEnableWayPoint_)
					{
						float remind = run(wayPoint_, speed);
						if (0 == remind)
						{
							isEnableWayPoint_ = false;
						}
						speed -= remind;
					}
					else {
						speed -= run(pos, speed);
					}
						

					Vector2 currentGrid = map2.Field.MainGrid.getWorldToGridPosition(this.Position);
					Vector2 nextGrid = map2.Field.MainGrid.getWorldToGridPosition(pos);
					
					if (brain_.IsSetGuide() || brain_.IsChangeGuide())
					{
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
					// 攻撃できるポジションかどうかチェック
					if (attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint))
					{
						// 0 means attacking is allowed. While moving to a guide point, it is
						// allowed only within one cell on both axes; for example, guide cell (10,
						// 10) and unit cell (11, 9) qualify. A non-cover-fire unit that still
						// holds a guide object at a point must be on the guide cell itself.
						int isGuideCondition = 0;
						if (brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.MoveToGuide && brain_.isGuidePoint) {
							isGuideCondition = 1;
							if (brain_.guideGrid_ == currentGrid || (Mathf.Abs(brain_.guideGrid_.x - currentGrid.x) < 2 && Mathf.Abs(brain_.guideGrid_.y - currentGrid.y) < 2)) {
								isGuideCondition = 0;
							}
						}
						
						if (brain_.CurrentPurpose != PoliticBrains.MonsterBrain.Purpose.AttackCoverFire &&
						    brain_.guideObj_ != null && brain_.isGuidePoint) 
						{
							isGuideCondition = 1;
							if (brain_.guideGrid_ == currentGrid) {
								isGuideCondition = 0;
							}
						}
						
						// Allowed: drop the guide and switch both machines to attacking.
						if (isGuideCondition == 0) {
							brain_.cancelGuideObj();
							fsm_.transition(stateAttacking_);
							fsmSub_.transition(this.stateAttacking_AttackingFunc_);
							return ACHIEVED;
						}
					}
					
					// 壁を飛び越えられるなら、飛び越える
					if (brain_.PassWalls.Count > 0)
					{
						// Jumpers jump the next wall; others break it when isAttackTargetWall says
						// so.
						PoliticBuilding wallBuf = brain_.PassWalls[0];
						if (isJumpable(wallBuf))
						{
							PoliticBuilding facBuf;
							
							facBuf = map2.Field.MainGrid.get(nextGrid);
							if (facBuf != null && facBuf == wallBuf)
							{
								fsmSub_.transition(this.stateGuide_JumpingOverWall_);
								return ACHIEVED;
							}
						}
						else if (this.isAttackTargetWall(wallBuf)) {
							fsmSub_.transition(this.stateGuide_BreakingWall_);
							return ACHIEVED;
						}
					}
					
					
					if (brain_.PassFacilities.Count > 0) 
					{
						// 施設を避けないといけなくなったなら、それらを避ける
						PpfFacilityInfo fac = brain_.PassFacilities[0];
						// Only the first facility is checked. Obstacles and signboards are walked
						// around, and so is any building that is not the purpose.
						if(!isEnableWayPoint_ && fac.entryGrid == nextGrid)
						{
							bool isSplit = false;
							
							if (fac.building.IsCategoryObstacle || fac.building.IsCategoryExObstacle ||
							    fac.building.IsCategorySignboard) 
							{
								isSplit = true;
							}
							else {
								PoliticBuilding targetObj = brain_.PurposeObject as PoliticBuilding;
								if ( targetObj != null )
								{
									if (targetObj.MapShortId != fac.building.MapShortId)
									{
										isSplit = true;
									}
								}
							}
							
							if (isSplit)
							{
								fsmSub_.transition(this.stateGuideAvoidFunc_);
								return ACHIEVED;
							}
						}
                    }
					
					// The end of the path means the guide leg is done: path finding restarts and
					// the guide is dropped.
					if (currentGrid == nextGrid)
					{
						Vector3 removed = brain_.Path[0];
						brain_.Path.RemoveAt(0);
						if (brain_.Path.Count == 0)
						{
							fsmSub_.transition(this.stateGuide_FindingPath_);
							brain_.cancelGuideObj();
							return ACHIEVED;
						}
						else {
							makeWayPoint(removed, brain_.Path[0]);	// 目的地を設定
							
							if (isEnableWayPoint_)
							{
								nextRotate_ = LookRotate_(wayPoint_);
							}
							else {
								nextRotate_ = LookRotate_(brain_.Path[0]);
							}
						}
					}
				}
			}
			
			// 本体破壊通知の受信
			if (isWallBroken_ && brain_.requestPath())
			{
				fsmSub_.transition(this.stateGuide_FindingPath_);
			}
			
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	private bool isAttackTargetWall(PoliticBuilding wall)
	{
		// A wall out of range is never attacked.
		if (!attackAbility_.canSingleAttack(Position, wall.getTargetPoints()[0]))
		{
			return false;
		}
		
		// With a monster purpose, any wall in range is worth breaking.
		if ((brain_.PurposeObject as PoliticMonster) != null)
		{
			return true;
		}
		
		// Otherwise the same test as the moving state: break it when the purpose lies outside the
		// shot band measured from the wall.
		PoliticTargetPoint targetPointBf = wall.getTargetPoints()[0];
		Vector3 positionDelta = brain_.PurposeTargetPoint.WorldPosition - targetPointBf.WorldPosition;
		float distanceFromTargetPointBf = positionDelta.magnitude + targetPointBf.Radius;
		if (distanceFromTargetPointBf > this.attackAbility_.ShotFar ||
			distanceFromTargetPointBf < this.attackAbility_.ShotNear)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Wall attack for guide movement. It returns to the guide slot when the wall dies or is out of
	/// range.
	/// </summary>
	private int stateGuide_BreakingWall(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			attackIntervalCounter_ = ope_.FrameCount + (int)( attackInterval_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
			hitTimingCounter_ = ope_.FrameCount + hitTimingInit_;	
			nextRotate_ = LookRotate_(brain_.PurposeTargetPoint.WorldPosition);
			isAlreadyFire_ = false;
			brain_.clearIgnoreList();
			
			updateAttackWallAnimation ();
			shootLoopCount_ = animationLoopCount_();
			shootLoopCount_ = 0;
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			{
				// Expects PassWalls to be non-empty while this state runs.
				var building = brain_.PassWalls[0];
				if (ope_.FrameCount >= attackIntervalCounter_ && attackInterval_ > 0)
 				{
					attackIntervalCounter_ = ope_.FrameCount + (int)( attackInterval_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
					hitTimingCounter_ = ope_.FrameCount + (int)( hitTiming_ / damageParameter_.base_.getBufRate(BuffCategory.ATK_SP) );
					
					if (building.IsDead) {
						brain_.PassWalls.RemoveAt(0);
						fsmSub_.transition(this.stateGuideFunc_);
						break;
					}
					
					// 射程外にいたら移動し直す
					if (!attackAbility_.canSingleAttack(Position, building.getTargetPoints()[0]))
					{
						if (building.IsDead)
						{
							brain_.PassWalls.RemoveAt(0);							
						}
						fsmSub_.transition(this.stateGuideFunc_);
						break;
					}
					
					// ガイドの状態によっては、キャンセルする
					if (!brain_.IsGuideAlive())
					{
						brain_.cancelGuideObj();
					}
					
					// Drone guidance overrides the wall attack.
					if (monsterMgr_.isDroneNow(this.summonUserId_) && brain_.guideObj_ != null) {
						fsmSub_.transition(this.stateEmpty_);
						fsm_.transition(this.stateIdlingFunc_);
						return ACHIEVED;
					}
					
					updateAttackWallAnimation ();
					shootLoopCount_ = animationLoopCount_();
				}
				
				if (readyToFire() && ptns_ == PoliticCharacter.attackPtns_g)
				{
					attack_(building, 0);
					isAlreadyFire_ = true;
				}
				
				if (isAlreadyFire_ && animationLoopCount_() != shootLoopCount_)
				{
					updateWaitAnimation_();
					shootLoopCount_ = animationLoopCount_();
					isAlreadyFire_ = false;
				}
				
				// Checked every frame as well as on cooldown ends, so a wall killed by others also
				// ends the state.
				if (building.IsDead)
				{
					brain_.PassWalls.RemoveAt(0);
					fsmSub_.transition(this.stateGuideFunc_);
				}
				else if (isWallBroken_ && brain_.requestPath())
				{
					fsmSub_.transition(this.stateGuide_FindingPath_);
				}
			}
			break;
		case FSMBase.Signal.Exit:
			shootLoopCount_ = 0;
			model_.IsAnimationLoop = true;
			isAlreadyFire_ = false;
			break;
		}
		return ACHIEVED;
	}
	
		/// <summary>
		/// Guide version of the detour. When the detour ends within two cells of the guide, the
		/// unit switches to attacking.
		/// </summary>
		private int stateGuide_AvoidingObstacle(int signal)
	{
		switch (signal) {
		case FSMBase.Signal.Enter:
			updateAnimation_(PoliticCharacter.movePtns_g);
			
			tl_.clear();
			
			PoliticMap map3 = ServiceLocator<PoliticMap>.Instance;
			{
				var fac = brain_.PassFacilities[0];
				brain_.PassFacilities.RemoveAt (0);
				obstacleBuilding_ = fac.building;
				
				//--------------
				Vector3 inter1 = fac.entryPosition;
				Vector3 inter2 = fac.exitPosition;
				// Same clipping as stateAttacking_AvoidingObstacle; with no crossing, guide moving
				// resumes.
				var success = Clipper.clipLineByRect(Position, inter2, fac.rect, out inter1, out inter2);
				
				if (success)
				{
					makeAvoidingPath(inter1, inter2, fac.rect);
				}
				else {
					//-------------
					// 避け先に進めない場合はスルー
					fsmSub_.transition(this.stateGuideFunc_);
					return ACHIEVED;
				}
				
				//-------------
				// 避け先通過済みのパスを削除
				while (brain_.Path.Count > 0)
				{
					var targetGrid = map3.Field.MainGrid.getWorldToGridPosition (brain_.Path [0]);
					if (targetGrid == fac.exitGrid) {
						break;
					}
					brain_.Path.RemoveAt(0);
				}

				nextRotate_ = LookRotate_(avoidingPath_[0]);
			}
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			
			if (brain_.receiveRequest())
			{
				if (transitStateByBrainPurpose(true))
				{
					break;
				}
			}
			
			if (!brain_.IsGuideAlive())
			{
				brain_.cancelGuideObj();
			}
			
			{
				var speed = getMoveSpeed();
				while (speed > 0)
				{
					var remind = run(this.avoidingPath_[0], speed);
					speed -= remind;
					
					bool isGoal = remind == 0.0f;
					
					if ( isGoal )
					{
						avoidingPath_.RemoveAt(0);
						if (0 == avoidingPath_.Count)
						{
							// The guide slot is entered first; the attack switch below replaces it
							// when the unit is close enough.
							fsmSub_.transition(this.stateGuideFunc_);
							
							if (brain_.IsGuideAlive())
							{
								Vector2 currentGrid = PoliticMap.Instance.Field.MainGrid.getWorldToGridPosition(this.Position);
								// Close enough means within two cells on both axes; for example,
								// guide cell (10, 10) and unit cell (12, 8) qualify.
								if (brain_.guideGrid_ == currentGrid || (Mathf.Abs(brain_.guideGrid_.x - currentGrid.x) < 3 && Mathf.Abs(brain_.guideGrid_.y - currentGrid.y) < 3))
								{
									brain_.cancelGuideObj();
									fsm_.transition(stateAttacking_);
									fsmSub_.transition(this.stateAttacking_AttackingFunc_);
								}
							}
							
							break;
						}
						else {
							nextRotate_ = LookRotate_(avoidingPath_[0]);
						}
					}
					
				}
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		
		return ACHIEVED;
	}
	
	/// <summary>
	/// ガイド状態のジャンプ状態
	/// </summary>
	private int stateGuide_JumpingOverWall(int signal)
	{
		// Guide version of the wall jump. Here any wall cell, dead or alive, is jumped over, and
		// running out of path returns to guide path finding.
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			if ((null == brain_.Path) || (0 == brain_.Path.Count))
			{
				fsmSub_.transition(this.stateGuide_FindingPath_);
				break;
			}
			
			pathFindingInterval_ = ope_.FrameCount + 250;	// 5秒
			
			updateAnimation_(PoliticCharacter.movePtns_g);
			
			tl_.clear();
			
			// 着地点を決めない場合は、通常の移動に戻りたいので、初期値は低く設定する
			distanceToLandingPoint_ = 1.0f;
			
			Vector3 basePos = Position;
			PoliticMap map10 = ServiceLocator<PoliticMap>.Instance;
			while (true)
			{
				Vector3 destPos = brain_.Path[0];
				var destGrid = map10.Field.MainGrid.getWorldToGridPosition (destPos);
				var facility = map10.Field.MainGrid.get(destGrid);
				
				// 壁ではない施設にあたったらやめたい
				if (null == facility || !facility.IsCategoryWall)
				{
					// Same landing point rule as stateAttacking_JumpingOverWall.
					var posDelta = destPos - basePos;
					var distance = posDelta.magnitude;
					var posRatio = (distance + PoliticField.passingCellSizeBin_g) / 2 / distance;
					landingPoint_ = posDelta * posRatio + basePos;
					distanceToLandingPoint_ = (landingPoint_ - Position).magnitude;
					break;
				}
				else if( brain_.PassWalls.Count == 0 ) { // 壁を破壊しながら向かう
					fsmSub_.transition(this.stateGuide_FindingPath_);
					break;
				} 
				else {
					if (facility == brain_.PassWalls [0]) {
						brain_.PassWalls.RemoveAt (0);
					}
					brain_.Path.RemoveAt(0);
					
					// Running out of nodes restarts path finding but still falls through to the
					// jump setup below.
					if (brain_.Path.Count == 0)
					{
						this.fsmSub_.transition (this.stateGuide_FindingPath_);
						
						break;
					}
					basePos = destPos;
				}
			}
			
			moveJumpSpeedRatio_ = 3.0f;
			
			moveSpeed_ = getMoveSpeed();
			
			nextRotate_ = LookRotate_(landingPoint_);
			
			break;
		case FSMBase.Signal.Update:
			brain_.step();

			// 目的位置までひたすら触手マニピュレーターを伸ばして、
			// 着地地点に移動する。
			Vector3 tmpPos = Position;
			tmpPos.y = 0.0f;
			float dist = (landingPoint_ - tmpPos ).magnitude;
				
			float ratio = dist/this.distanceToLandingPoint_;
			ratio = Mathf.Clamp(ratio, 0f, 1f);
			
			Vector3 tmpPos2 = Position;
			tmpPos2.y = Mathf.Sin(ratio*Mathf.PI) * 100.0f + this.DefaultAirHeight;
			Position = tmpPos2;
      
			var speed = getMoveSpeed();
			while (speed > 0)
			{
				var speedBuf = run(landingPoint_, speed);
				speed -= speedBuf;
				
				if (0 == speedBuf)
				{
					// Landing ends in research.
					fsmSub_.transition (this.stateResearch_);
					return ACHIEVED;
				}
			}
			break;
			
		case FSMBase.Signal.Exit:
			Vector3 tmpPos3 = Position;
			tmpPos3.y = this.DefaultAirHeight;
			Position = tmpPos3;
			
			moveJumpSpeedRatio_ = 1.0f;
			
			moveSpeed_ = getMoveSpeed();
			break;
		}
		return ACHIEVED;
	}
	#endregion
	
    /// <summary>
    /// 攻撃の属性異常を発動させます。
    /// </summary>
	private void attackStatusAilment(DamageParameter attacker)
	{
		// An ailment is applied only if none is running and the unit is not invincible, the attack
		// deals damage or is Barrier, the unit does not resist the type, and the chance roll in
		// isStatusAilment succeeds.
		if (this.curStatusAilmentType_ != DamageParameter.StatusAilmentType.None || this.isInvincible_) {
			return;
		}
		if (!attacker.attack_.isEnableDamage_ && attacker.attack_.statusAilmentType_ != DamageParameter.StatusAilmentType.Barrier) {
			return;
		}
		// Resistance is a bitmask of ailment types; any overlapping bit blocks the ailment.
		if ((this.damageParameter_.defense_.resistStatusAilmentType_ & (Int32)attacker.attack_.statusAilmentType_) > 0) {
			return;
		}
		if (!DamageParameter.isStatusAilment(attacker, this.damageParameter_)) {
			return;
		}
		
		// Dragons use the second colour of each pair.
		Int32 index = this.isDragon ? 1 : 0;
		Color newColor = defaultColor_;
		String ailmentEffectName = String.Empty;
		DamageParameter.AilmentParam param = attacker.attack_.statusAilmentStruct_[0];
		this.curStatusAilmentType_ = attacker.attack_.statusAilmentType_;
		
		switch (attacker.attack_.statusAilmentType_) {
		case DamageParameter.StatusAilmentType.Burn:
			newColor = fireAilmentColors_g[index];
			this.statusAilmentMoveSpeed_ = 1.0f;
			this.statusAilmentBurnDamage_ = (Int32)param.value_;
			// Burn keeps full speed and stores the per-tick damage.
			ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Burn - 1];
			break;
			
		case DamageParameter.StatusAilmentType.Ice:
			newColor = waterAilmentColors_g[index];
			// Ice stores a speed factor and recomputes the move speed at once.
			this.statusAilmentMoveSpeed_ = param.value_;
			this.moveSpeed_ = getMoveSpeed ();
			ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Ice - 1];
			break;
			
		case DamageParameter.StatusAilmentType.Blow:
			// Blow only stores extra knockback, which the damage overloads add to this hit.
			this.statusAilmentNockbackForce_ = param.value_;
			this.statusAilmentMoveSpeed_ = 1.0f;
			newColor = windAilmentColors_g[index];
			ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Blow - 1];
			break;
			
		case DamageParameter.StatusAilmentType.Poison:
			newColor = poisonAilmentColors_g[index];
			this.statusAilmentMoveSpeed_ = 1.0f;
			this.statusAilmentBurnDamage_ = (Int32)param.value_;
			ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Poison - 1];
			break;
			
		case DamageParameter.StatusAilmentType.NastyBress:
			// Rolls 0 to 100 from the attacker's damage generator; 50 or below becomes poison from
			// the first parameter, higher becomes ice from the second. The choice also rewrites
			// the attacker's ailment type.
			Int32 poisonRate = 50;
			Int32 rand = attacker.base_.getDmgRand(0, 100);

			if (poisonRate >= rand) {
				attacker.attack_.statusAilmentType_ = DamageParameter.StatusAilmentType.Poison;
				this.curStatusAilmentType_ = attacker.attack_.statusAilmentType_;
				newColor = poisonAilmentColors_g[index];
				this.statusAilmentMoveSpeed_ = 1.0f;
				this.statusAilmentBurnDamage_ = (Int32)param.value_;
				ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Poison - 1];
			}
			else {
				param = attacker.attack_.statusAilmentStruct_[1];
				attacker.attack_.statusAilmentType_ = DamageParameter.StatusAilmentType.Ice;
				this.curStatusAilmentType_ = attacker.attack_.statusAilmentType_;
				newColor = waterAilmentColors_g[index];
				this.statusAilmentMoveSpeed_ = param.value_;
				this.moveSpeed_ = getMoveSpeed ();
				ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Ice - 1];
			}
			break;
			
		case DamageParameter.StatusAilmentType.Slow:
			newColor = slowAilmentColors_g[index];
			this.statusAilmentMoveSpeed_ = param.value_;
			this.moveSpeed_ = getMoveSpeed ();
			ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Slow - 1];
			
			// Slow with a second parameter deals that value as immediate damage, and the unit dies
			// right away if that kills it.
			if (attacker.attack_.statusAilmentStruct_.Count > 1) {
				// ダメージ属性あり
				this.addBurnDamage((Int32)attacker.attack_.statusAilmentStruct_[1].value_);
				if (IsDead) {
					this.fsm_.transition(stateDie_Dead_);
				}
				else {
					PoliticMap map = PoliticMap.Instance;
					map.MonsterManager.emitDamageValue((Int32)attacker.attack_.statusAilmentStruct_[1].value_, 
						this.Position, Side.Type.Defense, statusAilmentHitParam_, this.targetManager_.TargetPoints[0].Radius, true);
				}
			}
			break;
			
		case DamageParameter.StatusAilmentType.Barrier:
			break;
		}
		
		if (!String.IsNullOrEmpty(ailmentEffectName)) {
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			map.EffectPlayer.play(ailmentEffectName, Position, Quaternion.identity, (DamageParameter)null, (System.Action)null);
		}
		
		// Blow has no duration; knockback ends it.
		if (this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Blow) {
			// 吹き飛ばしは実際には継続時間がない(ノックバック時に停止)
			return;
		}

		// Times are seconds converted to operator frames. The first tick comes one interval after
		// now, and the ailment ends at the end frame.
		this.statusAilmentTime_ = param.time_;
		this.statusAilmentEndFrame_ = this.ope_.FrameCount + PoliticUtil.sec2FFrameInt(this.statusAilmentTime_);
		this.statusAilmentInterval_ = param.interval_;
		this.statusAilmentInvokeFrame_ = this.ope_.FrameCount + PoliticUtil.sec2FFrameInt(this.statusAilmentInterval_);
		this.updateStatusAilment_ = this.updateStatusAilment;
		this.updateModelColor (newColor);
	}
	
    /// <summary>
    /// 吹き飛ばしの演出を演出を再生します。
    /// </summary>
	private void playWindStatusAilment()
	{
		// Replays the blow colour and effect when the unit enters stateBlown.
		Int32 index = this.isDragon ? 1 : 0;
		this.updateModelColor (windAilmentColors_g[index]);
		
		String ailmentEffectName = ailmentEffectNames_g[(Int32)DamageParameter.StatusAilmentType.Blow - 1];
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.EffectPlayer.play(ailmentEffectName, Position, Quaternion.identity, (DamageParameter)null, (System.Action)null);
	}
	
    /// <summary>
    /// 属性異常を更新します。
    /// </summary>
	private void updateStatusAilment()
	{
		// Death or the end frame clears the ailment before any further tick.
		if (this.IsDead || this.ope_.FrameCount >= this.statusAilmentEndFrame_) {
			this.resetStatusAilment();
			return;
		}
		
		if (this.ope_.FrameCount < this.statusAilmentInvokeFrame_) {
			return;
		}
		
		// The next tick is scheduled one interval later. Only burn and poison deal tick damage;
		// the other types end only by time.
		this.statusAilmentInvokeFrame_ = this.ope_.FrameCount + PoliticUtil.sec2FFrameInt(this.statusAilmentInterval_);
		switch (this.curStatusAilmentType_) {
		case DamageParameter.StatusAilmentType.Burn:
			this.addBurnDamage(this.statusAilmentBurnDamage_);
			if (IsDead) {
				this.fsm_.transition(stateDie_Dead_);
			}
			else {
				PoliticMap map = PoliticMap.Instance;
				map.MonsterManager.emitDamageValue(this.statusAilmentBurnDamage_, this.Position,
					Side.Type.Defense, statusAilmentHitParam_, this.targetManager_.TargetPoints[0].Radius, true);
			}
			break;
		case DamageParameter.StatusAilmentType.Ice:
			break;
		case DamageParameter.StatusAilmentType.Blow:
			break;
		case DamageParameter.StatusAilmentType.Poison:
			this.addBurnDamage(this.statusAilmentBurnDamage_);
			if (IsDead) {
				this.fsm_.transition(stateDie_Dead_);
			}
			else {
				PoliticMap map = PoliticMap.Instance;
				map.MonsterManager.emitDamageValue(this.statusAilmentBurnDamage_, this.Position,
					Side.Type.Defense, statusAilmentHitParam_, this.targetManager_.TargetPoints[0].Radius, true);
			}
			break;
		case DamageParameter.StatusAilmentType.NastyBress:
			break;
		case DamageParameter.StatusAilmentType.Slow:
			break;
		case DamageParameter.StatusAilmentType.Barrier:
			break;
		}
	}
	
    /// <summary>
    /// 状態異常で変更された値をリセットします。
    /// </summary>
	public void resetStatusAilment()
	{
		// Clears every ailment value and restores the colour. Speed is recomputed only for the
		// types that changed it.
		this.updateStatusAilment_ = delegate {};
		this.updateModelColor (defaultColor_);
		this.statusAilmentBurnDamage_ = 0;
		this.statusAilmentNockbackForce_ = 0.0f;
		this.statusAilmentTime_ = 0.0f;
		this.statusAilmentEndFrame_ = 0;
		this.statusAilmentInterval_ = 0.0f;
		this.statusAilmentInvokeFrame_ = 0;
		this.statusAilmentMoveSpeed_ = 1.0f;
		
		if (this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Ice 
			|| this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Slow) {
			this.moveSpeed_ = getMoveSpeed ();
		}
		this.curStatusAilmentType_ = DamageParameter.StatusAilmentType.None;
	}
	
    /// <summary>
    /// 焼かれてダメージを負った時の処理。
    /// </summary>
    public virtual void addBurnDamage(int damage) {
        // Ailment damage uses the same dying rules as hits, then updates the gauge and the target
        // point's HP, without knockback or the damage hook.
        long oldHp = hpL_;

        setupDying(ref damage);
        if (0L < hpL_) {
            isHPGaugeRender_ = true;

            addHPGauge();
            if (null != hpgauge_) {
                hpgauge_.SetPreHpL(oldHp);
            }
        }
        else {
            isHPGaugeRender_ = false;
            removeHPGauge();
        }

        targetManager_.setCoreHp(hpL_, maxHpL_);
    }
	
    
	/// <summary>
	/// Absolute frame at which the mist ends.
	/// </summary>
	private Int32 mistEndFrame_;
    
    /// <summary>
    /// 移動不能になった際、モンスターの挙動を止めます。
    /// </summary>
    /// <param name="mistTime">追加の演出用秒数</param>
	public virtual void mist(Int32 mistTime)
	{
        // mistTime is added to the operator frame directly, so it is counted in frames.
        this.mistEndFrame_ = this.ope_.FrameCount + mistTime;
        this.updateMist_ = this.updateMist;
        // Range None makes the unit's target point share no range bits with any attacker, so the
        // range checks exclude it until resetMist.
        this.Range = PoliticRange.None;
        this.targetManager_.TargetPoints[0].Range = this.Range;
    }
	
    /// <summary>
    /// 移動不可状態を更新します。
    /// </summary>
	public virtual void updateMist()
	{
        // Checked each update; the mist ends on its end frame.
        if (this.ope_.FrameCount >= this.mistEndFrame_) {
            this.resetMist();
        }
	}
	
	/// <summary>
	/// 移動不可状態が解除された場合に再度行動できるよう設定します。
	/// </summary>
	public virtual void resetMist()
	{
        // Restores the range fixed in setup.
        this.updateMist_ = delegate{};
        this.Range = this.DefaultRange;
        this.targetManager_.TargetPoints[0].Range = this.Range;
	}
	
	/// <summary>
    /// デッドリーボムのアクション.
	/// </summary>
	private int stateDeadlyBombing(int signal)
	{
		switch (signal) 
		{
		// Self-destruct after a WallBreaker's attack: the unit becomes unhittable on Enter and is
		// dead from the next update.
		case FSMBase.Signal.Enter:
			targetManager_.activateAll(false);
			setColliderActive(false);
			break;
		case FSMBase.Signal.Update:
			brain_.step();
			// HP is forced to 0 before the death state is entered in the sub machine, and the main
			// machine goes to the do-nothing state.
			hpL_ = 0; // 確実に殺す
			
            fsmSub_.transition(this.stateDie_Dead_);
            fsm_.transition(this.stateNothing_);

			break;
		case FSMBase.Signal.Exit:			
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// 吹き飛ばし状態
	/// </summary>
	private int stateBlown(int signal)
	{
		switch (signal) 
		{
		// Knockback flight: the dynamics service moves the unit until it reports a landing, then
		// the unit resumes according to its cooldown and purpose.
		case FSMBase.Signal.Enter:
			setColliderActive(false);
			targetManager_.activateAll(false);
			
			// シミュレーションをストップ
			PoliticSimpleDynamics pd = ServiceLocator<PoliticSimpleDynamics>.Instance;
			// Clears the landed flag so the flight runs until a new contact.
			pd.setCollided(simpleDynamicsHandle_, false);
			
			if (this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Blow) {
				this.playWindStatusAilment();
			}
			break;
		case FSMBase.Signal.Update:
			
			PoliticSimpleDynamics pd2 = ServiceLocator<PoliticSimpleDynamics>.Instance;
			
			// The simulated position is corrected by fixUpPosition and written back, so the
			// dynamics follow the corrected position.
			PoliticSimpleDynamics.Vector newPositionV = pd2.getPosition(simpleDynamicsHandle_);
			Vector3 newPosition = (Vector3) newPositionV;

			bool collided;
			
			Position = fixUpPosition(newPosition, Position, out collided);
			
			pd2.setPosition(simpleDynamicsHandle_, Position);
			
			// On contact, horizontal force is zeroed and only the vertical part is kept.
			if (collided)
			{
				Vector3 bufVec = (Vector3) pd2.getForce(simpleDynamicsHandle_);
				bufVec.x = 0;
				bufVec.z = 0;
				pd2.setForce(simpleDynamicsHandle_, bufVec);
			}
			
			// Landing ends a blow ailment. The unit then dies, returns to waiting for its
			// cooldown, or follows its purpose.
			if (pd2.isCollided(simpleDynamicsHandle_))
			{
				if (this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Blow) {
					this.curStatusAilmentType_ = DamageParameter.StatusAilmentType.None;
					this.updateModelColor (defaultColor_);
				}
				// 到着点に到達したらステート変更
				if (IsDead)
				{
					fsm_.transition(stateDie_Dead_);
				}
				else if (ope_.FrameCount < attackIntervalCounter_)
				{
					fsmSub_.transition(stateNothing_);
					fsm_.transition(stateAttackWait_);
				}
				else {
					// A usable purpose leads to research for non-buildings, or attacking plus
					// moving for buildings; no purpose goes to idling.
					if (transitStateByBrainPurpose(false))
					{
						if ((brain_.PurposeObject as PoliticBuilding) == null) // 防衛側, 基地側はこの分岐しか無い.
						{
							fsm_.transition(stateResearch_); // 攻撃ステートに移ることは無い
						}
						else
						{
							fsm_.transition(stateAttacking_); // ここで攻撃ステートに移し, その後 makeAttack がpatternを変化させる.
							fsmSub_.transition(stateAttacking_Moving_);
						}
					}
					else {
						fsm_.transition(stateIdlingFunc_);
					}					
				}
			}
			break;
		case FSMBase.Signal.Exit:
			// Exit freezes the body and restores collision, target points and air height,
			// whichever state comes next.
			PoliticSimpleDynamics pd3 = ServiceLocator<PoliticSimpleDynamics>.Instance;
			pd3.freeze(simpleDynamicsHandle_);
			setColliderActive(true);
			targetManager_.activateAll(true);
			Vector3 tmpPos = Position;
			tmpPos.y = DefaultAirHeight;
			Position = tmpPos;
			break;
		}
		return ACHIEVED;
	}
	
    /// <summary>
    /// ためらわずやるのです。
    /// </summary>
    protected void dieRealy()
    {
        // Zeroes HP and marks every target point dead.
        hpL_ = 0;
        targetManager_.dieAll();
    }
	
	/// <summary>
	/// 死状態のアクション．
	/// ここは、本当に死んだタイミングで発動するステート. 
	/// </summary>
	private int stateDie(int signal)
	{
		switch (signal) 
		{
		// Immediate death: it actuates the skill, spawns revives, disables the unit, hands it back
		// to the manager, plays the death particle and reports the defeat.
		case FSMBase.Signal.Enter: 
			{
				fsmSub_.transition(stateSkill_DoActuate_);
				// With a revive id, two units of that id are added at this position with this
				// unit's damage parameter, side, level and belong, slot -1 and a blank skill set.
				if (reviveId_ != string.Empty)
				{
					Vector3 pos = Position;
					monsterMgr_.addMonster(
						reviveId_, // string monsterId, 
					 	summonUserId_, // int viewerId,
						ref pos,
						damageParameter_, 
						side_,
						-1, 
						Level,
						belongUser_,
						monsterMgr_.BlankSkill
					);
					monsterMgr_.addMonster(
						reviveId_, // string monsterId, 
					 	summonUserId_, // int viewerId,
						ref pos,
						damageParameter_, 
						side_,
						-1, 
						Level,
						belongUser_,
						monsterMgr_.BlankSkill
					);
				}
			}
			
			setColliderActive(false);
			targetManager_.activateAll(false);
			targetManager_.dieAll();
			updateAnimation_(PoliticCharacter.standPtns_g);
			// The brain is dropped before the unit is freed, so the states can no longer call it.
			brain_ = null;
			monsterMgr_.free(this);
			
			Vector3 tmpPos = Position;
			tmpPos.y = 0;
			decoration_.playParticle(PoliticDecoration.Purpose.Die, tmpPos);
			
			monsterMgr_.defeatMonster(this, belongUser_, monsterId_, slotId_);
			dieRealy();
			break;
		case FSMBase.Signal.Update:
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	

	/// <summary>
	/// Makes the unit unhittable without killing it; turnToRevive undoes this.
	/// </summary>
	public void turnToHalfDead()
	{
        setColliderActive(false);
        targetManager_.activateAll(false);
	}

	public void turnToRevive()
	{
		// Restores full HP on the unit and on every target point, then re-enables hits.
		hpL_ = maxHpL_;
		PoliticTargetPoint[] wPoints = TargetManager.TargetPoints;
		for( Int32 i = 0; i < wPoints.Length; ++i ){
			wPoints[i].HpL = wPoints[i].MaxHpL;
		}
        setColliderActive(true);
        targetManager_.activateAll(true);
	}
	

	public enum LogNetworkMode
	{
		Standalone,
		NetworkHost,
		NetworkClient,
	}
	
	/// <summary>
	/// Non-coop quests, or a missing network manager, count as standalone. Otherwise the offense
	/// user's id is parsed once and cached; the unit is host when that id equals LastBossHostID and
	/// client otherwise.
	/// </summary>
	public LogNetworkMode getLogNetworkMode()
	{
		if (Singleton<PoliticQuestSettings>.Instance.QType != PoliticQuestSettings.QuestType.Coop) {
			return LogNetworkMode.Standalone;
		}
		
		NestPhotonManager nestPhoton = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null == nestPhoton)
		{
			return LogNetworkMode.Standalone;
		}
		
		if (cachedViewerId_ == singleViewerId_g)
		{
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			PoliticMapBattle battle = map.Battle;
			PoliticBattleUser offenseBattleUser = battle.battleUserBag_.offense_;
			cachedViewerId_ = Int32.Parse(offenseBattleUser.udh_.UserId);
		}
		
		return (cachedViewerId_ == nestPhoton.LastBossHostID) ?
			LogNetworkMode.NetworkHost:
			LogNetworkMode.NetworkClient
			;
	}

	/// <summary>
	/// Death that waits: the unit is disabled and shown standing until it is allowed to finish.
	/// </summary>
	private int stateDie_waitHost(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
            // The skill actuate runs on entry, as in stateDie.
            fsmSub_.transition(this.stateSkill_DoActuate_);
			setColliderActive(false);
			targetManager_.activateAll(false);
			targetManager_.dieAll();
			updateAnimation_(PoliticCharacter.standPtns_g);
			resetStatusAilment();
			break;
		case FSMBase.Signal.Update:
			// The host proceeds at once; standalone units and clients wait for hostDieAllowed_,
			// set by transitForceDie.
			bool isAllowed = true;
			switch ( this.getLogNetworkMode() )
			{
			case LogNetworkMode.Standalone:
			case LogNetworkMode.NetworkClient:
				isAllowed = 0 != hostDieAllowed_;
				break;
			}
			
			if ( isAllowed )
			{
				fsm_.transition(new FSMBase.State(this.stateDie_hostAllowed));
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	/// <summary>
	/// Finishes the death without the skill actuate and revive spawns that stateDie performs.
	/// </summary>
	private int stateDie_hostAllowed(int signal)
	{
		switch (signal) 
		{
		case FSMBase.Signal.Enter:
			brain_ = null;
			monsterMgr_.free(this);
			Vector3 tmpPos = Position;
			tmpPos.y = 0;
			decoration_.playParticle(PoliticDecoration.Purpose.Die, tmpPos);
			
			monsterMgr_.defeatMonster(this, belongUser_, monsterId_, slotId_);
			dieRealy();
			
			break;
		case FSMBase.Signal.Update:
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return ACHIEVED;
	}
	
	public virtual void transitForceDie()
	{
		this.hostDieAllowed_ = 1;
		// Skips the transition if the unit is already in the death state, so its Enter does not
		// run twice.
		if ( !fsm_.equals(stateDie_Dead_) ) {
			fsm_.transition(stateDie_Dead_);
		}
	}
	
    private int stateSkill_Activate(int signal)
    {
        switch (signal) {
        case FSMBase.Signal.Enter:
        	// Activating replaces the damage parameter with the skill's result, using a 0 to 99
        	// roll, and takes a new post-passive snapshot.
        	this.DamageParameter = this.currentSp_.activateSkill_(this, this.brain_.Random.Range(0, 99));
			this.afterPassiveDp_ = this.DamageParameter.clone();
			this.afterPassiveDp_.event_ = this.DamageParameter.event_;
            break;
        case FSMBase.Signal.Update:
            break;
        case FSMBase.Signal.Exit:
            break;
        }
        return ACHIEVED;
    }

    private int stateSkill_Actuate(int signal)
    {
        switch (signal) {
        case FSMBase.Signal.Enter:
        	// Actuating applies the skill's effect with its own roll; stateDie and
        	// stateDie_waitHost run it on entry.
        	this.currentSp_.actuateSkill_(this, this.brain_.Random.Range(0, 99));
            break;
        case FSMBase.Signal.Update:
            break;
        case FSMBase.Signal.Exit:
            break;
        }
        return ACHIEVED;
    }

    public void setSkillDamageParameter(DamageParameter dp)
    {
        // Applies a skill's stats: speed, attack interval in frames and shot range in world units;
        // the core HP is synced first.
        targetManager_.setCoreHp(hpL_, maxHpL_);
        defaultSpeedParameter_ = dp.base_.moveSpeed_;

        moveSpeed_ = getMoveSpeed();

        attackInterval_ = (int)(dp.base_.attackWait_ / Time.fixedDeltaTime);

        attackAbility_.ShotNear = dp.base_.attackNear_ * PoliticField.passingCellSizeBin_g;
        attackAbility_.ShotFar = dp.base_.attackFar_ * PoliticField.passingCellSizeBin_g;
    }

    public void resetSkillDamageParameter()
    {
        // Returns to the post-passive parameter, copied into the existing object, and reattaches
        // the side-wide buffs, since the copy may not carry them.
        damageParameter_ = afterPassiveDp_.copy(damageParameter_);

        switch (side_) {
        case Side.Type.Offense:
            damageParameter_.base_.skillBuf_ = monsterMgr_.SkillBuff;
            damageParameter_.base_.skillDebuf_ = monsterMgr_.SkillDebuff;
            break;
        case Side.Type.Defense:
            damageParameter_.base_.skillBuf_ = monsterMgr_.EnemyBuff;
            damageParameter_.base_.skillDebuf_ = monsterMgr_.EnemyDebuff;
            break;
        }

        // The maximum HP follows the restored parameter before the stats are applied again.
        MaxHpL = damageParameter_.base_.hitPointL_;

        setSkillDamageParameter(damageParameter_);
    }
    
    /// <summary>
    /// Applies a final damage number. Negative damage heals; the result is then passed to the
    /// target manager. Knockback, stun and death transitions are decided here.
    /// </summary>
    public virtual long addDamageL(int id, int damage, ref Vector3 force)
    {
    	// The debug no-damage mode leaves HP unchanged.
    	if (PoliticMap.Instance.debugConfig_.isMonsterNoDamageEnabled_) {
    		// デバッグ。無敵モード。
    		return hpL_;
    	}
    	{
    		// Hits are ignored while collision is off, for example while blown, dying or after the
    		// battle has ended.
    		if (!isColliderActive())
    		{
    			return hpL_;
    		}
    	}

        var targetPoints = targetManager_.TargetPoints;
		if ( null == targetPoints || targetPoints[id].IsDead || IsDead || isInvincible_ )
		{ // おかしい場合
			return hpL_;
		}
		// Healers and dragons cannot be healed by negative damage.
		if ( damage < 0 ) {
			if ( isHealable() || isDragon ) {
				damage = 0;
			}
		}
        long oldHp = hpL_;

        // setupDying may shorten the damage so the unit keeps 1 HP until its death is processed.
        setupDying(ref damage);
        if (0L < hpL_) {
            isHPGaugeRender_ = true;
            this.addHPGauge();
            if (null != hpgauge_) {
                hpgauge_.SetPreHpL(oldHp);
            }
            if (null != this.damageAct_) {
                this.damageAct_();
            }
        }
        else {
            isHPGaugeRender_ = false;
            removeHPGauge();
        }

        // A knockback hit launches the body through the dynamics service and enters stateBlown,
        // unless an active skill is running.
        if (damageHit_.isNockback_) {
            PoliticSimpleDynamics pd = ServiceLocator<PoliticSimpleDynamics>.Instance;

            pd.setForce(this.simpleDynamicsHandle_, force);

            pd.setPosition(this.simpleDynamicsHandle_, this.Position);

            if (!IsUsingActiveSkill) {
                fsm_.transition(stateBlown_);
            }
        }
        else {
            if (IsDead && !isDrawModel) {
                this.fsm_.transition(this.stateDie_Dead_);
            }
            	
            if (this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Blow) {
                this.curStatusAilmentType_ = DamageParameter.StatusAilmentType.None;
            }
        }

		if ( isDrawModel ) {
			if ( !IsDead ) {
				DragonTableAccessor dragon = Singleton<DragonTableAccessor>.Instance;
				// A draw-model unit is stunned once HP falls below max times its weak rate; for
				// example, 10000 max with rate 0.3 stuns below 3000, while isAlreadyStun_ is
				// false.
				if( !isAlreadyStun_ && hpL_ < (double)maxHpL_ * dragon.getWeak_rate( dragonId_ ) ){
					fsm_.transition(stateDamage_);
				}
			}
			else {
				fsm_.transition(stateDie_Dead_);
			}
		}
		
		// The target manager applies the same, possibly shortened, damage to the point.
		return targetManager_.addDamageL(id, damage, ref force);
    }

    /// <summary>
    /// Same as addDamageL, but the knockback direction comes from the blast origin.
    /// </summary>
    public virtual long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
    {
    	if (PoliticMap.Instance.debugConfig_.isMonsterNoDamageEnabled_) {
    		// デバッグ。無敵モード。
    		return hpL_;
    	}
    	{
    		if (!isColliderActive())
    		{
    			return hpL_;
    		}
    	}

        var targetPoints = targetManager_.TargetPoints;
		if ( null == targetPoints || targetPoints[id].IsDead || IsDead || isInvincible_ )
		{ // おかしい場合
			return hpL_;
		}
		if ( damage < 0 ) {
			if ( isHealable() || isDragon ) {
				damage = 0;
			}
		}
        long oldHp = hpL_;

        setupDying(ref damage);
        if (0L < hpL_) {
            isHPGaugeRender_ = true;
            this.addHPGauge();
            if ( null != hpgauge_ ) {
                hpgauge_.SetPreHpL(oldHp);
            }
            if ( null != this.damageAct_ ) {
                this.damageAct_();
            }
        }
        else {
            isHPGaugeRender_ = false;
            removeHPGauge();
        }

        if (damageHit_.isNockback_) {
            // The origin is moved to y -30 so the push points upward. For example, origin (100, 0,
            // 100) and unit at (100, 0, 140) give (0, 30, 40), normalized to (0, 0.6, 0.8), then
            // scaled by power.
            var force = origin;
            force.y = -30.0f;
            force = (Position - force).normalized;
            force = force * power;

            var pd = ServiceLocator<PoliticSimpleDynamics>.Instance;

            // ニュートンの運動法則から、移動開始時の速度の設定
            pd.setForce(this.simpleDynamicsHandle_, force);

            // 初期地点を登録
            pd.setPosition(this.simpleDynamicsHandle_, this.Position);

            if (!IsUsingActiveSkill) {
                fsm_.transition(this.stateBlown_);
            }
        } else {
            if (IsDead && !isDrawModel) {
                this.fsm_.transition(this.stateDie_Dead_);
            }
            	
            if (this.curStatusAilmentType_ == DamageParameter.StatusAilmentType.Blow) {
                this.curStatusAilmentType_ = DamageParameter.StatusAilmentType.None;
            }
        }

		if ( isDrawModel ) {
			if ( !IsDead ) {
				DragonTableAccessor dragon = Singleton<DragonTableAccessor>.Instance;
				if( !isAlreadyStun_ && hpL_ < (double)maxHpL_ * dragon.getWeak_rate( dragonId_ ) ){
					fsm_.transition(stateDamage_);
				}
			}
			else {
				fsm_.transition(stateDie_Dead_);
			}
		}
		
		return targetManager_.addExplosionDamageL(id, damage, ref origin, power);
    }

    public virtual long addExplosionDamageL(int id, DamageParameter attacker, ref Vector3 origin, float power)
    {
    	// Dead or unhittable units take nothing.
    	if ( !isColliderActive() || IsDead ) { return 0L; }
    	// Same-side hits with a non-negative attack do nothing, so friends can only heal. Attacks
    	// whose range bits miss this unit's range also do nothing.
    	if( 
    		attacker == null || 
				(
				attacker.event_.attackerSide_ == side_
				&&
				attacker.attack_.attack_ >= 0
				)
			|| ( attacker.base_.AttackRange & (int)range_ ) == 0 )
    		{ return 0L; }
    	

    	var damageParameter = this.DamageParameter;
    	var firstNockForce_ = attacker.attack_.nockbackForce_;
    	var firstNockRatio_ = attacker.attack_.nockbackRatio_;
    	var firstNockRatio_defense = damageParameter.defense_.nockbackRatio_;
    	
    	// Ailment knockback from a blow is added to this hit only: the attacker's force and ratio
    	// and the defender's ratio are changed, then restored after the hit is computed, and the
    	// pending force is used up.
    	if ( attacker.attack_.statusAilmentRatio_ > 0.0f )
    	{
    		this.attackStatusAilment(attacker);
    		if ( statusAilmentNockbackForce_ > 0.0f )
    		{
    			attacker.attack_.nockbackForce_ += statusAilmentNockbackForce_;
    			attacker.attack_.nockbackRatio_ = 1.0f;
    			damageParameter.defense_.nockbackRatio_ = 0.0f;
    			statusAilmentNockbackForce_ = 0.0f;
    		}
    	}// 属性異常を発動させる. 属性異常ダメージもここから
    	
    	// The hit is computed, its event effects are played, and it is stored on the target point
    	// and in damageHit_, which the int overload reads for knockback.
    	var hit = calcDamage_(attacker, damageParameter);
    	attacker.event_.play(hit);
    	
    	targetManager_.TargetPoints[id].hit_ = hit;
    	
    	damageHit_ = hit;
    	
		// Action-cancelling hits stun the unit; the count is set again after the transition.
		if (hit.isCancelAction_)
		{
			fsm_.transition(stateParalyzing_);
			paralyzingCount_ = ope_.FrameCount + monsterMgr_.ParalyzingSpan;
		}
    	
    	attacker.attack_.nockbackForce_ = firstNockForce_;
    	attacker.attack_.nockbackRatio_ = firstNockRatio_;
    	damageParameter.defense_.nockbackRatio_ = firstNockRatio_defense;
    	
        // The computed damage and knockback force go through the int overload.
        return addExplosionDamageL(id, hit.damage_, ref origin, hit.nockbackForce_);
    }

    /// <summary>
    /// Same as the explosion overload, except there is no range check and the push is the given
    /// direction times the hit's knockback force.
    /// </summary>
    public virtual long addDamageL(int id, DamageParameter attacker, ref Vector3 dir)
    {
    	if ( !isColliderActive() || IsDead ) { return 0L; }
		// 召喚、自軍内部のダメージが行われないようにする
		if ( attacker == null || attacker.event_.attackerSide_ == side_ && attacker.attack_.attack_ >= 0 )
		{
			// Summons and same-side units cannot hurt each other; only negative attacks, which
			// heal, pass.
			return 0L;
		}
		
    	var damageParameter = this.DamageParameter;
    	var firstNockForce_ = attacker.attack_.nockbackForce_;
    	var firstNockRatio_ = attacker.attack_.nockbackRatio_;
    	var firstNockRatio_defense = damageParameter.defense_.nockbackRatio_;
    	
    	if ( attacker.attack_.statusAilmentRatio_ > 0.0f )
    	{
    		this.attackStatusAilment(attacker);
    		if ( statusAilmentNockbackForce_ > 0.0f )
    		{
    			attacker.attack_.nockbackForce_ += statusAilmentNockbackForce_;
    			attacker.attack_.nockbackRatio_ = 1.0f;
    			damageParameter.defense_.nockbackRatio_ = 0.0f;
    			statusAilmentNockbackForce_ = 0.0f;
    		}
    	}// 属性異常を発動させる. 属性異常ダメージもここから
    	
    	var hit = calcDamage_(attacker, damageParameter);
    	Vector3 force = dir * hit.nockbackForce_;
    	attacker.event_.play(hit);
    	
    	targetManager_.TargetPoints[id].hit_ = hit;
    	
    	damageHit_ = hit;
    	
		if (hit.isCancelAction_)
		{
			fsm_.transition(stateParalyzing_);
			paralyzingCount_ = ope_.FrameCount + monsterMgr_.ParalyzingSpan;
		}
    	
    	attacker.attack_.nockbackForce_ = firstNockForce_;
    	attacker.attack_.nockbackRatio_ = firstNockRatio_;
    	damageParameter.defense_.nockbackRatio_ = firstNockRatio_defense;

        // The computed damage and force go through the int overload.
        return addDamageL(id, hit.damage_, ref force);
    }
    
    /// <summary>
    /// Applies damage to HP clamped into 0..max; for example, HP 90 with damage -30 gives 100 at
    /// max 100. At zero the unit is held at 1 HP and WillBeDie is set.
    /// </summary>
    private void setupDying(ref Int32 damage)
    {
        long oldValue = hpL_;
        
        // For example, HP 50 at max 100 with damage 80 gives max(-30, 0) = 0.
        hpL_ = System.Math.Min(System.Math.Max(hpL_ - damage, 0L), maxHpL_);
		if (hpL_ <= 0)
		{
			// Clients keep 1 HP without changing the damage; the host or a standalone game decides
			// the death.
			if (getLogNetworkMode() == LogNetworkMode.NetworkClient)
			{
				// クライアントは減らさない
				hpL_ = 1L;
			}
			else {
				// The host shortens the damage to the old HP minus one, for example 49 for HP 50,
				// and posts the destroy log only the first time.
				damage = (Int32) (oldValue - 1L);
				hpL_ = 1L;
				if ( !this.WillBeDie )
				{
                    ope_.addMonsterDestroyLog(mapMonsterId_);
				}
			}
			
			this.WillBeDie = true;
		}
	}
    
    /// <summary>
    /// 指定した射程内でターゲットとなりうる攻撃ポイントを返します
    /// </summary>
    /// <param name="range">指定する射程(PoliticRange)</param>
    public PoliticTargetPoint[] findTargetablePoints(PoliticRange range)  
    {
    	// Returns the points the target manager reports as targetable for that range.
    	return targetManager_.findTargetablePoints(range);
    }

    /// <summary>
    /// 指定した射程内でターゲットとなりうる攻撃ポイントを返します
    /// </summary>
    /// <param name="range">指定する射程(PoliticRange)</param>
    /// <param name="ignoreActivity">ターゲットとする選択肢を有効であるかに限らない(ターゲットポイントを返す)</param>
    public PoliticTargetPoint[] findTargetablePoints(PoliticRange range, bool ignoreActivity)
    {
    	return targetManager_.findTargetablePoints(range, ignoreActivity);
    }
    
    /// <summary>
    /// 指定した射程内でターゲットとなりうる最初の攻撃ポイントを返します。
    /// </summary>
    /// <param name="range">指定する射程(PoliticRange)</param>
    /// <param name="pos">自分(または目標)の位置</param>
    /// <param name="attackerBrain">攻撃する側のモンスターの脳みそ</param>
    /// <returns></returns>
    public virtual PoliticTargetPoint findTargetableNearestPoints(PoliticRange range, Vector3 pos, PoliticBrains.MonsterBrain attackerBrain)
    {
    	// Returns the first targetable point for the range, or null when there is none; pos and
    	// attackerBrain are not used here.
    	PoliticTargetPoint[] tgts =  targetManager_.findTargetablePoints(range);
    	
    	if ( null == tgts || 0 >= tgts.Length )
    	{
    		return null;
    	}
    	
    	return tgts[0];
    }
    
    /// <summary>
    /// The live array from the target manager, not a copy.
    /// </summary>
    public PoliticTargetPoint[] getTargetPoints()
    {
    	return targetManager_.TargetPoints;
    }
    
	/// <summary>
	/// 目印マーカーを表示
	/// </summary>
	public void aim(int id)
	{
		// シュミレーションに抵触しないように、ポイントの表示のみ
		targetManager_.aim(id);
	}
    
    public int getAttackViewerId()
    {
    	// Attributes this unit's attacks to its summoner.
    	return summonUserId_;
    }
    
    public void setAttackViewerId(int id)
    {
    	// Records who hit this unit.
    	attackerViewerId_ = id;
    }

    public void checkAttacker(PoliticObject po)
    {
        // Records whether the attacker is a dragon, read from a monster or an effect body and
        // false otherwise, then stores the attacker.
        PoliticMonster monster = po as PoliticMonster;
        if (null != monster) {
            IsDragonAtk = monster.isDragon;
        }
        else {
            PoliticEffectBody effect = po as PoliticEffectBody;
            if (null != effect) {
                IsDragonAtk = effect.IsDragonAtk;
            }
            else {
                IsDragonAtk = false;
            }
        }

        loadAttackObject(po);
    }

	
    public void checkAttacker(Int32 summonUserId, Int32 slotId, Int32 mapMonsterId, Boolean isDragonAtk)
    {
        // Attribution from plain ids, for attackers that are not objects on this client.
        AttackSummonUserId = summonUserId;
        AttackSlotId       = slotId;
        AttackMapMonsterId = mapMonsterId;
        IsDragonAtk        = isDragonAtk;
    }

    /// <summary>
    /// ヒットポイントゲージを保有しているかどうか
    /// </summary>
    public bool HasHPGauge {
        get { return null != hpgauge_; }
    }

    /// <summary>
    /// ヒットポイントゲージの表示をします.
    /// </summary>
    /// <description>
    /// ダメージを受けた時に表示、ダメマネで切り替え.
    /// 体力回復でここが来ることはない
    /// </description>
    public bool IsHPGaugeRender {
        get { return isHPGaugeRender_; }
        // Shows or hides an existing gauge object and stores the flag either way.
        set {
        	if (HasHPGauge) {
        		hpgauge_.gameObject.SetActive(value);
        	}
        	isHPGaugeRender_ = value;
        }
    }

    /// <summary>
    /// 体力ゲージを追加する
    /// </summary>
    public virtual void addHPGauge() {
    	// Reuses a present gauge by refreshing it. Otherwise it takes one from the map's pool and
    	// places it above the unit, facing the fixed gauge rotation.
    	PoliticMap pmap = PoliticMap.Instance;

        if (null != hpgauge_) {
			//表示中にここまで来ることはない. 体力オーバーフロー対策にハードツッコミ失礼
			//これは状態初期化で修正の予定(ここに到達するのは体力オーバーフロー回復だけになるから)
            hpgauge_.refreshTimer();
            hpgauge_.setCoopTeam(side_, pmap.Battle.BattleHud.getCoopPlayerId(this.summonUserId_));
            hpgauge_.resetDispFlag();
            hpgauge_.IsHero = false;
            hpgauge_.SetMaxHpL(maxHpL_);
            hpgauge_.SetOffensiveFlag(side_ == Side.Type.Offense);
            return;
        }
		else {
			// さらに念のための防衛コード
			removeHPGauge();
		}

        hpgauge_ = pmap.hpGaugePool_.alloc();
        // An empty pool means no gauge; callers check hpgauge_ before using it.
        if ( null == hpgauge_ ) { return; }

        hpgauge_.setCoopTeam(side_, pmap.Battle.BattleHud.getCoopPlayerId(this.summonUserId_));

        Vector3 position = transform.position;
        hpgauge_.transform.position = new Vector3(position.x, position.y + hpGaugeOffsetY_g, position.z); // y位置だけ変更（他はいらないはず）.

        hpgauge_.resetDispFlag();
        hpgauge_.IsHero = false;
        hpgauge_.Rotation = Quaternion.Euler(hpgaugerot_);
        hpgauge_.SetMaxHpL(maxHpL_);
        hpgauge_.SetOffensiveFlag(side_ == Side.Type.Offense);

		// チュートリアルは0ダメージも
		if (monsterMgr_.isTutorial_)
		{
			// Tutorial gauges also show zero damage.
			hpgauge_.isDispZeroDamage = true;
		}

        // The object's visibility follows isHPGaugeRender_, so a gauge taken without damage stays
        // hidden.
        hpgauge_.gameObject.SetActive(isHPGaugeRender_); // 体力が最大の時に非表示になってしまう
    }

    /// <summary>
    /// 体力ゲージを非表示にしてプールに返す
    /// </summary>
    public virtual void removeHPGauge() {
        // Hides the gauge and returns it to the map's pool only while the map service is valid;
        // the reference is dropped either way.
        if (null == hpgauge_) { return; }

        hpgauge_.setVisible(false);
        //別ステージで，MapをDestroyしていなかったシーンに戻ってくると
        //Pool内部で参照保持させているインスタンスをDestroyしているので参照ロストになる
        if( ServiceLocator<PoliticMap>.Valid ){
	        PoliticMap pmap = ServiceLocator<PoliticMap>.Instance;
	        pmap.hpGaugePool_.free(hpgauge_);
	    }
        hpgauge_ = null;
    }

    /// <summary>
    /// Euler angles for every gauge's rotation.
    /// </summary>
    protected static Vector3 hpgaugerot_ = new Vector3(45, 45, 0);

    public SkillParam getSkillParam(string id)
    {
        int i;
        SkillParam sp;

        // Linear search by skill id; returns null when no skill has that id.
        for (i = 0; i < skillList_.Count; i++) {
            sp = skillList_[i];
            if (sp.Id_ == id) {
                return sp;
            }
        }
        return null;
    }
	
	protected virtual void updateModelColor(Color color)
	{
		// Tints the unit through the inherited Ambient property.
		Ambient = color;
	}

    /// <summary>
    /// 移動速度.
    ///
    /// スキルを使っていない時のステートの初期化で、元に戻します.
    /// </summary>
    protected float getMoveSpeed()
    {
    	// Speed per fixed frame: (base plus boost) times the ailment, jump, guide and move-buff
    	// factors, times the accel speed, times the fixed step. For example, base 3 with ice 0.5,
    	// all other factors 1 and a step of 0.02 gives 0.03 per frame.
    	var t = damageParameter_.base_.getBufRate(BuffCategory.MOVE_SP);
    	
    	return (defaultSpeedParameter_ + BoostSpeed) * statusAilmentMoveSpeed_ * moveJumpSpeedRatio_ * moveAccel_ * t * (float)damageParameter_.accelParam_.speed_* Time.fixedDeltaTime;
    }
    
    public void resetFindPathOptionParameter()
    {
        // Clears the wall-jump fallbacks set when a path was all walls, and the brain's ignore
        // list, before a fresh purpose is followed.
        this.IsIgnoreStraightPath = false;
        this.IsForceAttackWall = false;
        this.brain_.clearIgnoreList();
    }
}
