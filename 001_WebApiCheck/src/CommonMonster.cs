public partial class CommonMonster : MonsterBase
{
	/// <summary>
	/// Scale for ailment values packed into an int log field. A value of 0.35 is logged as 3500,
	/// and acceptAilment divides by the same constant to recover 0.35.
	/// </summary>
	private const float valueClampRate_g = 10000f;

	/// <summary>
	/// Scale for time and interval stored in the log's Vector2. A time of 2.5 is logged as 25 and
	/// read back as 2.5.
	/// </summary>
	private const float valueClampShortRate_g = 10f;

	private FSMBase state_;

	public ExtendedAction extendedAction_;

	/// <summary>
	/// Set by recordAilment and cleared by acceptAilment or clear. While it is set, getAilApplying
	/// returns None, so no second ailment is logged before the first has been applied.
	/// </summary>
	private bool willAil_;

	/// <summary>
	/// Becomes true once checkZombie sees WillBeDie or IsDead. From then on, checkZombie counts
	/// updates in isWaitCheckDestroyCnt.
	/// </summary>
	private bool isAlreadyDead;

	private int isWaitCheckDestroyCnt;

	/// <summary>
	/// Unrounded max HP after synergy scaling. detachSynergyBuff scales this double rather than the
	/// truncated maxHpL_, then truncates the result into maxHpL_.
	/// </summary>
	private double synergiedMaxHp_;

	public override global::UnityEngine.Vector3 Position
	{
		get
		{
			return base.Position;
		}
		set
		{
			// Every coordinate passes through Rounder.Cutoff before reaching the base. This covers
			// setHeight and every other write to Position.
			value.x = global::Rounder.Cutoff(value.x);
			value.y = global::Rounder.Cutoff(value.y);
			value.z = global::Rounder.Cutoff(value.z);
			base.Position = value;
		}
	}

	public bool IsModeReplay
	{
		get
		{
			return global::BattleShare.Map.IsModeReplay;
		}
	}

	public bool IsEndOfBattle
	{
		get
		{
			return isEndBattle;
		}
		set
		{
			isEndBattle = value;
		}
	}

	public string MonsterId
	{
		get;
		private set;
	}

	public int MapMonsterId
	{
		get;
		private set;
	}

	public int SummonerId
	{
		get;
		private set;
	}

	public int SlotId
	{
		get;
		private set;
	}

	public ParameterTable.TableData MonsterParameter
	{
		get;
		private set;
	}

	public string Category
	{
		get;
		private set;
	}

	public int CategoryIndex
	{
		get;
		private set;
	}

	public int SpecialAI
	{
		get;
		private set;
	}

	public bool IsJumper
	{
		get;
		private set;
	}

	public bool IsHealer
	{
		get;
		private set;
	}

	public bool IsWallBreaker
	{
		get;
		private set;
	}

	public bool IsTrapBreaker
	{
		get;
		private set;
	}

	public bool IsFlying
	{
		get;
		private set;
	}

	public bool IsStraight
	{
		get;
		private set;
	}

	public bool IsSideAttack
	{
		get;
		private set;
	}

	public float MovingCost
	{
		get;
		private set;
	}

	public bool WaitAttackAnim
	{
		get;
		private set;
	}

	public bool IsSniper
	{
		get;
		private set;
	}

	public bool IsShadow
	{
		get;
		private set;
	}

	/// <summary>
	/// Together with TrapCategoryBit, this lets a cancelling hit paralyse the monster only when the
	/// attacker's category lacks the trap bit.
	/// </summary>
	private bool IsResistParalysisByTrap
	{
		get;
		set;
	}

	private ulong TrapCategoryBit
	{
		get;
		set;
	}

	public ExtraJumperCondition.Data ExtraJumperConditionData
	{
		get;
		private set;
	}

	/// <summary>
	/// Read live from ExtraJumperConditionData, which setup creates fresh for each monster.
	/// </summary>
	public bool IsExtraJumper
	{
		get
		{
			return ExtraJumperConditionData.isAvailable();
		}
	}

	public bool UseIdleAnimation
	{
		get;
		private set;
	}

	public bool FluctuantRoute
	{
		get;
		private set;
	}

	public CommonAILogic AILogic
	{
		get;
		private set;
	}

	public CommonAttackState AttackState
	{
		get;
		private set;
	}

	public CommonRevengeState RevengeState
	{
		get;
		private set;
	}

	public CommonGuideState GuideState
	{
		get;
		private set;
	}

	public CommonIdleState IdleState
	{
		get;
		private set;
	}

	public CommonBlownState BlownState
	{
		get;
		private set;
	}

	public CommonVacuumState VacuumState
	{
		get;
		private set;
	}

	public CommonParalyzeState ParalyzeState
	{
		get;
		private set;
	}

	public CommonDieState DieState
	{
		get;
		private set;
	}

	public CommonResultState ResultState
	{
		get;
		private set;
	}

	public CommonNullState NullState
	{
		get;
		private set;
	}

	public AnimationController AnimCtrl
	{
		get;
		private set;
	}

	public ConditionBase.Manager Ailments
	{
		get;
		private set;
	}

	public IceAilmentCondition.Data IceAilmentData
	{
		get;
		private set;
	}

	public WindAilmentCondition.Data WindAilmentData
	{
		get;
		private set;
	}

	public SlowAilmentCondition.Data SlowAilmentData
	{
		get;
		private set;
	}

	public ConditionBase.Manager Buffs
	{
		get;
		private set;
	}

	public BarrierCondition.Data BarrierData
	{
		get;
		private set;
	}

	public DoppelgangerCondition.Data DoppelgangerData
	{
		get;
		private set;
	}

	public TrapFieldCondition.Data TrapData
	{
		get;
		private set;
	}

	public AngelaAuraCondition.Data AngAuraData
	{
		get;
		private set;
	}

	public DefeatReinforcementCondition.Data DefeatReinforcementData
	{
		get;
		private set;
	}

	public GenericLegendCondition.Data GenericLegendData
	{
		get;
		private set;
	}

	public ExtendedChar286.HaremCondition.Data ExHaremData
	{
		get;
		private set;
	}

	/// <summary>
	/// Null unless the monster is on the offense side and its table row lists buffId entries.
	/// updateSynergyBuff does nothing while it is null.
	/// </summary>
	private global::System.Collections.Generic.List<Synergy> Synergies
	{
		get;
		set;
	}

	/// <summary>
	/// Start and end particles played by the synergy code. It is null in the same cases as
	/// Synergies, and updateSynergyEffect drops entries that have become invalid.
	/// </summary>
	private global::System.Collections.Generic.List<PoliticEffectBody> SynergyEffects
	{
		get;
		set;
	}

	/// <summary>
	/// True after setup, so the first updateSynergyBuff clears all synergy rates and force-attaches
	/// every available synergy. Afterwards only dirty synergies are changed.
	/// </summary>
	private bool SynergyBuffRefresh
	{
		get;
		set;
	}

	private MagnetNode HaremNode
	{
		get;
		set;
	}

	public PoliticDecoration Decoration
	{
		get;
		private set;
	}

	public PoliticAttackAbility AttackAbility
	{
		get;
		set;
	}

	public string BulletId
	{
		get;
		set;
	}

	public int AttackDelayFrame
	{
		get;
		private set;
	}

	public float AttackInterval
	{
		get;
		private set;
	}

	public int AttackIntervalFrameCounter
	{
		get;
		set;
	}

	public float MoveSpeed
	{
		get;
		private set;
	}

	public float Acceleration
	{
		get;
		set;
	}

	public int DynamicsHandle
	{
		get;
		private set;
	}

	public HeightControl HeightControlType
	{
		get;
		set;
	}

	public int KnockBackRejection
	{
		get;
		set;
	}

	public int ParalyzeRejection
	{
		get;
		set;
	}

	/// <summary>
	/// Nesting counter: each invalidateMarkRange adds one, and the default range returns only when
	/// validateMarkRange brings the count back to zero.
	/// </summary>
	private int MarkRangeInvalidationCount
	{
		get;
		set;
	}

	/// <summary>
	/// Same nesting scheme as MarkRangeInvalidationCount, applied to the collider and all target
	/// points.
	/// </summary>
	private int CollisionInvalidationCount
	{
		get;
		set;
	}

	/// <summary>
	/// Every state change goes through the FSM, so setup must run first because it creates state_.
	/// </summary>
	private void changeState(FSMBase.State state)
	{
		state_.transition(state);
	}

	/// <summary>
	/// In log-synced mode the request is only recorded and the monster parks in NullState.
	/// Otherwise a new target first passes through NullState and resets the AI's re-search interval
	/// and target-position flag before the attack state starts.
	/// </summary>
	public void changeAttackState(bool targetNewly)
	{
		if (ope_.SyncMonsterStateByLog)
		{
			AILogic.recordAttackLog(targetNewly);
			changeNullState();
			return;
		}
		if (targetNewly)
		{
			changeNullState();
			AILogic.FluctuantTargetPosition = true;
			AILogic.resetReSearchInterval();
		}
		changeAttackStateRealy();
	}

	/// <summary>
	/// Enters the attack state directly, skipping both the log check and the new-target reset done
	/// by changeAttackState.
	/// </summary>
	public void changeAttackStateRealy()
	{
		changeState(new FSMBase.State(AttackState.update));
	}

	/// <summary>
	/// Uses the same log-synced split as changeAttackState, without the new-target handling.
	/// </summary>
	public void changeRevengeState()
	{
		if (ope_.SyncMonsterStateByLog)
		{
			AILogic.recordRevengeLog();
			changeNullState();
		}
		else
		{
			changeRevengeStateRealy();
		}
	}

	public void changeRevengeStateRealy()
	{
		changeState(new FSMBase.State(RevengeState.update));
	}

	public void changeGuideState()
	{
		changeState(new FSMBase.State(GuideState.update));
	}

	public void changeIdleState()
	{
		changeState(new FSMBase.State(IdleState.update));
	}

	/// <summary>
	/// Unlike attack and revenge, log-synced mode here only records the request and leaves the
	/// current state running.
	/// </summary>
	public void changeBlownState()
	{
		if (ope_.SyncMonsterStateByLog)
		{
			AILogic.recordBlownLog();
		}
		else
		{
			changeBlownStateRealy();
		}
	}

	public void changeBlownStateRealy()
	{
		changeState(new FSMBase.State(BlownState.update));
	}

	public void changeVacuumState()
	{
		changeState(new FSMBase.State(VacuumState.update));
	}

	/// <summary>
	/// Paralysis follows the blown-state pattern: it is only recorded when log-synced, and
	/// otherwise the switch happens at once.
	/// </summary>
	public void changeParalyzeState()
	{
		if (ope_.SyncMonsterStateByLog)
		{
			AILogic.recordParalyzeLog();
		}
		else
		{
			changeParalyzeStateRealy();
		}
	}

	public void changeParalyzeStateRealy()
	{
		changeState(new FSMBase.State(ParalyzeState.update));
	}

	public void changeDieState()
	{
		changeState(new FSMBase.State(DieState.update));
	}

	public void changeResultState()
	{
		changeState(new FSMBase.State(ResultState.update));
	}

	public void changeNullState()
	{
		changeState(new FSMBase.State(NullState.update));
	}

	/// <summary>
	/// Order matters here. base.setup runs first, the table row is loaded before any flag is read,
	/// every state object is built before the final changeIdleState, and the FSM exists before that
	/// transition. Offense monsters also raise the synergy count and register a harem node; kill
	/// and clear undo these.
	/// </summary>
	public override void setup(string monsterId, int mapMonsterId, int viewerId, ref global::UnityEngine.Vector3 position, DamageParameter damageParameter, Side.Type side, int slotId, int level, PoliticMonster.Belong belong, summonMonsterStatus.Skill[] skill)
	{
		base.setup(monsterId, mapMonsterId, viewerId, ref position, damageParameter, side, slotId, level, belong, skill);
		state_ = new FSMBase();
		IsEndOfBattle = false;
		MonsterTableAccessor singleton = Singleton<MonsterTableAccessor>.Instance;
		MonsterId = monsterId;
		MapMonsterId = mapMonsterId;
		SummonerId = viewerId;
		SlotId = slotId;
		MonsterParameter = new ParameterTable.TableData(singleton.get(MonsterId));
		Position = new global::UnityEngine.Vector3(position.x, position.y, position.z);
		hpL_ = maxHpL_;
		side_ = side;
		model_.AnimationId = 0;
		model_.Layer = 1;
		model_.Scale = global::UnityEngine.Vector3.one * MonsterParameter.getFloat("mapScale");
		Category = MonsterParameter.getString("favorite_handle");
		// LastIndexOf returns -1 when favorite_handle is not among FavoriteKey.
		CategoryIndex = global::System.Array.LastIndexOf(BattleShare.Map.MonsterManager.FavoriteKey, Category);
		SpecialAI = MonsterParameter.getInt("specialAI");
		// specialAI is read as a bit set: 1 is wall breaker, 2 healer, 4 jumper and 8 trap
		// breaker. Other bits are not read here.
		IsJumper = (SpecialAI & 4) != 0;
		IsHealer = (SpecialAI & 2) != 0;
		IsWallBreaker = (SpecialAI & 1) != 0;
		IsTrapBreaker = (SpecialAI & 8) != 0;
		IsFlying = MonsterParameter.getBoolean("moveAir");
		IsStraight = MonsterParameter.getBoolean("isStraight");
		IsSideAttack = MonsterParameter.getBoolean("isSideAttack");
		IsShadow = MonsterParameter.getBoolean("isShadow");
		MovingCost = MonsterParameter.getFloat("moving_cost");
		WaitAttackAnim = (MonsterParameter.getInt("motion_wait") != 0);
		IsResistParalysisByTrap = MonsterParameter.getBoolean("isResistParalyze");
		TrapCategoryBit = BattleShare.Map.MonsterManager.getAttackTargetId(PoliticBuildingDefenseCategory.trap);
		ExtraJumperConditionData = new ExtraJumperCondition.Data();
		UseIdleAnimation = (MonsterParameter.getInt("attackWaitAnime") != 0);
		FluctuantRoute = (MonsterParameter.getInt("atk_point_rand") != 0);
		// Every ground unit on the defense side becomes a jumper regardless of its table bit, and
		// the IsSniper calculation below sees this override.
		if (SideType == Side.Type.Defense && !IsFlying)
		{
			IsJumper = true;
		}
		AnimCtrl = new AnimationController(this);
		Ailments = new ConditionBase.Manager();
		IceAilmentData = new IceAilmentCondition.Data();
		WindAilmentData = new WindAilmentCondition.Data();
		SlowAilmentData = new SlowAilmentCondition.Data();
		Buffs = new ConditionBase.Manager();
		BarrierData = new BarrierCondition.Data();
		DoppelgangerData = new DoppelgangerCondition.Data();
		TrapData = new TrapFieldCondition.Data();
		AngAuraData = new AngelaAuraCondition.Data();
		DefeatReinforcementData = new DefeatReinforcementCondition.Data();
		GenericLegendData = new GenericLegendCondition.Data();
		ExHaremData = new ExtendedChar286.HaremCondition.Data();
		Synergies = null;
		SynergyEffects = null;
		SynergyBuffRefresh = true;
		// Each offense monster raises its synergy count by one, and kill lowers it again, so the
		// two calls pair up.
		if (SideType == Side.Type.Offense)
		{
			BattleShare.Map.MonsterManager.SynergyManager.increaseMonsterCount(MonsterId, 1);
			ParameterTable.Array array = MonsterParameter.getArray("buffId");
			if (array != null && array.Count > 0)
			{
				Synergies = new global::System.Collections.Generic.List<Synergy>();
				// One Synergy is loaded per buffId entry, using the entry's string form. A
				// repeated entry is loaded and added again.
				for (int i = 0; i < array.Count; i++)
				{
					Synergy item = BattleShare.Map.MonsterManager.SynergyManager.loadSynergy(array[i].ToString());
					Synergies.Add(item);
				}
				SynergyEffects = new global::System.Collections.Generic.List<PoliticEffectBody>();
			}
		}
		if (SideType == Side.Type.Offense)
		{
			HaremNode = new MagnetNode(BattleShare.Map.MonsterManager.HaremManager, this);
			BattleShare.Map.MonsterManager.HaremManager.registerNode(HaremNode);
		}
		Decoration = new PoliticDecoration();
		Decoration.clear();
		Decoration.addParticle(PoliticDecoration.Purpose.Die, "eff_particle_0015.bin");
		string text = MonsterParameter.getString("attackVoiceId");
		if (text != null && text != string.Empty)
		{
			Decoration.addSound(PoliticDecoration.Purpose.AttackVoice, text);
		}
		text = MonsterParameter.getString("attackSeId");
		if (text != null && text != string.Empty)
		{
			Decoration.addSound(PoliticDecoration.Purpose.AttackAction, text);
		}
		text = MonsterParameter.getString("hitSeId");
		if (text != null && text != string.Empty)
		{
			Decoration.addSound(PoliticDecoration.Purpose.Hit, text);
		}
		text = MonsterParameter.getString("attackEffectId");
		if (text != null && text != string.Empty)
		{
			Decoration.addParticle(PoliticDecoration.Purpose.AttackAction, text);
		}
		text = MonsterParameter.getString("hitEffectId");
		if (text != null && text != string.Empty)
		{
			Decoration.addParticle(PoliticDecoration.Purpose.Hit, text);
		}
		text = MonsterParameter.getString("hitCriticalEffectId");
		if (text != null && text != string.Empty)
		{
			Decoration.addParticle(PoliticDecoration.Purpose.HitCritical, text);
		}
		AttackAbility = new PoliticAttackAbility();
		AttackAbility.ShotNear = damageParameter_.base_.attackNear_ * PoliticField.passingCellSizeBin_g;
		AttackAbility.ShotFar = damageParameter_.base_.attackFar_ * PoliticField.passingCellSizeBin_g;
		AttackAbility.AttackRange = (PoliticRange)damageParameter_.base_.range_;
		AttackAbility.isPriorMove_ = false;
		AttackAbility.RadiusRate = 0f;
		// A sniper has none of the jumper, wall-breaker, flying or side-attack traits. The bullet
		// check below can clear this flag again.
		IsSniper = (!IsJumper && !IsWallBreaker && !IsFlying && !IsSideAttack);
		BulletId = MonsterParameter.getString("shotId");
		// A shotId of "none" makes BulletId null, so attack takes the direct-hit path; it also
		// sets RadiusRate to 1 and clears IsSniper.
		if (!string.IsNullOrEmpty(BulletId) && BulletId == "none")
		{
			BulletId = null;
			AttackAbility.RadiusRate = 1f;
			IsSniper = false;
		}
		// Exactly one AI is chosen, in priority order healer, wall breaker, side attack, shadow,
		// then common. A unit flagged as both healer and wall breaker therefore gets
		// HealerAILogic.
		if (IsHealer)
		{
			AILogic = new HealerAILogic(this);
		}
		else if (IsWallBreaker)
		{
			AILogic = new WallBreakerAILogic(this);
		}
		else if (IsSideAttack)
		{
			AILogic = new SideAttackerAILogic(this);
		}
		else if (IsShadow)
		{
			AILogic = new ShadowAILogic(this);
		}
		else
		{
			AILogic = new CommonAILogic(this);
		}
		// hit_timing is converted to whole fixed steps; a hit_timing equal to four fixedDeltaTime
		// gives AttackDelayFrame 4.
		AttackDelayFrame = global::Rounder.ToInt(MonsterParameter.getFloat("hit_timing") / PoliticUtil.fixedDeltaTime, float.Epsilon);
		AttackInterval = damageParameter_.base_.attackWait_;
		AttackIntervalFrameCounter = 0;
		MoveSpeed = damageParameter_.base_.moveSpeed_;
		Acceleration = 0f;
		AttackState = new CommonAttackState(this);
		RevengeState = new CommonRevengeState(this);
		GuideState = new CommonGuideState(this);
		IdleState = new CommonIdleState(this);
		BlownState = new CommonBlownState(this);
		VacuumState = new CommonVacuumState(this);
		ParalyzeState = new CommonParalyzeState(this);
		DieState = new CommonDieState(this);
		ResultState = new CommonResultState(this);
		NullState = new CommonNullState(this);
		// A dynamics handle is issued only when a battle object exists; otherwise it stays 0.
		// clear releases the handle and stores -1.
		DynamicsHandle = (((global::UnityEngine.Object)BattleShare.Map.Battle != (global::UnityEngine.Object)null) ? BattleShare.Map.Battle.MonsterOperator.Dynamics.issue() : 0);
		// Air movers get range value 2 and ground movers 1. addExplosionDamageL tests these bits
		// against the attacker's AttackRange, using DefaultRange instead while a doppelganger is
		// active.
		range_ = (PoliticRange)((!MonsterParameter.getBoolean("moveAir")) ? 1 : 2);
		DefaultAirHeight = MonsterParameter.getFloat("airHeight");
		HeightControlType = HeightControl.TypeNone;
		KnockBackRejection = 0;
		ParalyzeRejection = 0;
		// Both counters start at zero here, restoring the default mark range and an active
		// collider before the shadow branch may switch them off.
		resetMarkRangeValidation();
		resetCollisionValidation();
		// Shadow units start with one collision invalidation and a None default range, so
		// validateMarkRange keeps them unmarked. Clearing isFirstAim_ stops displayAim from ever
		// showing for them.
		if (IsShadow)
		{
			invalidateCollision();
			DefaultRange = PoliticRange.None;
			switchPoliticRange(PoliticRange.None, 0);
			isFirstAim_ = false;
		}
		extendedAction_ = null;
		// Only the class ids listed in the two switches get an extended action. Any other id
		// leaves extendedAction_ null, and each later use checks for null.
		int classId = (int)Singleton<Monster_legendTableAccessor>.Instance.getClassId(monsterId_);
		switch (classId)
		{
		case 240:
			extendedAction_ = new ExtendedChar240(this);
			break;
		case 241:
			extendedAction_ = new ExtendedChar241(this);
			break;
		case 265:
			extendedAction_ = new ExtendedChar265(this);
			break;
		case 266:
			extendedAction_ = new ExtendedChar266(this);
			break;
		case 998:
			extendedAction_ = new ExtendedChar998(this);
			break;
		case 999:
			extendedAction_ = new ExtendedChar999(this);
			break;
		default:
			switch (classId)
			{
			case 130:
				extendedAction_ = new ExtendedChar130(this);
				break;
			case 134:
				extendedAction_ = new ExtendedChar134(this);
				break;
			case 189:
				extendedAction_ = new ExtendedChar189(this);
				break;
			case 246:
				extendedAction_ = new ExtendedChar246(this);
				break;
			case 274:
				extendedAction_ = new ExtendedChar274(this);
				break;
			case 286:
				extendedAction_ = new ExtendedChar286(this);
				break;
			case 282:
				extendedAction_ = new ExtendedChar282(this);
				break;
			}
			break;
		}
		if (extendedAction_ != null)
		{
			extendedAction_.setup();
			// If the manager reports this monster's active act as currently running for this side
			// and viewer, it is activated for the new monster straight away.
			if (monsterMgr_.isNowActiveAct(side, viewerId, monsterId_))
			{
				monsterMgr_.activateActiveAct(side, viewerId, this);
			}
		}
		// The idle transition and the dead flags come last, after every state object above has
		// been created.
		changeIdleState();
		isAlreadyDead = false;
		WillBeDie = false;
	}

	/// <summary>
	/// Undoes setup's registrations before base.clear. The harem node is invalidated, synergy
	/// particles stopped, ailments and buffs dropped, the dynamics handle released while the
	/// service is valid, and the extended action cleared.
	/// </summary>
	public override void clear()
	{
		if (HaremNode != null)
		{
			HaremNode.invalidate();
			HaremNode = null;
		}
		clearSynergyEffect();
		Ailments.invalidateAll();
		Buffs.clear();
		willAil_ = false;
		if (ServiceLocator<PoliticSimpleDynamics>.Valid)
		{
			PoliticSimpleDynamics instance = ServiceLocator<PoliticSimpleDynamics>.Instance;
			instance.release(DynamicsHandle);
			DynamicsHandle = -1;
		}
		if (extendedAction_ != null)
		{
			extendedAction_.clear();
			extendedAction_ = null;
		}
		base.clear();
	}

	/// <summary>
	/// True while isDroneNow holds for the summoner and the guide state's lead has no target.
	/// </summary>
	public bool checkChangedGuideState()
	{
		if (BattleShare.Map.MonsterManager.isDroneNow(SummonerId) && GuideState.TargetLead.Target == null)
		{
			return true;
		}
		return false;
	}

	public bool specificInterruption()
	{
		return BattleShare.Map.MonsterManager.TerritoryManager.evaluate(this);
	}

	/// <summary>
	/// Counter-fire is refused while revenging or being guided, and always for straight or
	/// wall-breaking units.
	/// </summary>
	public bool evaluateCounterFire()
	{
		if (RevengeState.IsWorking)
		{
			return false;
		}
		if (GuideState.IsWorking)
		{
			return false;
		}
		if (IsStraight)
		{
			return false;
		}
		if (IsWallBreaker)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Adds a range check: the attacker must expose at least one target point within this monster's
	/// attack range. A null or empty array refuses counter-fire.
	/// </summary>
	private bool evaluateCounterFire(PoliticMonster monster)
	{
		if (evaluateCounterFire())
		{
			PoliticTargetPoint[] array = monster.findTargetablePoints(AttackAbility.AttackRange);
			if (array == null || array.Length == 0)
			{
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Called when something targets this monster. A living non-healer, non-shadow unit with no
	/// followable target starts watching a monster attacker as its revenge target, provided
	/// counter-fire is allowed.
	/// </summary>
	protected override void notifyTargeted(IPoliticTarget opponent)
	{
		if (!IsDead && !IsHealer && !IsShadow && !AILogic.isAvailableFollowTarget())
		{
			PoliticMonster politicMonster = opponent as PoliticMonster;
			if (politicMonster != null && evaluateCounterFire(politicMonster))
			{
				AILogic.RevengeTarget.watch(politicMonster, 0);
			}
		}
	}

	/// <summary>
	/// For each available synergy that is dirty, or every available one when forced, adds its rate
	/// to all 7 buff categories. Category 6 also rescales max HP by new scale over old and raises
	/// HP by the same amount: max 1000, HP 800 and scale 1.0 to 1.2 give max 1200 and HP 1000.
	/// </summary>
	private void attachSynergyBuff(bool forced = false)
	{
		foreach (Synergy synergy in Synergies)
		{
			if (!synergy.isDirty() && !forced)
			{
				continue;
			}
			if (synergy.isAvailable())
			{
				for (int i = 0; i < 7; i++)
				{
					double synergyBuffScale = DamageParameter.getSynergyBuffScale((BuffCategory)i);
					DamageParameter.setSynergyBuffRate((BuffCategory)i, synergy.getBuffRate((BuffCategory)i) + DamageParameter.getSynergyBuffRate((BuffCategory)i));
					if (i == 6)
					{
						// The old scale is read before setSynergyBuffRate, so the ratio covers
						// only this synergy's addition.
						synergiedMaxHp_ = maxHpL_ * (DamageParameter.getSynergyBuffScale((BuffCategory)i) / synergyBuffScale);
						long buffedMaxHp = (long)synergiedMaxHp_;
						hpL_ += buffedMaxHp - maxHpL_;
						maxHpL_ = buffedMaxHp;
						targetManager_.setHp(hpL_, maxHpL_);
					}
				}
				string startParticleName = synergy.getStartParticleName();
				if (!string.IsNullOrEmpty(startParticleName))
				{
					PoliticEffectBody item = BattleShare.Map.EffectPlayer.play(startParticleName, Position, global::UnityEngine.Quaternion.identity, Side.Type.None, (global::System.Action)null, false, false);
					SynergyEffects.Add(item);
				}
			}
		}
	}

	/// <summary>
	/// Undoes dirty synergies that are no longer available. For category 6 the scale is read before
	/// the rate is subtracted: scale 1.2 and rate 20 give (1.2 - 0.2) / 1.2, so max HP 1200 returns
	/// to 1000. HP is only clamped down to the new max.
	/// </summary>
	private void detachSynergyBuff()
	{
		foreach (Synergy synergy in Synergies)
		{
			if (!synergy.isDirty() || synergy.isAvailable())
			{
				continue;
			}
			for (int i = 0; i < 7; i++)
			{
				if (i == 6)
				{
					double synergyBuffScale = DamageParameter.getSynergyBuffScale((BuffCategory)i);
					double hpScale = (synergyBuffScale - (double)synergy.getBuffRate((BuffCategory)i) / 100.0) / synergyBuffScale;
					synergiedMaxHp_ *= hpScale;
					maxHpL_ = (long)synergiedMaxHp_;
					if (hpL_ > maxHpL_)
					{
						hpL_ = maxHpL_;
					}
					targetManager_.setHp(hpL_, maxHpL_);
				}
				DamageParameter.setSynergyBuffRate((BuffCategory)i, DamageParameter.getSynergyBuffRate((BuffCategory)i) - synergy.getBuffRate((BuffCategory)i));
			}
			string endParticleName = synergy.getEndParticleName();
			if (!string.IsNullOrEmpty(endParticleName))
			{
				PoliticEffectBody item = BattleShare.Map.EffectPlayer.play(endParticleName, Position, global::UnityEngine.Quaternion.identity, Side.Type.None, (global::System.Action)null, false, false);
				SynergyEffects.Add(item);
			}
		}
	}

	/// <summary>
	/// Runs only for monsters with synergies. A refresh wipes all synergy rates and forces a full
	/// attach. Otherwise dirty synergies that lapsed are detached first, then dirty available ones
	/// are attached.
	/// </summary>
	public void updateSynergyBuff()
	{
		if (Synergies != null)
		{
			if (SynergyBuffRefresh)
			{
				DamageParameter.clearSynergyBuffRate();
			}
			else
			{
				detachSynergyBuff();
			}
			attachSynergyBuff(SynergyBuffRefresh);
			SynergyBuffRefresh = false;
		}
	}

	/// <summary>
	/// Invalid particles are set to null in the first pass and removed afterwards, so indices stay
	/// stable while the list is walked. Live particles follow the monster.
	/// </summary>
	private void updateSynergyEffect()
	{
		if (SynergyEffects != null)
		{
			for (int i = 0; i < SynergyEffects.Count; i++)
			{
				if (!(SynergyEffects[i] == null))
				{
					if (!SynergyEffects[i].IsValid)
					{
						SynergyEffects[i] = null;
					}
					else
					{
						SynergyEffects[i].setPosition(Position, false);
					}
				}
			}
			SynergyEffects.RemoveAll((PoliticEffectBody obj) => obj == null);
		}
	}

	private void clearSynergyEffect()
	{
		if (SynergyEffects != null)
		{
			for (int i = 0; i < SynergyEffects.Count; i++)
			{
				if (!(SynergyEffects[i] == null))
				{
					SynergyEffects[i].stop();
				}
			}
			SynergyEffects.Clear();
		}
	}

	/// <summary>
	/// Per-frame order: zombie check and animation events first, then the attack interval
	/// countdown, then AI update, FSM state and AI post-update in sequence. Height control, synergy
	/// particles, ailments, buffs, skill timer, animation, movement and collision follow.
	/// </summary>
	public override void update()
	{
		checkZombie();
		AnimCtrl.updateEvent();
		// The counter drops by one per update and stops at zero.
		if (AttackIntervalFrameCounter > 0)
		{
			AttackIntervalFrameCounter--;
		}
		AILogic.update();
		state_.update();
		AILogic.postUpdate();
		switch (HeightControlType)
		{
		// TypeFixed sets Y to DefaultAirHeight. TypeOffset adds DefaultAirHeight to whatever Y the
		// frame has left.
		case HeightControl.TypeFixed:
			setHeight(DefaultAirHeight);
			break;
		case HeightControl.TypeOffset:
			setHeight(Position.y + DefaultAirHeight);
			break;
		}
		updateSynergyEffect();
		Ailments.update();
		// Once every ailment has expired, the ambient colour is restored if an ailment type was
		// set, and the type returns to None.
		if (Ailments.getCount() == 0)
		{
			if (curStatusAilmentType_ != DamageParameter.StatusAilmentType.None)
			{
				resetColor();
			}
			curStatusAilmentType_ = DamageParameter.StatusAilmentType.None;
		}
		Buffs.update();
		skillCounter_.gainTimer();
		updateAnimation();
		updateNormal();
		updateCollision();
	}

	/// <summary>
	/// After the first update that sees WillBeDie or IsDead, die is called when the counter passes
	/// 10, on the 11th following update. It is called again every 11 updates for as long as this
	/// keeps running.
	/// </summary>
	private void checkZombie()
	{
		if (!isAlreadyDead)
		{
			if (WillBeDie || IsDead)
			{
				isAlreadyDead = true;
				isWaitCheckDestroyCnt = 0;
			}
		}
		else if (++isWaitCheckDestroyCnt > 10)
		{
			die();
			isWaitCheckDestroyCnt = 0;
		}
	}

	public void setHeight(float height)
	{
		global::UnityEngine.Vector3 position = Position;
		position.y = height;
		Position = position;
	}

	/// <summary>
	/// Stand and idle patterns are not restarted when already playing. Attack and move always
	/// restart from time 0 and drop registered events.
	/// </summary>
	public void setStandAnimation(bool loopFlag = true, global::System.Action callback = null)
	{
		if (ptns_ != PoliticCharacter.standPtns_g)
		{
			AnimCtrl.play(PoliticCharacter.standPtns_g, loopFlag, callback);
		}
	}

	public void setIdleAnimation(bool loopFlag = true, global::System.Action callback = null)
	{
		if (ptns_ != PoliticCharacter.idlePtns_g)
		{
			AnimCtrl.play(PoliticCharacter.idlePtns_g, loopFlag, callback);
		}
	}

	public void setAttackAnimation(bool loopFlag = true, global::System.Action callback = null)
	{
		AnimCtrl.play(PoliticCharacter.attackPtns_g, loopFlag, callback);
	}

	public void setMoveAnimation(bool loopFlag = true, global::System.Action callback = null)
	{
		AnimCtrl.play(PoliticCharacter.movePtns_g, loopFlag, callback);
	}

	/// <summary>
	/// Events attach to the current clip. Any later call that plays a new clip clears them, so
	/// register after starting the clip.
	/// </summary>
	public void registerAnimationEvent(float timing, global::System.Action callback)
	{
		AnimCtrl.registerEvent(timing, callback);
	}

	public void pauseAnimation()
	{
		AnimCtrl.pause();
	}

	public void resumeAnimation()
	{
		AnimCtrl.resume();
	}

	private void loadModel(string name)
	{
		model_.setup(BattleShare.Map.ModelBinder, name);
	}

	public void setColor(global::UnityEngine.Color color)
	{
		updateModelColor(color);
	}

	/// <summary>
	/// The colour comes from the field's ambient light at the single main-grid cell under the
	/// monster. updateModelColor still forces gray for shadows.
	/// </summary>
	public void resetColor()
	{
		global::UnityEngine.Vector2 worldToGridPosition = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(Position);
		global::UnityEngine.Color monsterAmbientColor = BattleShare.Map.Field.getMonsterAmbientColor((int)worldToGridPosition.x, (int)worldToGridPosition.y, 1, 1);
		setColor(monsterAmbientColor);
	}

	/// <summary>
	/// Shows the aim marker at most once, on the first call after isFirstAim_ is set, and only for
	/// a valid building or monster target point.
	/// </summary>
	public void displayAim(PoliticTargetPointWatcher watcher)
	{
		if (isFirstAim_)
		{
			isFirstAim_ = false;
			if (AILogic.isAvailableTargetPoint(watcher, true))
			{
				if (watcher.Target is PoliticBuilding || watcher.Target is PoliticMonster)
				{
					watcher.Target.aim(watcher.TargetPointId);
				}
			}
		}
	}

	public void displayAim()
	{
		displayAim(AILogic.AssaultTarget);
	}

	/// <summary>
	/// Spawns revive monsters when this side owns the log: defense monsters in standalone or host
	/// mode, and offense monsters only when summoned by the battle's offense user. The skill
	/// actuation at the end runs in every case.
	/// </summary>
	public void destructionEffect()
	{
		bool ownsReviveLog = false;
		if (SideType == Side.Type.Defense)
		{
			switch (getLogNetworkMode())
			{
			case PoliticMonster.LogNetworkMode.Standalone:
			case PoliticMonster.LogNetworkMode.NetworkHost:
				ownsReviveLog = true;
				break;
			}
		}
		if (SideType == Side.Type.Offense && summonUserId_ == int.Parse(BattleShare.Map.Battle.battleUserBag_.offense_.udh_.UserId))
		{
			ownsReviveLog = true;
		}
		if (ownsReviveLog)
		{
			string text = MonsterParameter.getString("reviveId");
			if (text != null && text != string.Empty)
			{
				Monster_reviveTableAccessor monster_reviveTableAccessor = new Monster_reviveTableAccessor();
				// The row key is reviveId, an underscore and the level in three digits; level 7
				// gives the suffix "_007".
				string key = text + "_" + Level.ToString("D3");
				string monster_id = monster_reviveTableAccessor.getMonster_id(key);
				int level = (int)monster_reviveTableAccessor.getLevel(key);
				int distance = (int)monster_reviveTableAccessor.getDistance(key);
				int reviveCount = (int)monster_reviveTableAccessor.getNum(key);
				string dead_eff = monster_reviveTableAccessor.getDead_eff(key);
				string revive_eff = monster_reviveTableAccessor.getRevive_eff(key);
				MonsterTableAccessor singleton = Singleton<MonsterTableAccessor>.Instance;
				DamageParameter damageParameter = null;
				// Monsters of rare 5 get no damage parameter and pass null to the spawn log.
				// Others are built at the revive level and scaled by this monster's ParamRate.
				if (singleton.getRare(monster_id) != 5)
				{
					damageParameter = DamageParameter.createFromMonster(monster_id, level);
					damageParameter.setParamByRate(damageParameter_.base_.ParamRate);
				}
				bool moveAir = singleton.getMoveAir(monster_id);
				// Spawns sit evenly on a circle of radius distance cells around this monster,
				// starting at a random angle; a count of 4 places them 90 degrees apart. With a
				// count of 0 the loop never runs, so the step never divides by zero.
				float spawnAngle = AILogic.Random.Range(-(float)global::System.Math.PI, (float)global::System.Math.PI);
				float spawnRadius = (float)distance * PoliticField.passingCellSizeBin_g;
				global::UnityEngine.Vector3 zero = global::UnityEngine.Vector3.zero;
				int spawnsLeft = reviveCount;
				while (--spawnsLeft >= 0)
				{
					global::UnityEngine.Vector3 position = Position;
					position.x += global::UnityEngine.Mathf.Cos(spawnAngle) * spawnRadius;
					position.z += global::UnityEngine.Mathf.Sin(spawnAngle) * spawnRadius;
					spawnAngle += (float)global::System.Math.PI * 2f / (float)reviveCount;
					global::UnityEngine.Vector2 v;
					global::UnityEngine.Vector2 worldToGridPosition = BattleShare.Map.Field.PassingGrid.getWorldToGridPosition(position);
					global::UnityEngine.Vector2 gridPosition = global::UnityEngine.Vector2.zero;
					// Grid coordinates are clamped into the passing grid. Flying spawns only take
					// the clamped cell, while ground spawns also move onto it and are pushed clear
					// of buildings.
					gridPosition.x = global::UnityEngine.Mathf.Clamp(worldToGridPosition.x, 0f, BattleShare.Map.Field.PassingGrid.CellNumX - 1);
					gridPosition.y = global::UnityEngine.Mathf.Clamp(worldToGridPosition.y, 0f, BattleShare.Map.Field.PassingGrid.CellNumY - 1);
					bool skipSpawn = false;
					if (moveAir)
					{
						worldToGridPosition = gridPosition;
					}
					else
					{
						if (worldToGridPosition != gridPosition)
						{
							worldToGridPosition = gridPosition;
							position = BattleShare.Map.Field.PassingGrid.getGridToWorldPosition(worldToGridPosition);
						}
						v = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(position);
						PoliticBuilding politicBuilding = BattleShare.Map.Field.MainGrid.get(v);
						if (politicBuilding != null && !politicBuilding.IsDead)
						{
							if (politicBuilding.IsCategoryWall)
							{
								// A spawn on a live wall is first moved by keepAwayFromWall. If
								// that leaves it in place, the eight neighbouring main-grid cells
								// are tried from a random start, and the first in-bounds cell
								// without a live wall is taken. If none qualifies, the spawn is
								// skipped.
								global::UnityEngine.Vector3 awayFromWall = CommonAILogic.keepAwayFromWall(position);
								if (awayFromWall != position)
								{
									position = awayFromWall;
									worldToGridPosition = BattleShare.Map.Field.PassingGrid.getWorldToGridPosition(position);
								}
								else
								{
									skipSpawn = true;
									int startNeighbour = AILogic.Random.Range(0, 7);
									for (int i = 0; i < 8; i++)
									{
										global::UnityEngine.Vector2 neighbourCell = v;
										switch ((startNeighbour + i) % 8)
										{
										case 0:
											neighbourCell.x -= 1f;
											neighbourCell.y -= 1f;
											break;
										case 1:
											neighbourCell.y -= 1f;
											break;
										case 2:
											neighbourCell.x += 1f;
											neighbourCell.y -= 1f;
											break;
										case 3:
											neighbourCell.x += 1f;
											break;
										case 4:
											neighbourCell.x += 1f;
											neighbourCell.y += 1f;
											break;
										case 5:
											neighbourCell.y += 1f;
											break;
										case 6:
											neighbourCell.x -= 1f;
											neighbourCell.y += 1f;
											break;
										case 7:
											neighbourCell.x -= 1f;
											break;
										}
										if (neighbourCell.x < 0f || neighbourCell.x >= (float)BattleShare.Map.Field.MainGrid.CellNumX || neighbourCell.y < 0f || neighbourCell.y >= (float)BattleShare.Map.Field.MainGrid.CellNumY)
										{
											continue;
										}
										politicBuilding = BattleShare.Map.Field.MainGrid.get(neighbourCell);
										if (!(politicBuilding != null) || politicBuilding.IsDead || !politicBuilding.IsCategoryWall)
										{
											position = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(neighbourCell);
											position.x += 45.25977f;
											position.z -= 45.25977f;
											worldToGridPosition = BattleShare.Map.Field.PassingGrid.getWorldToGridPosition(position);
											skipSpawn = false;
											break;
										}
									}
								}
							}
							else if (CommonAttackState.detectOuterRange(position, politicBuilding.WorldNoPassRectXZ) == 0)
							{
								// A spawn inside a non-wall building's no-pass rectangle is pushed
								// out along its dominant axis to 1.01 of the half size. An offset
								// of (10, 0, 4) with width 60 gives the building position plus
								// (30.3, 0, 12.12).
								global::UnityEngine.Vector3 fromBuilding = position - politicBuilding.Position;
								fromBuilding.y = 0f;
								float absX = global::UnityEngine.Mathf.Abs(fromBuilding.x);
								float absZ = global::UnityEngine.Mathf.Abs(fromBuilding.z);
								position = ((!(absX > absZ)) ? (politicBuilding.Position + fromBuilding * (1.01f * politicBuilding.WorldNoPassRectXZ.height * 0.5f) / absZ) : (politicBuilding.Position + fromBuilding * (1.01f * politicBuilding.WorldNoPassRectXZ.width * 0.5f) / absX));
								worldToGridPosition = BattleShare.Map.Field.PassingGrid.getWorldToGridPosition(position);
							}
						}
					}
					if (skipSpawn)
					{
						continue;
					}
					// Offense spawns use the offense log with the blank skill, and defense spawns
					// use the defense log as Own. Spawns for any other side are skipped and play
					// no effect.
					if (SideType == Side.Type.Offense)
					{
						BattleShare.Map.Battle.MonsterOperator.addOffenseMonsterLog(monster_id, level, damageParameter, ref worldToGridPosition, BattleShare.Map.MonsterManager.BlankSkill);
					}
					else
					{
						if (SideType != Side.Type.Defense)
						{
							continue;
						}
						BattleShare.Map.Battle.MonsterOperator.addDefenseMonsterLog(monster_id, level, damageParameter, PoliticMonster.Belong.Own, ref worldToGridPosition, null, 0);
					}
					if (revive_eff != null && revive_eff != string.Empty)
					{
						zero = BattleShare.Map.Field.PassingGrid.getGridToWorldPosition(worldToGridPosition);
						BattleShare.Map.ParticlePlayer.play(revive_eff, zero, global::UnityEngine.Vector3.one, global::UnityEngine.Color.white);
					}
				}
				// The death effect plays once at this monster, after all spawns.
				if (dead_eff != null && dead_eff != string.Empty)
				{
					zero = Position;
					BattleShare.Map.ParticlePlayer.play(dead_eff, zero, global::UnityEngine.Vector3.one, global::UnityEngine.Color.white);
				}
			}
		}
		// Runs for every side and mode, using a roll from AILogic.Random.
		currentSp_.actuateSkill_(this, AILogic.Random.Range(0, 99));
	}

	/// <summary>
	/// KnockBackRejection is public, and any nonzero value blocks knockback.
	/// </summary>
	public bool isEnabledKnockBack()
	{
		return KnockBackRejection == 0;
	}

	public bool isEnabledParalyze()
	{
		return ParalyzeRejection == 0;
	}

	/// <summary>
	/// Checks run in order. A Barrier attack always applies. Otherwise nothing applies while an
	/// ailment is active or pending in the log, or on a non-damaging attack, a resisted type, a
	/// zero ratio or a failed isStatusAilment check. Blow needs knockback enabled, and NastyBress
	/// becomes Poison when the roll is 50 or lower.
	/// </summary>
	private DamageParameter.StatusAilmentType getAilApplying(DamageParameter attacker)
	{
		if (attacker.attack_.statusAilmentType_ == DamageParameter.StatusAilmentType.Barrier)
		{
			return DamageParameter.StatusAilmentType.Barrier;
		}
		if (Ailments.getCount() > 0)
		{
			return DamageParameter.StatusAilmentType.None;
		}
		if (willAil_)
		{
			return DamageParameter.StatusAilmentType.None;
		}
		if (!attacker.attack_.isEnableDamage_)
		{
			return DamageParameter.StatusAilmentType.None;
		}
		// resistStatusAilmentType_ is a bit mask tested against the ailment type's numeric value.
		if ((damageParameter_.defense_.resistStatusAilmentType_ & (int)attacker.attack_.statusAilmentType_) > 0)
		{
			return DamageParameter.StatusAilmentType.None;
		}
		if (attacker.attack_.statusAilmentRatio_ <= 0f)
		{
			return DamageParameter.StatusAilmentType.None;
		}
		if (!DamageParameter.isStatusAilment(attacker, this.DamageParameter))
		{
			return DamageParameter.StatusAilmentType.None;
		}
		switch (attacker.attack_.statusAilmentType_)
		{
		case DamageParameter.StatusAilmentType.Burn:
			return DamageParameter.StatusAilmentType.Burn;
		case DamageParameter.StatusAilmentType.Ice:
			return DamageParameter.StatusAilmentType.Ice;
		case DamageParameter.StatusAilmentType.Blow:
			if (isEnabledKnockBack())
			{
				return DamageParameter.StatusAilmentType.Blow;
			}
			break;
		case DamageParameter.StatusAilmentType.Poison:
			return DamageParameter.StatusAilmentType.Poison;
		case DamageParameter.StatusAilmentType.NastyBress:
			if (50 >= attacker.base_.getDmgRand(0, 100))
			{
				return DamageParameter.StatusAilmentType.Poison;
			}
			return DamageParameter.StatusAilmentType.NastyBress;
		case DamageParameter.StatusAilmentType.Slow:
			return DamageParameter.StatusAilmentType.Slow;
		}
		return DamageParameter.StatusAilmentType.None;
	}

	/// <summary>
	/// Uses the attacker's first ailment entry. When log-synced, Burn, Ice, Blow, Slow and Barrier
	/// are only recorded, leaving willAil_ set until acceptAilment; Poison and NastyBress always
	/// register locally. The current type takes the attacker's type only when something registered,
	/// so a NastyBress that rolled Poison still stores NastyBress.
	/// </summary>
	private void ail(DamageParameter.StatusAilmentType ailment, DamageParameter attacker)
	{
		if (ailment == DamageParameter.StatusAilmentType.None)
		{
			return;
		}
		bool applied = false;
		DamageParameter.AilmentParam ailmentParam = attacker.attack_.statusAilmentStruct_[0];
		bool syncByLog = ope_.SyncMonsterStateByLog;
		switch (ailment)
		{
		case DamageParameter.StatusAilmentType.Burn:
			if (syncByLog)
			{
				recordAilment(PoliticBattleReplayLog.CommandType.alimentBurn, ailmentParam.time_, ailmentParam.interval_, (int)ailmentParam.value_);
			}
			else
			{
				Ailments.register(new FireAilmentCondition(this, ailmentParam.time_, ailmentParam.interval_, (int)ailmentParam.value_));
				applied = true;
			}
			break;
		case DamageParameter.StatusAilmentType.Ice:
			if (syncByLog)
			{
				recordAilment(PoliticBattleReplayLog.CommandType.alimentIce, ailmentParam.time_, 0f, ailmentParam.value_);
			}
			else
			{
				Ailments.register(new IceAilmentCondition(this, IceAilmentData, ailmentParam.time_, ailmentParam.value_));
				applied = true;
			}
			break;
		case DamageParameter.StatusAilmentType.Blow:
			if (syncByLog)
			{
				recordAilment(PoliticBattleReplayLog.CommandType.alimentWind, 0f, 0f, ailmentParam.value_);
			}
			else
			{
				Ailments.register(new WindAilmentCondition(this, WindAilmentData, ailmentParam.value_));
				applied = true;
			}
			break;
		case DamageParameter.StatusAilmentType.Poison:
			Ailments.register(new PoisonAilmentCondition(this, attacker.attack_.statusAilmentStruct_));
			applied = true;
			break;
		case DamageParameter.StatusAilmentType.NastyBress:
			// NastyBress registers an Ice condition, taking its time and value from the second
			// entry when one exists.
			if (attacker.attack_.statusAilmentStruct_.Count > 1)
			{
				ailmentParam = attacker.attack_.statusAilmentStruct_[1];
			}
			Ailments.register(new IceAilmentCondition(this, IceAilmentData, ailmentParam.time_, ailmentParam.value_));
			applied = true;
			break;
		case DamageParameter.StatusAilmentType.Slow:
			if (syncByLog)
			{
				// A second entry adds an alimentDamage record, carrying the first entry's time
				// with the second entry's interval and value. It is written before the slow
				// record.
				if (attacker.attack_.statusAilmentStruct_.Count > 1)
				{
					DamageParameter.AilmentParam secondAilmentParam = attacker.attack_.statusAilmentStruct_[1];
					recordAilment(PoliticBattleReplayLog.CommandType.alimentDamage, ailmentParam.time_, secondAilmentParam.interval_, secondAilmentParam.value_);
				}
				recordAilment(PoliticBattleReplayLog.CommandType.alimentSlow, ailmentParam.time_, 0f, ailmentParam.value_);
			}
			else
			{
				Ailments.register(new SlowAilmentCondition(this, SlowAilmentData, ailmentParam.time_, ailmentParam.value_));
				applied = true;
			}
			break;
		case DamageParameter.StatusAilmentType.Barrier:
			if (syncByLog)
			{
				recordAilment(PoliticBattleReplayLog.CommandType.alimentBarrier, ailmentParam.time_, 0f, 0f);
			}
			else
			{
				Ailments.register(new AilBarrierCondition(this, ailmentParam.time_));
				applied = true;
			}
			break;
		}
		if (applied)
		{
			curStatusAilmentType_ = attacker.attack_.statusAilmentType_;
		}
	}

	/// <summary>
	/// Packs the parameters into one behaviour log entry using the scales above; time 3, interval
	/// 0.5 and value 12 give the vector (30, 5) and the value 120000.
	/// </summary>
	private void recordAilment(PoliticBattleReplayLog.CommandType command, float time, float interval, float value)
	{
		willAil_ = true;
		int scaledValue = global::Rounder.ToInt(value * valueClampRate_g, float.Epsilon);
		global::UnityEngine.Vector2 zero = global::UnityEngine.Vector2.zero;
		zero.x = time * valueClampShortRate_g;
		zero.y = interval * valueClampShortRate_g;
		ope_.addMonsterBehaviorLog(command, this, scaledValue, ref zero);
	}

	/// <summary>
	/// Applies a logged ailment by dividing out the same scales and sets the matching current
	/// ailment type. willAil_ is cleared afterwards, also for command types not handled here.
	/// </summary>
	public void acceptAilment(PoliticBattleReplayLog log)
	{
		PoliticBattleReplayLog.CommandType commandType = (PoliticBattleReplayLog.CommandType)log.commandType_;
		float time = log.position_.x / valueClampShortRate_g;
		float ailmentInterval = log.position_.y / valueClampShortRate_g;
		float ailmentValue = log.value_ / valueClampRate_g;
		switch (commandType)
		{
		case PoliticBattleReplayLog.CommandType.alimentBurn:
			Ailments.register(new FireAilmentCondition(this, time, ailmentInterval, (int)ailmentValue));
			curStatusAilmentType_ = DamageParameter.StatusAilmentType.Burn;
			break;
		case PoliticBattleReplayLog.CommandType.alimentIce:
			Ailments.register(new IceAilmentCondition(this, IceAilmentData, time, ailmentValue));
			curStatusAilmentType_ = DamageParameter.StatusAilmentType.Ice;
			break;
		case PoliticBattleReplayLog.CommandType.alimentWind:
			Ailments.register(new WindAilmentCondition(this, WindAilmentData, ailmentValue));
			curStatusAilmentType_ = DamageParameter.StatusAilmentType.Blow;
			break;
		case PoliticBattleReplayLog.CommandType.alimentSlow:
			Ailments.register(new SlowAilmentCondition(this, SlowAilmentData, time, ailmentValue));
			curStatusAilmentType_ = DamageParameter.StatusAilmentType.Slow;
			break;
		case PoliticBattleReplayLog.CommandType.alimentDamage:
			// Logged burn damage applies only while the active ailment count is at most the logged
			// interval field.
			if (Ailments.getCount() <= ailmentInterval)
			{
				addBurnDamage((int)ailmentValue);
			}
			break;
		case PoliticBattleReplayLog.CommandType.alimentBarrier:
			// A barrier first removes existing ailments and resets their effects, then registers
			// itself.
			if (Ailments.getCount() > 0)
			{
				Ailments.invalidateAll();
				resetStatusAilment();
			}
			Ailments.register(new AilBarrierCondition(this, time));
			curStatusAilmentType_ = DamageParameter.StatusAilmentType.Barrier;
			break;
		}
		willAil_ = false;
	}

	public override void activeAct(int remainCount)
	{
		if (extendedAction_ != null)
		{
			extendedAction_.activeAct(remainCount);
		}
	}

	/// <summary>
	/// A lethal tick on a non-client leaves 1 HP and shows the full remaining HP: HP 30 and damage
	/// 50 apply 29 and display 30. Clients apply the damage unchanged. In both cases WillBeDie is
	/// set and die follows.
	/// </summary>
	public override void addBurnDamage(int damage)
	{
		bool lethal = false;
		int shownDamage = damage;
		if (HpL <= damage)
		{
			if (getLogNetworkMode() != PoliticMonster.LogNetworkMode.NetworkClient)
			{
				damage = (int)HpL - 1;
				shownDamage = (int)HpL;
			}
			WillBeDie = (lethal = true);
		}
		base.addBurnDamage(damage);
		BattleShare.Map.MonsterManager.emitDamageValue(shownDamage, Position, Side.Type.Defense, statusAilmentHitParam_, targetManager_.TargetPoints[0].Radius, true);
		if (lethal)
		{
			die();
		}
	}

	/// <summary>
	/// Raw damage is ignored while invincible, with the collider off, when dead, or when the hit
	/// target point is dead; the current HP is returned. Negative damage heals, but never on
	/// healers. The result is clamped to zero and max HP: HP 100, max 120 and damage -30 give 120.
	/// </summary>
	public override long addDamageL(int id, int damage, ref global::UnityEngine.Vector3 force)
	{
		if (IsInvincible() || !isColliderActive() || IsDead || TargetManager.getTargetPoints()[id].IsDead)
		{
			return hpL_;
		}
		if (damage < 0 && IsHealer)
		{
			damage = 0;
		}
		bool lethal = false;
		int shownDamage = damage;
		long val = global::System.Math.Min(global::System.Math.Max(hpL_ - damage, 0L), maxHpL_);
		// A lethal hit keeps 1 HP in every mode and marks WillBeDie; die then logs or performs the
		// death. Non-clients report the full remaining HP as the shown damage.
		if (val == 0L)
		{
			if (getLogNetworkMode() == PoliticMonster.LogNetworkMode.NetworkClient)
			{
				val = 1L;
			}
			else
			{
				damage = (int)(hpL_ - 1);
				shownDamage = (int)hpL_;
				val = 1L;
			}
			WillBeDie = (lethal = true);
		}
		if (val > 0)
		{
			// The HP gauge is created on the first surviving hit, and its pre-hit value is
			// recorded before hpL_ changes.
			if (!HasHPGauge)
			{
				isHPGaugeRender_ = true;
				addHPGauge();
			}
			if (HasHPGauge)
			{
				hpgauge_.SetPreHpL(hpL_);
			}
		}
		else
		{
			isHPGaugeRender_ = false;
			removeHPGauge();
		}
		hpL_ = val;
		if (extendedAction_ != null)
		{
			extendedAction_.damage();
		}
		long result = targetManager_.addDamageL(id, shownDamage, ref force);
		// Knockback reads damageHit_, which the DamageParameter overload sets before calling here.
		// It feeds the force into the monster's dynamics body and enters the blown state.
		if (isEnabledKnockBack() && damageHit_.isNockback_)
		{
			PoliticSimpleDynamics dynamics = BattleShare.Map.Battle.MonsterOperator.Dynamics;
			dynamics.setForce(DynamicsHandle, force);
			dynamics.setPosition(DynamicsHandle, Position);
			changeBlownState();
		}
		if (lethal)
		{
			die();
		}
		return result;
	}

	/// <summary>
	/// Computes the hit from the attacker's parameters. For a Blow ailment or an open shield it
	/// temporarily edits the attacker and this monster's defense, then calls calcHitParameter.
	/// Every edited field is restored before the raw damage is applied, so both parameter sets
	/// leave this call as they came in.
	/// </summary>
	public override long addDamageL(int id, DamageParameter attacker, ref global::UnityEngine.Vector3 dir)
	{
		if (IsInvincible() || !isColliderActive() || IsDead || TargetManager.getTargetPoints()[id].IsDead)
		{
			return hpL_;
		}
		DamageParameter.StatusAilmentType ailApplying = getAilApplying(attacker);
		DamageParameter damageParameter_ = this.DamageParameter;
		float nockbackForce_ = attacker.attack_.nockbackForce_;
		float nockbackRatio_ = attacker.attack_.nockbackRatio_;
		float nockbackRatio_2 = damageParameter_.defense_.nockbackRatio_;
		if (ailApplying == DamageParameter.StatusAilmentType.Blow)
		{
			DamageParameter.AilmentParam ailmentParam = attacker.attack_.statusAilmentStruct_[0];
			// Blow adds the ailment value to the knockback force. It also sets the attacker's
			// ratio to 1 and this monster's ratio to 0, for this one calculation only.
			attacker.attack_.nockbackForce_ += ailmentParam.value_;
			attacker.attack_.nockbackRatio_ = 1f;
			damageParameter_.defense_.nockbackRatio_ = 0f;
		}
		DamageParameter.AttackOption attackOption_ = attacker.attack_.attackOption_;
		if (IsOpenShield)
		{
			// With the shield open, the attack options are masked with 251 for this calculation
			// and restored below.
			attacker.attack_.attackOption_ &= (DamageParameter.AttackOption)251;
		}
		DamageParameter.HitParameter hitParameter = DamageParameter.calcHitParameter(attacker, damageParameter_);
		global::UnityEngine.Vector3 force = dir * hitParameter.nockbackForce_;
		attacker.event_.play(hitParameter);
		targetManager_.TargetPoints[id].hit_ = hitParameter;
		damageHit_ = hitParameter;
		attacker.attack_.nockbackForce_ = nockbackForce_;
		attacker.attack_.nockbackRatio_ = nockbackRatio_;
		damageParameter_.defense_.nockbackRatio_ = nockbackRatio_2;
		attacker.attack_.attackOption_ = attackOption_;
		long result = addDamageL(id, hitParameter.damage_, ref force);
		// A Blow that produced no knockback is dropped, so it never registers as an ailment.
		if (!isEnabledKnockBack() || !damageHit_.isNockback_)
		{
			if (ailApplying == DamageParameter.StatusAilmentType.Blow)
			{
				ailApplying = DamageParameter.StatusAilmentType.None;
			}
		}
		ail(ailApplying, attacker);
		// A cancelling hit paralyses unless paralysis is rejected, or unless the unit resists trap
		// paralysis and the attacker's category has the trap bit.
		if (isEnabledParalyze() && hitParameter.isCancelAction_ && (!IsResistParalysisByTrap || (attacker.base_.attackCategory_ & TrapCategoryBit) == 0L))
		{
			changeParalyzeState();
		}
		return result;
	}

	/// <summary>
	/// Raw explosion damage follows the same HP, lethal and gauge rules as addDamageL. Knockback
	/// additionally needs a power above zero.
	/// </summary>
	public override long addExplosionDamageL(int id, int damage, ref global::UnityEngine.Vector3 origin, float power)
	{
		if (IsInvincible() || !isColliderActive() || IsDead || TargetManager.getTargetPoints()[id].IsDead)
		{
			return hpL_;
		}
		if (damage < 0 && IsHealer)
		{
			damage = 0;
		}
		bool lethal = false;
		int shownDamage = damage;
		long val = global::System.Math.Min(global::System.Math.Max(hpL_ - damage, 0L), maxHpL_);
		if (val == 0L)
		{
			if (getLogNetworkMode() == PoliticMonster.LogNetworkMode.NetworkClient)
			{
				val = 1L;
			}
			else
			{
				damage = (int)(hpL_ - 1);
				shownDamage = (int)hpL_;
				val = 1L;
			}
			WillBeDie = (lethal = true);
		}
		if (val > 0)
		{
			if (!HasHPGauge)
			{
				isHPGaugeRender_ = true;
				addHPGauge();
			}
			if (HasHPGauge)
			{
				hpgauge_.SetPreHpL(hpL_);
			}
		}
		else
		{
			isHPGaugeRender_ = false;
			removeHPGauge();
		}
		hpL_ = val;
		if (extendedAction_ != null)
		{
			extendedAction_.damage();
		}
		long result = targetManager_.addExplosionDamageL(id, shownDamage, ref origin, power);
		if (isEnabledKnockBack() && damageHit_.isNockback_ && power > 0f)
		{
			global::UnityEngine.Vector3 vector = origin;
			// The direction runs from the origin, lowered to Y -30, toward the monster. X or Z
			// parts under 1 are replaced with a random value within 30 either way, then the vector
			// is normalised to the given power.
			vector.y = -30f;
			vector = Position - vector;
			if (global::UnityEngine.Mathf.Abs(vector.x) < 1f)
			{
				vector.x = AILogic.Random.Range(-30, 30);
			}
			if (global::UnityEngine.Mathf.Abs(vector.z) < 1f)
			{
				vector.z = AILogic.Random.Range(-30, 30);
			}
			vector = vector.normalized * power;
			PoliticSimpleDynamics dynamics = BattleShare.Map.Battle.MonsterOperator.Dynamics;
			dynamics.setForce(DynamicsHandle, vector);
			dynamics.setPosition(DynamicsHandle, Position);
			changeBlownState();
		}
		if (lethal)
		{
			die();
		}
		return result;
	}

	/// <summary>
	/// Filters before computing the hit. It returns 0 for a null attacker, or for a same-side
	/// attacker whose attack is non-negative and not a barrier. It also returns 0 when the
	/// attacker's AttackRange shares no bit with this monster's range.
	/// </summary>
	public override long addExplosionDamageL(int id, DamageParameter attacker, ref global::UnityEngine.Vector3 origin, float power)
	{
		if (IsInvincible() || !isColliderActive() || IsDead || TargetManager.getTargetPoints()[id].IsDead)
		{
			return hpL_;
		}
		if (attacker == null || (attacker.event_.attackerSide_ == side_ && attacker.attack_.attack_ >= 0 && attacker.attack_.statusAilmentType_ != DamageParameter.StatusAilmentType.Barrier))
		{
			return 0L;
		}
		int rangeBits = (int)range_;
		// While a doppelganger is active, the default range is tested instead of the current one.
		if (DoppelgangerData.isAvailable())
		{
			rangeBits = (int)DefaultRange;
		}
		if ((attacker.base_.AttackRange & rangeBits) == 0)
		{
			return 0L;
		}
		DamageParameter.StatusAilmentType ailApplying = getAilApplying(attacker);
		DamageParameter damageParameter_ = this.DamageParameter;
		float nockbackForce_ = attacker.attack_.nockbackForce_;
		float nockbackRatio_ = attacker.attack_.nockbackRatio_;
		float nockbackRatio_2 = damageParameter_.defense_.nockbackRatio_;
		if (ailApplying == DamageParameter.StatusAilmentType.Blow)
		{
			DamageParameter.AilmentParam ailmentParam = attacker.attack_.statusAilmentStruct_[0];
			attacker.attack_.nockbackForce_ += ailmentParam.value_;
			attacker.attack_.nockbackRatio_ = 1f;
			damageParameter_.defense_.nockbackRatio_ = 0f;
		}
		DamageParameter.AttackOption attackOption_ = attacker.attack_.attackOption_;
		if (IsOpenShield)
		{
			attacker.attack_.attackOption_ &= (DamageParameter.AttackOption)251;
		}
		DamageParameter.HitParameter hitParameter = DamageParameter.calcHitParameter(attacker, damageParameter_);
		attacker.event_.play(hitParameter);
		targetManager_.TargetPoints[id].hit_ = hitParameter;
		damageHit_ = hitParameter;
		attacker.attack_.nockbackForce_ = nockbackForce_;
		attacker.attack_.nockbackRatio_ = nockbackRatio_;
		damageParameter_.defense_.nockbackRatio_ = nockbackRatio_2;
		attacker.attack_.attackOption_ = attackOption_;
		// The hit's knockback force becomes the explosion power for the raw overload.
		long result = addExplosionDamageL(id, hitParameter.damage_, ref origin, hitParameter.nockbackForce_);
		// A Blow is dropped when no knockback happened, including when the incoming power was zero
		// or less.
		if (!isEnabledKnockBack() || !damageHit_.isNockback_ || !(power > 0f))
		{
			if (ailApplying == DamageParameter.StatusAilmentType.Blow)
			{
				ailApplying = DamageParameter.StatusAilmentType.None;
			}
		}
		ail(ailApplying, attacker);
		if (isEnabledParalyze() && hitParameter.isCancelAction_ && (!IsResistParalysisByTrap || (attacker.base_.attackCategory_ & TrapCategoryBit) == 0L))
		{
			changeParalyzeState();
		}
		return result;
	}

	private void resetMarkRangeValidation()
	{
		MarkRangeInvalidationCount = 0;
		switchPoliticRange(DefaultRange, 0);
	}

	/// <summary>
	/// Decrements without going below zero. The default range returns only at zero, so two
	/// invalidations need two validations.
	/// </summary>
	public void validateMarkRange()
	{
		if (MarkRangeInvalidationCount > 0)
		{
			MarkRangeInvalidationCount--;
		}
		if (MarkRangeInvalidationCount == 0)
		{
			switchPoliticRange(DefaultRange, 0);
		}
	}

	public void invalidateMarkRange()
	{
		MarkRangeInvalidationCount++;
		switchPoliticRange(PoliticRange.None, 0);
	}

	private void resetCollisionValidation()
	{
		CollisionInvalidationCount = 0;
		setColliderActive(true);
		TargetManager.activateAll(true);
	}

	/// <summary>
	/// Counts the same way as validateMarkRange, restoring the collider and all target points once
	/// the count reaches zero.
	/// </summary>
	public void validateCollision()
	{
		if (CollisionInvalidationCount > 0)
		{
			CollisionInvalidationCount--;
		}
		if (CollisionInvalidationCount == 0)
		{
			setColliderActive(true);
			TargetManager.activateAll(true);
		}
	}

	public void invalidateCollision()
	{
		CollisionInvalidationCount++;
		setColliderActive(false);
		TargetManager.activateAll(false);
	}

	public void resetRetracePathSignalByWallBreaking()
	{
		isWallBroken_ = false;
	}

	public bool getRetracePathSignalByWallBreaking()
	{
		return isWallBroken_;
	}

	public void resetRetracePathSignal()
	{
		retracePathSign_ = false;
	}

	public bool getRetracePathSignal()
	{
		return retracePathSign_;
	}

	/// <summary>
	/// After the battle ends, the monster's collision is invalidated once more and every ailment is
	/// dropped.
	/// </summary>
	public override void notifyEndOfBattle()
	{
		IsEndOfBattle = true;
		invalidateCollision();
		Ailments.clear();
	}

	/// <summary>
	/// Standalone and host modes only write a destroy log for mapMonsterId_. Network clients enter
	/// the die state directly.
	/// </summary>
	public void die()
	{
		switch (getLogNetworkMode())
		{
		case PoliticMonster.LogNetworkMode.Standalone:
		case PoliticMonster.LogNetworkMode.NetworkHost:
			ope_.addMonsterDestroyLog(mapMonsterId_);
			break;
		case PoliticMonster.LogNetworkMode.NetworkClient:
			changeDieState();
			break;
		}
	}

	/// <summary>
	/// Allows host-side death and enters the die state unless it is already running, so repeated
	/// calls do not restart it.
	/// </summary>
	public override void transitForceDie()
	{
		hostDieAllowed_ = 1;
		if (!DieState.IsWorking)
		{
			changeDieState();
		}
	}

	public void suspend()
	{
		setColliderActive(false);
		TargetManager.activateAll(false);
		TargetManager.dieAll();
	}

	/// <summary>
	/// Final removal: disables hits, plays the death particle at ground level, zeroes HP, reports
	/// the defeat, lowers the offense synergy count raised in setup, and frees the monster last.
	/// </summary>
	public void kill()
	{
		suspend();
		global::UnityEngine.Vector3 position = Position;
		position.y = 0f;
		Decoration.playParticle(PoliticDecoration.Purpose.Die, position);
		hpL_ = 0L;
		targetManager_.dieAll();
		BattleShare.Map.MonsterManager.defeatMonster(this, this.DamageParameter.event_.belong_, MonsterId, SlotId);
		if (SideType == Side.Type.Offense)
		{
			BattleShare.Map.MonsterManager.SynergyManager.decreaseMonsterCount(MonsterId, 1);
		}
		BattleShare.Map.MonsterManager.free(this);
	}

	/// <summary>
	/// Spawns the bullet at the current animation's shoot offset. When the effect exists, it is
	/// marked with this monster as attack object and with its summoner.
	/// </summary>
	public override void fire(string effectId, IPoliticTarget target, int targetIndex)
	{
		BattleShare.Map.EffectPlayer.ShooterPos = Position;
		PoliticEffectBody politicEffectBody = BattleShare.Map.EffectPlayer.play(effectId, Position + shootOffset[model_.AnimationId], global::UnityEngine.Quaternion.identity, target, targetIndex, DamageParameter, (global::System.Action)null);
		if (!(politicEffectBody == null))
		{
			if (politicEffectBody.DamageParameter != null)
			{
				politicEffectBody.DamageParameter.setAttackObject(this, MapMonsterId);
			}
			politicEffectBody.attackerViewerId_ = SummonerId;
			politicEffectBody.IsDragonAtk = false;
			politicEffectBody.loadAttackObject(this);
		}
	}

	/// <summary>
	/// Plays the attack particle and sounds, and for non-healers posts a cover-fire request and
	/// notifies a monster target. Without a bullet, the hit applies at once, placed midway between
	/// the target point and this monster at height 16; with one, a bullet is fired. Trap breakers
	/// cancel a trap target's fire instead on both paths.
	/// </summary>
	public override void attack(IPoliticTarget target, int targetIndex = 0)
	{
		Decoration.playParticle(PoliticDecoration.Purpose.AttackAction, Position + shootOffset[model_.AnimationId]);
		Decoration.playSound(PoliticDecoration.Purpose.AttackVoice);
		Decoration.playSound(PoliticDecoration.Purpose.AttackAction);
		if (!IsHealer)
		{
			PoliticMonster politicMonster = target as PoliticMonster;
			if (politicMonster != null)
			{
				BattleShare.Map.MonsterManager.RequestBoard.postCoverFireRequest(politicMonster, this);
				politicMonster.notifyTargetedFunc_(this);
			}
		}
		if (string.IsNullOrEmpty(BulletId))
		{
			global::UnityEngine.Vector3 vec = Position;
			vec.y = 16f;
			PoliticTargetPoint politicTargetPoint = target.getTargetPoints()[targetIndex];
			DamageParameter.event_.resetDecoration();
			DamageParameter.event_.hitParticle_ = Decoration.getParticle(PoliticDecoration.Purpose.Hit);
			DamageParameter.event_.hitCriticalParticle_ = Decoration.getParticle(PoliticDecoration.Purpose.HitCritical);
			DamageParameter.event_.hitWeakElementParticle_ = Decoration.getParticle(PoliticDecoration.Purpose.HitWeakElement);
			DamageParameter.event_.hitSound_ = Decoration.getSound(PoliticDecoration.Purpose.Hit);
			DamageParameter.event_.hitPosition_ = (politicTargetPoint.WorldPosition + vec) / 2f;
			DamageParameter.setAttackObject(this, MapMonsterId);
			PoliticBuilding politicBuilding = target as PoliticBuilding;
			if (IsTrapBreaker && politicBuilding != null && politicBuilding.IsCategoryTrap)
			{
				politicBuilding.Trap.cancelFire();
			}
			else
			{
				global::UnityEngine.Vector3 force = global::UnityEngine.Vector3.zero;
				target.setAttackViewerId(SummonerId);
				target.checkAttacker(this);
				target.addDamageL(targetIndex, DamageParameter, ref force);
				// The extended action reads the hit parameters stored on the target point after
				// the damage call.
				if (extendedAction_ != null)
				{
					extendedAction_.critical(politicTargetPoint.hit_);
				}
			}
			return;
		}
		DamageParameter.event_.resetDecoration();
		DamageParameter.event_.hitParticle_ = Decoration.getParticle(PoliticDecoration.Purpose.Hit);
		DamageParameter.event_.hitCriticalParticle_ = Decoration.getParticle(PoliticDecoration.Purpose.HitCritical);
		DamageParameter.event_.hitWeakElementParticle_ = Decoration.getParticle(PoliticDecoration.Purpose.HitWeakElement);
		DamageParameter.event_.hitSound_ = Decoration.getSound(PoliticDecoration.Purpose.Hit);
		DamageParameter.event_.hitPosition_ = Position;
		DamageParameter.setAttackObject(this, MapMonsterId);
		PoliticBuilding targetBuilding = target as PoliticBuilding;
		if (IsTrapBreaker && targetBuilding != null && targetBuilding.IsCategoryTrap)
		{
			targetBuilding.Trap.cancelFire();
		}
		else
		{
			fire(BulletId, target, targetIndex);
		}
	}

	/// <summary>
	/// While a doppelganger is active, targetability depends only on the default range: all living
	/// points if it overlaps the range, otherwise none.
	/// </summary>
	public PoliticTargetPoint[] findTargetablePointsEx(PoliticRange range)
	{
		if (DoppelgangerData.isAvailable())
		{
			if ((DefaultRange & range) == PoliticRange.None)
			{
				return targetManager_.getEmptyTargetPoints();
			}
			return targetManager_.getLivingTargetPoints();
		}
		return findTargetablePoints(range);
	}

	/// <summary>
	/// Shadow units always render gray, whatever colour is passed in.
	/// </summary>
	protected override void updateModelColor(global::UnityEngine.Color color)
	{
		if (IsShadow)
		{
			color = global::UnityEngine.Color.gray;
		}
		base.updateModelColor(color);
	}
}
