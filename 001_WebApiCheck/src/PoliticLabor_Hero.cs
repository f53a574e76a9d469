/*
 * Drives one town character tied to a house building. It walks between buildings on routes from a
 * shared path finder, jumps walls, detours around facilities and works beside the house's target
 * building. It also answers player touches with motions and voices, naps after long inactivity and
 * fetches a pending reward from the server. Two state machines share the work: fsm_ holds the mode
 * (in house, walking around, building, coming back, idling, monster presentation) and fsmSub_
 * holds the current step, and every state is a method handling Enter, Update and Exit signals.
 * States hand work to each other through shared fields such as target_, targetPosition_, path_ and
 * the stored follow-up states arrivedSubState_, waitReactState_ and waitIdleState_. createInstance
 * must be followed by setup before update runs, because update relies on the map, target manager
 * and present balloon that setup creates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class PoliticLabor_Hero : PoliticCharacter, IPoliticTarget
{
	#region constant
	/// <summary>
	/// Node name handed to PoliticUtil.addTargetNode in setup together with the body model, so a
	/// target point follows that node.
	/// </summary>
	const string headNodeName_g = "head1";
	/// <summary>
	/// Base cooldown in frames for stateReactReload: stateReactMotion draws between this and 120,
	/// while the lookup and cheer reactions draw between half of it and all of it (30 to 60).
	/// </summary>
	const int ACTRELOAD = 60;
	/// <summary>
	/// Yaw tolerance in degrees: once the remaining difference to nextRotate_ is inside ±15,
	/// updateLerpRotation ends the turn and resumes the move1 or idle motion.
	/// </summary>
	const float turnBorder = 15.0f;
	/// <summary>
	/// While the run motion is mid-cycle, a yaw difference between -30 and this value cancels the
	/// pending turn, so small corrections do not interrupt running.
	/// </summary>
	const float walkBorder = 30.0f;
	/// <summary>
	/// Silent cheers in a row that are tolerated: once cheerCount_ passes 2 (the third silent
	/// cheer), stateReact_cheer detaches the target building from the house instead of cheering.
	/// </summary>
	const int continueCheerCount_g = 2;
	#endregion

	#region static
	/// <summary>
	/// Shared by all instances and incremented before use, so the first object is named
	/// PoliticLabor_Hero1, the second PoliticLabor_Hero2, and so on.
	/// </summary>
	static int instanceCounter_g = 0;
	
	/// <summary>
	/// Generator shared by every instance. Because the property below is named Random, each
	/// unqualified Random.Range in this class calls this Xorshift, not UnityEngine.Random.
	/// </summary>
	static Xorshift random_g;

	public static Xorshift Random { get { return random_g; } }
	/// <summary>
	/// Runs once before the first use of the class. Static field initializers run before this body,
	/// so the touch scales assigned here are the ones in effect until setup reads the defines
	/// table.
	/// </summary>
	static PoliticLabor_Hero()
	{
		DEFAULT_TOUCH_SCALE = 1.25f;
		PRESENT_TOUCH_SCALE = 2.125f;

		isFirstTouch_ = true;
		// Ticks is a 64-bit count; masking keeps only its low 32 bits so the cast to uint yields a
		// seed that changes from run to run.
		uint seed = (uint)(System.DateTime.Now.Ticks & 0xffffffff);
		random_g = new Xorshift(seed);
	}
	
	private PoliticEmotionalSign emotionalSign_;
	/// <summary>
	/// Generation counter for asynchronous sprite loads: setup captures an incremented copy, and
	/// the load callback applies the model only if no later setup has bumped it. For example, two
	/// setups before the first load finishes give captured values 1 and 2, so the first callback
	/// sees 1 != 2 and does nothing.
	/// </summary>
	private int modelLoadId_;
	#endregion
	/// <summary>
	/// House this character belongs to, set by createInstance; it supplies the working positions,
	/// the building under construction and detachBuilding.
	/// </summary>
	private PoliticBuildingMagicMaker noahHouse_;
	public PoliticMonsterManager monsterMgr_;
	private PoliticDecoration decoration_;
	Special special_ = Special.None;

	/// <summary>
	/// Building currently headed for. A null value makes the walking and path-search states start
	/// the search over.
	/// </summary>
	PoliticBuilding target_;
	/// <summary>
	/// Route points filled by the path finder's getPath and consumed from the front while walking;
	/// the jump and avoid states also drop points from it.
	/// </summary>
	List<Vector3> path_;
	List<PoliticBuilding> passWalls_;
	List<PpfFacilityInfo> passFacilities_;
	/// <summary>
	/// Path finder request handle; -1 after release means no request is outstanding, and the search
	/// state then issues a new one.
	/// </summary>
	int handlePathFinder_;
	protected PoliticTargetManager targetManager_;
	PoliticMap map_;
	/// <summary>
	/// Index of the target point hit by this frame's click, or -1; it is reset at the start of each
	/// update and read by the siesta states to wake up.
	/// </summary>
	int touched;
	/// <summary>
	/// isReact_ marks a reaction in progress and makes updateLerpRotation drop turns outside the
	/// wait states; enableReact_ gates whether a touch may start a new reaction and is cleared as
	/// soon as one starts.
	/// </summary>
	bool isReact_;
	bool enableReact_;
	/// <summary>
	/// Only stateReactReload sets this, and its Exit clears it, so the nap from update can begin
	/// only during a reaction cooldown.
	/// </summary>
	bool enableSiesta_;
	int reactCount_;
	public Quaternion oldRotate_;
	public Quaternion nextRotate_;
	protected float rotateSpeed_;
	bool isMove;
	/// <summary>
	/// Point last passed to quickLookAtXZ2d; updateLerpRotation turns toward it each frame while a
	/// turn is pending.
	/// </summary>
	protected Vector3 targetPositionR_;
	/// <summary>
	/// Position pinned while a rotation motion plays, so turning in place does not drift.
	/// </summary>
	protected Vector3 rotateCenter_;
	protected bool isNeedLerpRotation_;
	bool isAlreadyTurn_;
	GameObject presentBalloon_;
	/// <summary>
	/// Frames since the last button, mouse or touch input; compared with siestaSpan_ in update.
	/// </summary>
	int nonTouchCount_;
	FSMBase.State beforeFsm;
	FSMBase.State beforeFsmSub;
	/// <summary>
	/// Once set by commandBuildImmediately, commandSulky and commandInitIdle return at once without
	/// moving the character.
	/// </summary>
	bool isImmediateBuild;
	/// <summary>
	/// Set by onMapChanged. Walking restarts the search when it sees the flag, and the building
	/// step checks whether its working position moved.
	/// </summary>
	bool isNeedRefreshPath_;
	/// <summary>
	/// Index into the house's working positions; changeWorkingPosition always moves it to a
	/// different index when there is more than one.
	/// </summary>
	int workingPositionId_;
	/// <summary>
	/// Jump data: the XZ point where the jump ends and the distance to it at take-off, used as the
	/// denominator of the height arc.
	/// </summary>
	Vector3 landingPoint_;
	float distanceToLandingPoint_;
	bool isQuickRotate_;
	/// <summary>
	/// Frame counter and its limit, shared by the timed reaction states; each state resets both on
	/// Enter.
	/// </summary>
	int counter_;
	int waitTime_;
	/// <summary>
	/// Consecutive cheers that played no voice; see continueCheerCount_g.
	/// </summary>
	int cheerCount_;
	string monsterId_ = string.Empty;
	/// <summary>
	/// Identifier passed to setup: only 0 may build (IsBuildable), and ids below 1 show the help
	/// sign when coming back.
	/// </summary>
	int id_ = -1;
	Vector3 targetPosition_ = Vector3.zero;
	int actReload_ = ACTRELOAD;
	/// <summary>
	/// Turn speed read from the animation table for the selected rotation motion; the
	/// already-turning branch of updateLerpRotation uses rotateSpeed_ instead.
	/// </summary>
	float rotateSpeed = 90.0f;
	/// <summary>
	/// Idle frames before a nap; setup overwrites this from the defines table.
	/// </summary>
	int siestaSpan_ = 3000;
	bool isCheer_ = true;
	int waveNum = 3;

	/// <summary>
	/// Only stores the point. The next path search uses it when no building is chosen, and the
	/// walking state's final leg runs to it.
	/// </summary>
	public void setNextTarget(Vector3 nextTargetPos)
	{
		this.targetPosition_ = nextTargetPos;
	}

	#region getter/setter
	bool IsBuildable { get { return id_ == 0; } }
	/// <summary>
	/// Setting the scale recomputes moveSpeed_ from the per-step default, e.g. a default of 2.4
	/// units per step at scale 4.0 gives 9.6. States set 4.0 or 1.5 on Enter and restore 1.0 on
	/// Exit.
	/// </summary>
	public float MoveSpeedScale
	{
		get { return moveSpeedScale_; }
		set
		{
			moveSpeedScale_ = value;
			moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
		}
	}
	float moveSpeedScale_;
	/// <summary>
	/// Per-fixed-step travel distance at scale 1, computed in setup from the move motion's speed.
	/// </summary>
	float defaultMoveSpeed_;
	
	public MotionName motionName { get; private set; }
	public BossAnimationController AnimationController { get { return this.animationController_; } }

	#endregion

	#region turn
	/// <summary>
	/// Snaps the rotation toward the point through the base quickLookAtXZ, remembers the point in
	/// targetPositionR_ as the direction to turn toward, and returns the new rotation.
	/// </summary>
	public Quaternion quickLookAtXZ2d(Vector3 targetPos)
	{
		quickLookAtXZ(targetPos);
		targetPositionR_ = targetPos;
		return this.Rotation;
	}

	/// <summary>
	/// Works out the facing toward the point without applying it: it snaps, captures the result,
	/// restores the old rotation and flags a blended turn pinned at the current position. Callers
	/// keep the result in nextRotate_ for updateLerpRotation to turn toward gradually.
	/// </summary>
	public Quaternion nextLookAtXZ(Vector3 targetPos)
	{
		this.oldRotate_ = this.Rotation;
		this.nextRotate_ = quickLookAtXZ2d(targetPos);
		this.Rotation = this.oldRotate_;
		isNeedLerpRotation_ = true;
		this.rotateCenter_ = Position;
		return this.nextRotate_;
	}
	#endregion
	/// <summary>
	/// Records the name in nowPlay_, which other states compare against nameList entries to know
	/// which motion is running.
	/// </summary>
	private void playMotion(string motionFile)
	{
		this.animationController_.playAutoUpdate(motionFile, 1.0f);
		this.motionName.nowPlay_ = motionFile;
	}

	/// <summary>
	/// Does nothing until setup has filled nameList; the index is used directly as a row position
	/// in that list.
	/// </summary>
	private void playMotion(MotionName.INDEX motionId)
	{
		if ( motionName != null && motionName.nameList != null ) {
			playMotion(this.motionName.nameList[(int)motionId]);
		}
	}

	private void updateMotion()
	{
		// Skipped until a motion has been played, because the controller's motion name starts out
		// empty.
		if (this.animationController_ != null && this.animationController_.MotionName != string.Empty )
		{
			this.animationController_.update();
		}
	}

	#region FSM
	FSMBase.State stateInHouse_;
	FSMBase.State stateWalkAround_;
	FSMBase.State stateCompleteBuild_;
	FSMBase.State stateComeBack_;
	FSMBase.State stateBuilding_;
	FSMBase.State stateBuildingImmediately_;
	FSMBase.State stateEmpty_;
	FSMBase.State stateWalkAround_findTarget_;
	FSMBase.State stateWalkAround_building_;
	FSMBase.State stateWalkAround_walking_;
	FSMBase.State stateWalkAround_JumpingOverWall_;
	FSMBase.State stateWalkAround_avoidingObstacle_;
	FSMBase.State stateWalkAround_action_;
	FSMBase.State arrivedSubState_;		// 道中で目標物に着いたら遷移する subState
	FSMBase.State waitReactState_;		// 道中で react 待ちになるのに使う subState
	FSMBase.State waitIdleState_;		// stateWalkAround_findTarget_ react 後に遷移する subState (これは常に別のStateからアクセスされるので、 lastIndexed はない)

	bool isDrawModel;
	GameObject bodyModel_;
	Animation anim_;

	Boss_animation_TableAccessor animationTable_;

	LaborAnimationController animationController_;

	MotionName.INDEX rotate_l_;
	MotionName.INDEX rotate_r_;

	#endregion

	/// <summary>
	/// Unity calls this as soon as createInstance adds the component. States kept in fields are
	/// built once and then compared with fsm_.equals; other states are built fresh at each
	/// transition.
	/// </summary>
	private void Awake()
	{
		init();

		this.stateInHouse_ = new FSMBase.State(this.stateInHouse);
		this.stateWalkAround_ = new FSMBase.State(this.stateWalkAround);
		this.stateCompleteBuild_ = new FSMBase.State(this.stateCompleteBuild);
		this.stateComeBack_ = new FSMBase.State(this.stateComeBack);
		this.stateBuilding_ = new FSMBase.State(this.stateBuilding);
		this.stateBuildingImmediately_ = new FSMBase.State(this.stateBuildingImmediately);
		this.stateEmpty_ = new FSMBase.State(this.stateEmpty);
		this.stateWalkAround_findTarget_ = new FSMBase.State(this.stateWalkAround_findTarget);
		this.stateWalkAround_building_ = new FSMBase.State(this.stateWalkAround_building);
		this.stateWalkAround_walking_ = new FSMBase.State(this.stateWalkAround_walking);
		this.stateWalkAround_JumpingOverWall_ = new FSMBase.State(this.stateWalkAround_JumpingOverWall);
		this.stateWalkAround_avoidingObstacle_ = new FSMBase.State(this.stateWalkAround_avoidingObstacle);
		this.stateWalkAround_action_ = new FSMBase.State(this.stateWalkAround_action);
		this.emotionalSign_ = new PoliticEmotionalSign(this);
		this.decoration_ = new PoliticDecoration();
		this.path_ = new List<Vector3>();
		this.passWalls_ = new List<PoliticBuilding>();
		this.passFacilities_ = new List<PpfFacilityInfo>();
		this.motionName = new MotionName();
		this.animationController_ = new LaborAnimationController();
		this.animationTable_ = new Boss_animation_TableAccessor();
	}
	/// <summary>
	/// Releases everything setup created: target watchers, the body model, decorations, the emotion
	/// sign and the balloon, and only then the base character.
	/// </summary>
	public override void clear()
	{
		this.targetManager_.removeWatchersAll();
		if (null != this.bodyModel_)
		{
			Object.DestroyObject(this.bodyModel_);
			this.bodyModel_ = null;
		}
		this.targetManager_.clear();
		this.decoration_.stopAll();
		this.emotionalSign_.free();
		Destroy(presentBalloon_);
		base.clear();
	}

	/// <summary>
	/// Per-frame driver. Input resets the idle counter, and a click while rendered is hit-tested
	/// against the target points. The base character then updates, followed by turn blending,
	/// animation, targets and the sign, and finally touch reactions, the nap and the present mark
	/// are checked.
	/// </summary>
	public override void update()
	{
		nonTouchCount_++;
        
		this.touched = -1;
		if((map_.Input.getButton() 
			|| Input.GetMouseButtonDown(0)
			|| Input.touchCount > 0) )
		{
			nonTouchCount_ = 0;
		}
		if ( map_.Input.IsClick || map_.Input.IsClicked )
		{
			if ( IsRender )
			{
				int touched = -1;
				// This local shadows the field of the same name and is copied into the field only
				// after the hit test.
				nonTouchCount_ = 0;
				
				Vector3 worldfPos = this.map_.getScreenToWorldPos(map_.Input.CurrentPos);
				PoliticTargetPoint[] tps = this.targetManager_.TargetPoints;
				if(tps != null)
				{
					// Starts at zero, so a target point counts as hit only when its depth is
					// positive; the deepest hit wins, e.g. depths 0.3 and 0.7 select the second
					// point.
					float maxDepth = 0.0f;	// 3軸操作にしてから2で初期化してたけど、画面から外れる距離出し忘れてた・・・
					for ( int cnt = 0; cnt < tps.Length; ++cnt )
					{
						// The radius is widened by touchScale_: a 90 radius becomes 112.5 at the
						// default 1.25, or 191.25 at 2.125 while a reward is waiting.
						float depth = PoliticUtil.getTouchObjDepth(worldfPos, tps[cnt].WorldPosition, tps[cnt].Radius * touchScale_ ) ;
						if(depth > maxDepth)
						{
							maxDepth = depth;
							touched = cnt;
						}
					}
				}
				
				this.touched = touched;
			}
		}
		base.update();
		// Turn blending runs before the motion update so a turn motion chosen this frame is
		// stepped immediately.
		this.updateLerpRotation(this.rotate_l_, this.rotate_r_);
		this.updateMotion();

		// The balloon is parented to the map, not the character, so it is moved here each frame to
		// stay 300 units above.
		this.presentBalloon_.transform.localPosition = transform.localPosition + Vector3.up * 300f;
		this.targetManager_.update(this.Rotation, this.Position);
		this.targetManager_.updateNode();

		if ( this.emotionalSign_ != null)
		{
			this.emotionalSign_.update(this.Position);
		}
		
		// A touch starts a reaction only while enableReact_ is set, and clears it at once so
		// further touches are ignored until a state re-enables it. A touch during the initial wave
		// first switches the mode to walking around; a due reward then goes to stateRewardWait,
		// otherwise a random reaction is queued behind stateReactWait.
		if(this.touched >= 0 && this.enableReact_)
		{
			this.isReact_ = true;
			this.enableReact_ = false;
			if ( fsm_.equals( new FSMBase.State(this.stateInitIdling) ) )
			{
				this.fsm_.transition( this.stateWalkAround_ );
			}
			if(this.isPresent())
			{
				this.fsmSub_.transition(new FSMBase.State(this.stateRewardWait));
			}
			else
			{
				this.waitReactState_ = new FSMBase.State(this.stateReactMotion);
				this.fsmSub_.transition(new FSMBase.State(this.stateReactWait));
			}
		}
		//hack
		if(this.anim_ != null && !this.anim_.isPlaying)
		{
			// When the body model's legacy Animation has stopped, the recorded motion is started
			// again so the model never freezes.
			this.animationController_.play(this.motionName.nowPlay_, 1.0f);
		}
		// The nap starts only when the idle count passes siestaSpan_ while enableSiesta_ is set,
		// and clears the flag so it fires once.
		if(this.nonTouchCount_ > this.siestaSpan_ && this.enableSiesta_)
		{
			this.commandSiesta();
			this.enableSiesta_ = false;
		}

		// プレゼントマーク
		if (isPresent() == true && IsBalloonActive == false && IsBalloonRender)
		{
			// ONにする
			IsBalloonActive = true;
			
			// サイズを大きく
			this.touchScale_ = PRESENT_TOUCH_SCALE;
		}
	}

	bool isRender_ = true;
	/// <summary>
	/// Hides the body model by shrinking it to zero scale rather than deactivating it, then
	/// refreshes the balloon; balloonRenderUpdate expects the balloon created at the end of setup.
	/// </summary>
	public override bool IsRender
	{
		get { return isRender_; }
		set
		{
			this.isRender_ = value;
			base.IsRender = this.isRender_;
			if ( null != this.bodyModel_ )
			{
				if (isRender_)
				{
					bodyModel_.transform.localScale = Vector3.one;
				}
				else
				{
					bodyModel_.transform.localScale = Vector3.zero;
				}
			}
			
			// 吹き出し用
			balloonRenderUpdate();
		}
	}

	/// <summary>
	/// 吹き出し表示を制御するブール値
	/// </summary>
	bool isBalloonRender_ = true;
	/// <summary>
	/// External switch for the present balloon, combined with the reward flag and IsRender.
	/// </summary>
	public bool IsBalloonRender
	{
		get { return isBalloonRender_; }
		set
		{
			this.isBalloonRender_ = value;
			balloonRenderUpdate();
		}
	}

	/// <summary>
	/// 吹き出し表示を制御するブール値
	/// </summary>
	bool isBalloonActive_ = false;
	/// <summary>
	/// Reward flag: update turns it on when a reward is due, and the server response in
	/// callCheckNoahReward turns it off.
	/// </summary>
	private bool IsBalloonActive
	{
		get { return isBalloonActive_; }
		set
		{
			this.isBalloonActive_ = value;
			balloonRenderUpdate();
		}
	}
	
	// 吹き出し表示を制御する
	private void balloonRenderUpdate()
	{
		// The balloon shows only when all three flags are true; zero scale hides it while leaving
		// it active.
		if (this.isBalloonRender_ == true && IsBalloonActive == true && this.isRender_ == true)
		{
			presentBalloon_.transform.localScale = Vector3.one;
		}
		else
		{
			presentBalloon_.transform.localScale = Vector3.zero;
		}
	}
	
	/// <summary>
	/// The new object is named with a running count. AddComponent runs Awake, and setup must be
	/// called next before the object is updated.
	/// </summary>
	public static PoliticLabor_Hero createInstance( PoliticBuildingMagicMaker house )
	{
		PoliticLabor_Hero e = new GameObject(typeof( PoliticLabor_Hero ).Name + (++instanceCounter_g) ).AddComponent<PoliticLabor_Hero>();
		e.noahHouse_ = house;
		
		return e;
	}
	
	public void setup(int id)
	{
		this.id_ = id;
		
		this.isDrawModel = false;
		// Default sprite character; a house whose user building id equals its building id with
		// suffix 1 switches to the 3D model instead.
		this.monsterId_ = "chr2_001_01";
		
		// user_building_id が末尾に 1 をつけたものだった場合
		if (noahHouse_.Building.UserBuildingId == PoliticBuildingManager.makeUserBuildingId(noahHouse_.Building.BuildingId, 1))
		{
			this.monsterId_ = "drg1_000";
			this.isDrawModel = true;
		}
		
		// Destroys the model from an earlier setup so repeated setup leaves only one body.
		if(null != this.bodyModel_)
		{
			Object.DestroyObject(this.bodyModel_);
			this.bodyModel_ = null;
		}
		if(this.isDrawModel == true)
		{
			MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
			// The model is parented with zero local offset after the root rotation is reset, so it
			// starts aligned with the root.
			this.bodyModel_ = 
				(GameObject)Instantiate( SceneResources.load<GameObject>(monsterTable.getMapModel(this.monsterId_)) );
			base.transform.rotation = Quaternion.identity;
			this.bodyModel_.transform.parent = base.transform;
			this.bodyModel_.transform.localPosition = Vector3.zero;
			this.anim_ = this.bodyModel_.GetComponentInChildren<Animation>();
		}
		
		this.animationTable_.setup("dragon_animation_1_000_01") ;
		string[] szKeys = this.animationTable_.Keys;
		
		// nameList is indexed by table row id, not key order: a key whose row id is 19 lands in
		// nameList[19], which MotionName.INDEX.jump reads. Keys without a row are skipped and
		// leave null entries.
		this.motionName.nameList = new string[this.animationTable_.Keys.Length];
		for(int i = 0; i < this.motionName.nameList.Length; i++)
		{
			int id2 = this.animationTable_.getRowId( szKeys[i] ) ;
			if( id2 >= 0 )
			{
				this.motionName.nameList[id2] = this.animationTable_.Keys[i];
			}
		}
		
		this.animationController_.setup(this.bodyModel_, this.animationTable_);
		this.rotateSpeed = this.animationTable_.getSpeed( this.motionName.rotation_l_);
		PoliticMap map = PoliticMap.Instance;
		this.gameObject.SetActive(true);
		this.transform.parent = map.gameObject.transform;
		this.transform.localPosition = Vector3.zero;
		this.side_ = Side.Type.None;
		MonsterTableAccessor monsterTable2 = Singleton<MonsterTableAccessor>.Instance;
		//比例変える
		this.moveSpeed_ = this.animationTable_.getSpeed( this.motionName.move_);
		this.moveSpeed_ *= UnityEngine.Time.fixedDeltaTime;
		defaultMoveSpeed_ = moveSpeed_;
		MoveSpeedScale = 1.0f;
		
		this.model_.AnimationId = 0;
		this.model_.Layer = 1;
		string modelPath;
		// Without a 3D model the sprite image is either loaded asynchronously (guarded by
		// modelLoadId_) or taken at once from the map's asset pool; with a model the sprite gets
		// an empty name.
		if ( isDrawModel == false )
		{
			modelPath = monsterTable2.getMapImage(this.monsterId_);
			PoliticCharacterLoader binder = Singleton<PoliticCharacterLoader>.Instance;
			int modelLoadId = ++modelLoadId_;
			if ( binder.isLoadTarget(modelPath) )
			{
				binder.load(modelPath, delegate(string modelName)
				{
					if ( modelLoadId == modelLoadId_ ) { model_.setup(map.ModelBinder, modelName); }
				}
				);
			}
			else
			{
				TextAsset asset = map.assetPool_.getLannoria(modelPath);
				model_.setup(map.ModelBinder,asset.name);
			}
		}
		else
		{
			this.model_.setup( map.ModelBinder, string.Empty );
		}
		this.emotionalSign_.setup();
		// Scale, hover height and ground or sky range all come from the monster table row of the
		// chosen character, and the start position is the map origin raised to that height.
		DefaultScale = (float)monsterTable2.getMapScale(this.monsterId_);
		this.model_.Scale = Vector3.one * DefaultScale;
		this.DefaultAirHeight = (float)monsterTable2.getAirHeight(this.monsterId_);
		Position = new Vector3(0, this.DefaultAirHeight, 0);
		range_ = monsterTable2.getMoveAir(this.monsterId_) == false ? PoliticRange.Ground : PoliticRange.Sky;
		this.isAlreadyTurn_ = false;
		this.isMove = true;
		this.rotate_r_ = MotionName.INDEX.rotation_r;
		this.rotate_l_ = MotionName.INDEX.rotation_l;
		
		this.decoration_.clear();
		this.decoration_.addSound(PoliticDecoration.Purpose.Build, "nt_map_018");
		this.decoration_.addParticle(PoliticDecoration.Purpose.Build, "eff_particle_0029.bin");
		this.decoration_.addParticle(PoliticDecoration.Purpose.Die, "eff_particle_0015.bin");
		
		this.special_ = Special.None;
		if ( side_ == Side.Type.Defense ) { this.special_ |= Special.Jumper; }
		// set up target
		map_ = PoliticMap.Instance;
		// One target point with a 90 radius, placed at the character and given hp 1; the touch hit
		// test in update scales this radius.
		targetManager_ = new PoliticTargetManager(this, 1);
		
		targetManager_.TargetPoints[0].Radius = 90.0f;
		targetManager_.removeWatchersAll();
		
        targetManager_.TargetPoints[0].HpL = 1; // 1以外を指定すると、敵の自分に対する攻撃が止まる
        targetManager_.TargetPoints[0].MaxHpL = maxHpL_;

		targetManager_.TargetPoints[0].Range = range_;
		targetManager_.TargetPoints[0].WorldPosition = Position;
		targetManager_.activateAll(true);
		
		PoliticUtil.addTargetNode(bodyModel_, this, targetManager_, headNodeName_g, 1, 135.0f);
		
		this.isReact_ = false;
		this.enableReact_ = true;
		this.actReload_ = ACTRELOAD;
		
		this.enableSiesta_ = false;
		DefinesTableAccessor def = Singleton<DefinesTableAccessor>.Instance;
		// Converts the table value to frames: the value times 60 divided by the fixed step, e.g. 5
		// at 0.02 gives 15000 frames.
		this.siestaSpan_ = (int)(def.getValue("noahSiestaSpan") * 60.0f / UnityEngine.Time.fixedDeltaTime);
		// The override needs at least two entries and replaces the static scales shared by every
		// instance; touchScale_ of an existing object keeps its value until the next reward resets
		// it.
		if(def.ContainsKey("noahTouchScale"))
		{
			ParameterTable.Array array = def.getArray("noahTouchScale");
			if(array != null && array.Count > 1)
			{
				DEFAULT_TOUCH_SCALE = (float)(double)array[0];
				PRESENT_TOUCH_SCALE = (float)(double)array[1];
			}
		}
		
		this.waitIdleState_ = new FSMBase.State(this.stateIdlingWait);
		nonTouchCount_ = 0;
		
		// Every setup ends with the character hidden in the house state until a command moves it.
		fsm_.transition(stateInHouse_);

		// プレゼントマーク
		presentBalloon_ = (GameObject)Instantiate( SceneResources.load<GameObject>("presentBalloon"));
		// Parented to the map and billboarded to face the camera; update keeps repositioning it.
		presentBalloon_.transform.parent = map.transform;
		presentBalloon_.transform.localPosition = transform.localPosition + Vector3.up * 300f;
		PoliticUtil.billBoard(presentBalloon_.transform);
		IsBalloonRender = true;
	}

	/// <summary>
	/// Write-only: turning the shadow on derives its type and scale from the monster table's shadow
	/// type and size, and turning it off sets shadow id -1 and scale 0.
	/// </summary>
	public bool IsRenderShadow
	{
		set
		{
			if ( value )
			{
				MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
				int id = PoliticModelState.getShadowTypeId(monsterTable.getShadowType(monsterId_));
				int shadowSize = monsterTable.getShadowSize(monsterId_);
				PoliticModelState.ShadowType type = PoliticModelState.getShadowTypeByWidth(id, shadowSize);
				this.model_.ShadowId = type.id_;
				this.model_.ShadowScale = type.getScaleTo(shadowSize);
			}
			else
			{
				this.model_.ShadowId = -1;
				this.model_.ShadowScale = 0.0f;
			}
		}
	}

	#region Reward
	/// <summary>
	/// 「もうすぐ」押したらサーバーから報酬が振ってくる
	/// </summary>
	bool isWaitApiResponse_ = false;

	float touchScale_ = DEFAULT_TOUCH_SCALE;

	private bool isPlayCheerVoice_ = true;
	/// <summary>
	/// Coroutine behind stateRewardWait. It shows a loading panel and queues a checkNoahReward
	/// call. A non-null result updates the user's next reward, wallet, experience, items and
	/// monsters, stores the reward list, hides the panel and clears isWaitApiResponse_, which
	/// stateRewardWait polls. Only a non-null result clears the flag and hides the panel.
	/// </summary>
	public IEnumerator callCheckNoahReward()
	{
		isWaitApiResponse_ = true;

		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		
		panel.onEnablePolitic( ConnectingPanel.PanelType.Loading );
		
		WebApiClient api = ServiceLocator<RpcQueue>.Instance.Sender as WebApiClient;
		// Waits a single frame when the client is busy; it does not loop until the client is free.
		if ( api.IsRunning ) { yield return null; }

		
		ServiceLocator<RpcQueue>.
			Instance.sequential
			(
				delegate(object sender )
				{
					
					WebApiClient apiClient = sender as WebApiClient;
					
					apiClient.checkNoahReward
					(
						delegate(object result)
						{
							if(result != null)
							{
								HashAccessor hash = new HashAccessor((Hashtable)result);
								UserDataHolder mydata = UserDataHolder.Own;
								mydata.Status.NoahReward.setNext(hash);

								// プレゼントマークの表示を切る
								IsBalloonActive = false;
								touchScale_ = DEFAULT_TOUCH_SCALE;
								
								HashAccessor resources = hash.getHashAccessor("resources");
								// Each wallet value is replaced by the server's figure rather than
								// added to, and only when the resources hash has entries.
								if( resources != null && 0 < resources.Count)
								{
									mydata.Status.WalletGold.Value = resources.getInt("gold");
									mydata.Status.WalletMana.Value = resources.getInt("mana");
									mydata.Status.WalletGran.Value = resources.getInt("gran");
									mydata.Status.WalletGem.Value = resources.getInt("gem");
								}
								HashAccessor profile = hash.getHashAccessor("profile");
								if( profile != null && 0 < profile.Count)
								{
									mydata.Status.Exp = profile.getInt("exp");
								}
								HashAccessor items = hash.getHashAccessor("items");
								if( items != null && 0 < items.Count)
								{
									mydata.ItemBag.loadByHash(items);
								}
								Hashtable summonMonsters = hash.getHash("monsters");
								if( summonMonsters != null && 0 < summonMonsters.Count)
								{
									// The monster count grows by the number of entries, and each
									// entry is added to the cache on its own.
									mydata.Status.MonsterCount += summonMonsters.Count;
									foreach(DictionaryEntry sm in summonMonsters)
									{
										summonMonsterStatus monster = new summonMonsterStatus((Hashtable)sm.Value);
										ServiceLocator<summonMonsterCache>.
											Instance.addMonster(new summonMonsterStatus[]{monster});
									}
								}
								// Kept for showRewardResultInfobar, which runs after
								// stateRewardWait sees the response has arrived.
								noahRewardResultHash = hash.getHash("rewards"); 
								
								panel.onDisablePolitic();
								isWaitApiResponse_ = false;		// 終了
							}
						}
					);
				}
			);
		
		yield return null;
	} 

	private Hashtable noahRewardResultHash;
	/// <summary>
	/// Builds one infobar line per reward entry, joined by newlines, and shows them for 3 seconds.
	/// Clearing the hash afterwards means the same rewards are shown only once; for example, two
	/// entries give two lines.
	/// </summary>
	private void showRewardResultInfobar()
	{	
		/*
		ノアの報酬はこれだけにして、ダイアログは出さない
		0 は成功で、他は name というキーにメッセージが入る
		*/
		//fail			{"code":0}
		//success		{"code":100,"rewards":[{"itemId":"036110","amount":1,"is_new":0}]}
		//success		{
		//	"code":100,
		//	"rewards":{
		//	             "5":{"itemId":"036110","amount":1,"is_new":0},
		//                   "6":{"itemId":"036110","amount":1,"is_new":0}
		//	           }
		//}
		
		if ( noahRewardResultHash != null && 0 < noahRewardResultHash.Count )
		{
			string message = string.Empty;
			foreach(DictionaryEntry e in noahRewardResultHash)
			{
				HashAccessor hash = new HashAccessor( (Hashtable)e.Value);
				RewardItem itemMaster = new RewardItem( hash.getString( "itemId" ), hash.getInt( "amount" ), hash.getInt("is_new") );
				MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
				string mes = StringUtil.format(messageTable.getMessage("InfobarMsg_1001003"), itemMaster.Name, StringUtil.ToSeparatorString(itemMaster.Amount));
				if ( 0 < message.Length ) { message += "\n"; }
				message += mes;
			}
			HudMain.Instance.InfobarManager.createTimer(HudMain.Instance.gameObject,  message , 3.0f );
			noahRewardResultHash = null;
		}
	}

	/// <summary>
	/// A reward is due once the stored next time is at or before the server clock in seconds.
	/// </summary>
	private bool isPresent()
	{
		ClockTimer ct = ServiceLocator<ClockTimer>.Instance;
		long dTime = UserDataHolder.Own.Status.NoahReward.nextTime_;
		return dTime <= ct.ServerSec;
	}
	#endregion

	/// <summary>
	/// Every wall may be jumped, so the walking state jumps whenever the next cell is the first
	/// wall on the route and the house has no target building.
	/// </summary>
	public override bool isJumpable ( PoliticBuilding wall )
	{
		return true;
	}

	#region Command
	public void commandWalkAround()
	{
		fsm_.transition(stateWalkAround_);
	}
	public void commandWalkAround(Vector3 startPosition)
	{
		this.Position = startPosition;
		fsm_.transition(stateWalkAround_);
	}
	public void commandWalkTarget(Vector3 startPosition, PoliticBuilding build)
	{
		Position = startPosition;
		targetPosition_ = getTargetPosition(build);
		fsm_.transition(stateWalkAround_);		
	}
	/// <summary>
	/// Places the character at once instead of walking there. The search covers the whole field
	/// width; when nothing is found it appears on one random town cell and heads to another, e.g.
	/// cell (3, 5) maps to x = 271.56 and z = -452.60.
	/// </summary>
	public void commandSpreadAround()
	{
		target_ = findTarget(null, PoliticMap.Instance.Field.FieldGridNumX);

		if(target_ == null)
		{
			PoliticField field = PoliticMap.Instance.Field;
			this.target_ = noahHouse_.Building;
			targetPosition_.Set( Random.Range(0, field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, field.TownGridNumY) * 90.51953f);
			this.Position = targetPosition_;
			targetPosition_.Set( Random.Range(0, field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, field.TownGridNumY) * 90.51953f);
			
		}
		else
		{
			targetPosition_ = getTargetPosition(target_);
			this.Position = targetPosition_;
		}
		fsm_.transition(stateWalkAround_);
	}
	/// <summary>
	/// Only a buildable character (id 0) reacts; it resets reaction flags so touches work again and
	/// makes idle waiting the follow-up after reactions.
	/// </summary>
	public void commandCompleteBuild()
	{
		if (IsBuildable)
		{
			isReact_ = false;
			enableReact_ = true;
			this.waitIdleState_ = new FSMBase.State( this.stateIdlingWait );
			fsm_.transition(stateCompleteBuild_);
		}
	}
	public void commandComeBack()
	{
		fsm_.transition(stateComeBack_);
	}
	public void commandBuild()
	{
		if (IsBuildable)
		{
			isReact_ = false;
			fsm_.transition(stateBuilding_);
		}
	}
	/// <summary>
	/// Walks by the normal search and walk steps but arrives into the building step instead of the
	/// idle action.
	/// </summary>
	public void commandWalkToBuild(Vector3 pos)
	{
		targetPosition_ = pos;
		fsm_.transition(new FSMBase.State(this.stateWalkToBuild));
	}
	/// <summary>
	/// Skips the walk: the immediate-build state teleports to the working position and hands over
	/// to the normal building state.
	/// </summary>
	public void commandBuildImmediately()
	{
		if (IsBuildable)
		{
			isImmediateBuild = true;
			target_ = noahHouse_.TargetBuilding;
			targetPosition_ = getWorkingPosition();
			fsm_.transition(stateBuildingImmediately_);
		}
	}
	/// <summary>
	/// ノアが週作らずに屋敷の近くでいじける
	/// </summary>
	public void commandSulky()
	{
		// Places the character like commandSpreadAround, then sets the reaction flags so touches
		// are ignored and the sulk reaction runs in the sub machine under the idling mode.
		if(isImmediateBuild)
		{
			return;
		}
		isImmediateBuild = false;
		target_ = findTarget(null, PoliticMap.Instance.Field.FieldGridNumX);
		
		if ( target_ == null ) 
		{
			PoliticField field = PoliticMap.Instance.Field;
			this.target_ = noahHouse_.Building;
			targetPosition_.Set( Random.Range(0, field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, field.TownGridNumY) * 90.51953f);
			this.Position = targetPosition_;
			targetPosition_.Set( Random.Range(0, field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, field.TownGridNumY) * 90.51953f);
			
		}
		else
		{
			targetPosition_ = getTargetPosition(target_);
			this.Position = targetPosition_;
		}
		this.isReact_ = true;
		this.enableReact_ = false;
		fsm_.transition(new FSMBase.State(stateIdling));        
		fsmSub_.transition(new FSMBase.State(stateReact_sulky));
	}
	/// <summary>
	/// Places the character like commandSpreadAround and starts the greeting wave.
	/// </summary>
	public void commandInitIdle()
	{
		if(isImmediateBuild)
		{
			return;
		}
		isImmediateBuild = false;
		target_ = findTarget(null, PoliticMap.Instance.Field.FieldGridNumX);
		
		if ( target_ == null ) 
		{
			PoliticField field = PoliticMap.Instance.Field;
			this.target_ = noahHouse_.Building;
			targetPosition_.Set( Random.Range(0, field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, field.TownGridNumY) * 90.51953f);
			this.Position = targetPosition_;
			targetPosition_.Set( Random.Range(0, field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, field.TownGridNumY) * 90.51953f);
			
		}
		else
		{
			targetPosition_ = getTargetPosition(target_);
			this.Position = targetPosition_;
		}
		
		fsm_.transition(new FSMBase.State(stateInitIdling));  
	}
	public void commandIdle()
	{
		fsm_.transition(new FSMBase.State(stateIdling));        
	}
	
	/// <summary>
	/// The main mode only drives the sub machine, and the nap sequence runs in the sub machine.
	/// </summary>
	public void commandSiesta()
	{
		fsm_.transition( new FSMBase.State(this.stateIdling) );

		//Change the animation
		this.fsmSub_.transition( new FSMBase.State(this.stateReact_siesta) );
	}
	public override void notifyEndOfBattle()
	{
		this.fsm_.transition(this.stateEmpty_);
	}
  	/// <summary>
  	/// The sub machine is emptied before the main one, and the target is dropped so no state
  	/// resumes toward it.
  	/// </summary>
  	public void commandStop()
	{
		fsmSub_.transition(stateEmpty_);
		fsm_.transition(stateEmpty_); 
		target_ = null;
		targetManager_.removeWatchersAll();
	}

	public void onMapChanged()
	{
		isNeedRefreshPath_ = true;
	}
	public void onSortied()
	{
		commandComeBack();
	}

	#endregion

	#region move

	/// <summary>
	/// Position from the house for the current workingPositionId_.
	/// </summary>
	Vector3 getWorkingPosition()
	{
		return noahHouse_.getLaborWorkingPosition(workingPositionId_);
	}

	/// <summary>
	/// Draws a random index and steps to the next one when it equals the current id, so the
	/// position always changes when there are at least two. With four positions and current id 2,
	/// drawing 2 gives 3, and with current id 3 drawing 3 wraps to 0.
	/// </summary>
	void changeWorkingPosition()
	{
		int positionCount = noahHouse_.LaborWorkingPositionCount;
		int index = PoliticMap.Instance.RandomForEffect.Range(0, positionCount - 1);
		if ( workingPositionId_ == index )
		{
			index = ( index + 1 ) % positionCount;
		}
		workingPositionId_ = index;
	}

    /// <summary>
    /// Hides the model, shadow and body while in the house. Update does nothing, so the sub state
    /// set on Enter is not advanced here. Exit restores visibility, and shows the body only when
    /// IsRender is on.
    /// </summary>
    int stateInHouse(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:

				fsmSub_.transition(new FSMBase.State(stateWalkAround_findTarget));
				playMotion(motionName.idle_);
				tl_.clear();
				IsRenderShadow = false;
				model_.IsActive = false ;
				model_.IsRender = false ;

				if ( null != this.bodyModel_ )
				{
					this.bodyModel_.transform.localScale = Vector3.zero;
				}
				break;
			case FSMBase.Signal.Update:

				break;
			case FSMBase.Signal.Exit:
				IsRenderShadow = true;
				model_.IsActive = true ;
				if (isRender_)
				{
					model_.IsRender = true ;
					if ( null != this.bodyModel_ )
					{
						this.bodyModel_.transform.localScale = Vector3.one;
					}
				}
				break;
		}
		return 0;
	}

	/// <summary>
	/// Walking around arrives into the idle action; the main state only drives the sub machine.
	/// </summary>
	int stateWalkAround(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				this.arrivedSubState_ = stateWalkAround_action_;
				fsmSub_.transition(stateWalkAround_findTarget_);
				break;
			case FSMBase.Signal.Update:
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				tl_.clear();
				break;
		}
		return 0;
	}

	int stateWalkToBuild(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				arrivedSubState_ = new FSMBase.State(stateWalkAround_building);
				fsmSub_.transition(stateWalkAround_findTarget_);
				break;
			case FSMBase.Signal.Update:
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				tl_.clear();
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// Shows the cover sign on its first update and switches straight back to walking around.
	/// </summary>
	int stateCompleteBuild(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
			break;
			case FSMBase.Signal.Update:
				emotionalSign_.play(PoliticEmotionalSign.Emotion.CoverFire);
				fsm_.transition(stateWalkAround_);
			break;
			case FSMBase.Signal.Exit:
				tl_.clear();
			break;
		}
		return 0;
	}
	
	/// <summary>
	/// Runs home at four times speed with the house as target; arrival moves back into the house
	/// state.
	/// </summary>
	int stateComeBack(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				arrivedSubState_ = new FSMBase.State(stateWalkAround_inHouse);
				fsmSub_.transition(stateWalkAround_findTarget_);
				this.MoveSpeedScale = 4.0f;
				if (id_ < 1) emotionalSign_.play(PoliticEmotionalSign.Emotion.Help);
				break;
			case FSMBase.Signal.Update:
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				tl_.clear();
				this.MoveSpeedScale = 1.0f;
				break;
		}
		return 0;
	}
		
	/// <summary>
	/// The transition to stateBuilding_ is requested inside Enter, and the position and facing are
	/// set after it, so the character is placed at the working position while the building state
	/// takes over. Exit sets the height back to the hover height.
	/// </summary>
	int stateBuildingImmediately(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				arrivedSubState_ = new FSMBase.State(stateWalkAround_building);
				fsmSub_.transition(stateWalkAround_building_);
				this.MoveSpeedScale = 4.0f;
				
				fsm_.transition(stateBuilding_);
				
				Position = targetPosition_;
				Rotation = nextLookAtXZ(target_.Position);
				break;
			case FSMBase.Signal.Update:
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				 tl_.clear();
				 this.MoveSpeedScale = 1.0f;
				Vector3 pos = Position;
				pos.y = DefaultAirHeight;
				Position = pos;
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// Chooses a fresh working position and searches a route to it at 1.5 times speed; arrival
	/// enters the building step. Exit restores speed and hover height.
	/// </summary>
	int stateBuilding(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				changeWorkingPosition();
				arrivedSubState_ = new FSMBase.State(stateWalkAround_building);
				fsmSub_.transition(stateWalkAround_findTarget_);
				tl_.clear();

				this.emotionalSign_.play(PoliticEmotionalSign.Emotion.Confusion);
				
				// 走っているときはスピードをアップさせてはいけない
				MoveSpeedScale = 1.5f;
				break;
			case FSMBase.Signal.Update:
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				tl_.clear();
				MoveSpeedScale = 1.0f;
				Vector3 pos = Position;
				pos.y = DefaultAirHeight;
				Position = pos;
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// Releases any earlier request first so each character holds at most one, then asks for a
	/// ground route from the current position.
	/// </summary>
	void requestPath(Vector3 goal)
	{
		PoliticMap map = PoliticMap.Instance;
		PoliticMonsterManager manager = map.MonsterManager;
		manager.LaborPathFinderManager.release(handlePathFinder_);
		bool air = false;
		handlePathFinder_ = manager.LaborPathFinderManager.request(Position, goal, air, false , false, 8.0f );
	}

	void cancelPath()
	{
		PoliticMap map = PoliticMap.Instance;
		PoliticMonsterManager manager = map.MonsterManager;
		manager.LaborPathFinderManager.release(handlePathFinder_);
		handlePathFinder_ = -1;
	}
	
	/// <summary>
	/// Picks a point beside the building: both x and z are moved by width × r + 1 with a separate r
	/// drawn from 0.75 to 1 for each. For a building at (1000, 0, -500) of width 180 with draws 0.8
	/// and 0.9, the result is (1145, 0, -337).
	/// </summary>
	public static Vector3 getTargetPosition(PoliticBuilding building)
	{
		Rect rect = building.WorldNoPassRectXZ;
		Vector3 pos = building.Position;
		pos.x = pos.x - (-rect.width  * Random.Range(0.75f, 1.0f) - 1.0f);
		pos.z = pos.z - (-rect.width  * Random.Range(0.75f, 1.0f) - 1.0f);
		return pos;
	}
	/// <summary>
	/// Approximate reach of a building: half width and half height, each widened by 10 percent,
	/// averaged; a 180 by 90 footprint gives (99 + 49.5) / 2 = 74.25.
	/// </summary>
	public float getTargetDist(PoliticBuilding build)	
	{
		PoliticBuilding building = build;
		Vector3 distance = Vector3.zero;
		if (building == null) return (build.Position - Position).magnitude;

		Rect rect = building.WorldNoPassRectXZ;
		distance.x = 0.5f * rect.width * 1.1f;
		distance.z = 0.5f * rect.height * 1.1f;

		return (distance.x + distance.z) * 0.5f;
	}


	/// <summary>
	/// Picks a random building within gridRange cells, skipping the old target, walls, labor
	/// houses, signboards and anything off the grid. With no candidate it doubles the range and
	/// retries until the range reaches the town width, then stores a random cell in targetPosition_
	/// and returns null. For range 12 and a town 40 cells wide, searches run at 12, 24 and 48 cells
	/// before that happens.
	/// </summary>
	PoliticBuilding findTarget(PoliticBuilding oldTarget, int gridRange = 12 )
	{
		PoliticMap map = PoliticMap.Instance;
		
		float range = gridRange * 90.51953f;
		
		float range_sqr = range * range ;

		// The shared list is cleared on every call, recursive ones included, so only the final
		// radius's candidates remain.
		candidates_.Clear();

		List<PoliticBuilding> buildings = map.BuildingManager.Buildings;
		for (int i = buildings.Count - 1; i >= 0; --i)
		{
			PoliticBuilding building = buildings[i];
			
			if (building == oldTarget) continue;
			
			// building is wall
			if ( building.IsCategoryWall ) continue;
			
			// building is LaborHouse
			if ( building.IsCategoryLaborHouse ) continue;
			
			// building is signboard
			if ( building.IsCategorySignboard ) continue;

			// building is on grid
			if ( !building.IsOnGrid ) continue;

			Vector3 v = building.Position - this.Position;
			float length_sqr = v.sqrMagnitude;
			// building is in range
			if ( length_sqr <= range_sqr ) candidates_.Add( building );
		}

		if ( candidates_.Count != 0 ) return candidates_[Random.Range(0, candidates_.Count - 1)];
		
		if ( gridRange >= map.Field.TownGridNumX )
		{
			targetPosition_.Set( Random.Range(0, map.Field.TownGridNumX) * 90.51953f, 0, - Random.Range(0, map.Field.TownGridNumY) * 90.51953f);
			return null;
		}
		else
		{
			return findTarget(oldTarget, gridRange * 2);
		}
	}


	List<PoliticBuilding> candidates_ = new List<PoliticBuilding>();

	/// <summary>
	/// Enter chooses the destination by the current main mode. Update polls the path finder and
	/// moves to walking once a route is ready, and restarts the search when the handle has become
	/// invalid.
	/// </summary>
	int stateWalkAround_findTarget(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				this.isNeedRefreshPath_ = false;
				this.isPlayCheerVoice_ = true;

				playMotion(motionName.idle_);
				tl_.clear();
				
				{

					PoliticBuilding oldTarget = target_;
					target_ = null;
					// Only the walk-around mode looks for a new building; coming back targets the
					// house when it is on the grid.
					if (fsm_.equals(stateWalkAround_))
						target_ = findTarget(oldTarget);

					if(fsm_.equals(stateComeBack_) 
						&& noahHouse_.Building != null
						&& noahHouse_.Building.IsOnGrid )
							target_ = noahHouse_.Building;
					
					if(this.target_ != null)
					{
						targetPosition_ = getTargetPosition(target_);
						requestPath(this.targetPosition_);
						nextRotate_ = nextLookAtXZ(this.targetPosition_);
					}
					else
					{
						// Without a building the house is used as a non-null placeholder, and the
						// route goes to targetPosition_ as set by findTarget's fallback or by a
						// command.
						target_ = noahHouse_.Building;
						requestPath(targetPosition_);
					}
					
					// In the building modes the house's target building overrides the earlier
					// choice and the route goes to the working position.
					if( fsm_.equals(stateBuilding_) || fsm_.equals(stateBuildingImmediately_) )
					{
						if ( noahHouse_.TargetBuilding != null
							&& noahHouse_.TargetBuilding.IsOnGrid)
						{
							target_ = noahHouse_.TargetBuilding;
							targetPosition_ = getWorkingPosition();
							requestPath(this.targetPosition_);
							nextRotate_ = nextLookAtXZ(this.targetPosition_);
						}
					}
				}
				
				break;
				
			case FSMBase.Signal.Update:

				if(target_ == null)
				{
					fsmSub_.transition(stateWalkAround_findTarget_);//最初からやり直し
					break;
				}
				
				{

					if ( -1 != handlePathFinder_ )
					{
						PoliticMap map = PoliticMap.Instance;
						PoliticMonsterManager manager = map.MonsterManager;

						if(manager.LaborPathFinderManager.isValidHandle(handlePathFinder_))
						{
							bool isFinished = manager.LaborPathFinderManager.getPath(handlePathFinder_, ref path_, ref passWalls_, ref passFacilities_);
							if(isFinished)
							{
								manager.LaborPathFinderManager.release(handlePathFinder_);
								handlePathFinder_ = -1;
								fsmSub_.transition(stateWalkAround_walking_);
								break;
							}
						}
						else
						{
							// スレッドごと死ぬこともある
							map.MonsterManager.LaborPathFinderManager.release(handlePathFinder_);
							handlePathFinder_ = -1;
							fsmSub_.transition(stateWalkAround_findTarget_);
							break;
						}
					}
					else
					{
						// No request is outstanding, e.g. after a failed one, so a new request
						// goes to the stored position.
						requestPath(targetPosition_);
					}
					tl_.step();	// Move Around time
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// Enter faces the first route point, or an intermediate way point when makeWayPoint enabled
	/// one. Update spends the per-step move budget across route points: each value run returns is
	/// subtracted, and 0 is treated as arriving at the point. On the way it may switch to a wall
	/// jump, a facility detour or a random reaction. When the route is used up it runs to
	/// targetPosition_ and enters arrivedSubState_ on arrival.
	/// </summary>
	int stateWalkAround_walking(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(motionName.move_);
				tl_.clear();
				if (path_.Count == 0)
				{
					// 何らかのエラー
					fsmSub_.transition(stateWalkAround_findTarget_);
					break;
				}
				makeWayPoint(this.Position, this.path_[0]);
				if ( isEnableWayPoint_ )	{ this.nextRotate_ = nextLookAtXZ(this.wayPoint_); }
				else						{ this.nextRotate_ = nextLookAtXZ(this.path_[0]); }

				break;
			case FSMBase.Signal.Update:
			{				
				// リプレース(モンスターチェンジ)し直しになる場合
				if(target_ == null || isNeedRefreshPath_)
				{
					fsmSub_.transition(stateWalkAround_findTarget_);//最初からやり直し
					break;
				}
				 
				this.tl_.step();
				
				if ( 0 < this.path_.Count)
				{
					if ( isEnableWayPoint_ ) { nextRotate_ = nextLookAtXZ(wayPoint_); }
					else                     { nextRotate_ = nextLookAtXZ(path_[0]); }
				
					PoliticMap map = PoliticMap.Instance;
					float speed = moveSpeed_;
					while (0 < speed)
					{
						Vector3 target = path_[0];
						float psLength ;
						if ( this.isEnableWayPoint_ )
						{
							psLength = run(wayPoint_, speed);
							if ( 0.0f == psLength ) { this.isEnableWayPoint_ = false; }
						}
						else
						{
							psLength = run(target, speed);
						}
						speed -= psLength;

						Vector2 gp = map.Field.MainGrid.getWorldToGridPosition(Position);
						Vector2 gp2 = map.Field.MainGrid.getWorldToGridPosition(target);
						// A jump starts only when the house has no target building and the next
						// route point lies in the first wall cell on the route.
						if ( 0 < passWalls_.Count )
						{
							PoliticBuilding firstWall = passWalls_[0];
							if(noahHouse_.TargetBuilding == null && isJumpable(firstWall))
							{
								PoliticBuilding building = map.Field.MainGrid.get(gp2);
								if(building != null && building == firstWall)//次の場所が目的の場所の場合
								{
									fsmSub_.transition(stateWalkAround_JumpingOverWall_);
									return 0;
								}
							}
						}
						// A detour starts when the next route point is a facility's entry cell and
						// no way point is being followed.
						if ( 0 < passFacilities_.Count )
						{
							PpfFacilityInfo first = passFacilities_[0];
							if ( ! isEnableWayPoint_ && first.entryGrid == gp2)
							{
								fsmSub_.transition(stateWalkAround_avoidingObstacle_);
								return 0;
							}
						}

						// Reaching the route point's cell drops that point and aims at the next,
						// so points are passed by grid cell rather than exact position.
						if(gp == gp2)//現在の位置と次の座標が一緒
						{
							Vector3 v = path_[0];
							path_.RemoveAt(0);
							if(path_.Count == 0 )
							{
								break;
							}
							makeWayPoint(v, this.path_[0]);
							if ( isEnableWayPoint_ )	{ this.nextRotate_ = nextLookAtXZ(this.wayPoint_); }
							else						{ this.nextRotate_ = nextLookAtXZ(this.path_[0]); }
						}

						// Outside the building mode each loop pass makes two independent 2-in-3000
						// draws, one for looking up and one for crouching.
						if ( !fsm_.equals( stateBuilding_ ) )
						{
							if(Random.Range(0, 3000) < 2)
							{
								fsmSub_.transition(new FSMBase.State(this.stateReact_lookup));
							}else
							if(Random.Range(0, 3000) < 2)
							{
								fsmSub_.transition(new FSMBase.State(this.stateReact_standCrouch));
							}
						}
					}
				}

				// After the last route point the character walks straight to targetPosition_;
				// facing is updated each step.
				if(path_.Count == 0)
				{
					float ps = run(targetPosition_, moveSpeed_);
					nextRotate_ = nextLookAtXZ(targetPosition_);
					
					if(ps == 0f)
					{
						fsmSub_.transition(arrivedSubState_);
					}
				}

			}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}
	
	private static float DEFAULT_TOUCH_SCALE = 1.25f;
	private static float PRESENT_TOUCH_SCALE = 2.125f /* 1.25 * 1.5 + 11% --> 母の日 2.125*/;
	
	/// <summary>
	/// Enter skips route points that lie in wall cells until it finds the first one outside a wall,
	/// dropping walls passed on the way, and aims a landing point past it. It then sets a move
	/// speed that covers the jump during the jump motion. Update moves along a sine-shaped height
	/// arc to the landing point, then returns to walking; Exit restores hover height and normal
	/// speed.
	/// </summary>
	int stateWalkAround_JumpingOverWall(int signal)
	{
		float maxLift = 100.0f;
		
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				if(path_ == null || path_.Count == 0)
				{
					fsmSub_.transition(stateWalkAround_findTarget_);//最初からやり直し
					break;
				}

				tl_.clear();
				//ここからジャンプするモーションを作る。
				distanceToLandingPoint_ = 1.0f;
				Vector3 pos = Position;
				pos.y = 0.0f;
				
				PoliticMap map = ServiceLocator<PoliticMap>.Instance;
				PoliticBuildingGrid mm_grid = map.Field.MainGrid;
				bool isInit = false;
				while(true)
				{
					Vector3 lp = path_[0];
					Vector2 g = mm_grid.getWorldToGridPosition(lp);
					
					PoliticBuilding building = mm_grid.get(g);
					if(building == null || building.IsCategoryWall == false)//path_[0]がビルでない場合
					{
						Vector3 dv = lp - pos;
						float dLength = dv.magnitude;
						// The landing distance from pos is (d + 30.173178) / 2, half the gap plus
						// about 15.09; for d = 100 the rate is 0.6509 and the landing point is
						// 65.09 units along.
						float distanceRate = (dLength + 30.173178f) / (2 * dLength);//着地距離を計算するため
						landingPoint_ = dv * distanceRate + pos;
						distanceToLandingPoint_ = (landingPoint_ - Position).magnitude;
						
						nextRotate_ = nextLookAtXZ(landingPoint_);
						isInit = true;
						break;
					}
					if(0 < passWalls_.Count && building == passWalls_[0])
						passWalls_.RemoveAt(0);
					
					path_.RemoveAt(0);
					if(path_.Count == 0)
					{
						fsmSub_.transition(stateWalkAround_findTarget_);//最初から
						break;
					}
					
					pos = lp;
				}
				
				if(path_.Count == 0)//次にいくところなし
				{
				}
				else
				if(isInit == false)//経路に壁、建物がない場合
				{
					fsmSub_.transition(stateWalkAround_findTarget_);//最初からやり直し
				}
				else
				{
					// Speed per step is the landing distance divided by the jump motion's length,
					// scaled by the fixed step: 130 units over a 1.3 second motion at 0.02 gives
					// 2.0. Results below 1.0 fall back to the normal walking speed.
					float jumpLength = animationController_.getAnimLength(motionName.nameList[(int)MotionName.INDEX.jump]);
					moveSpeed_ = distanceToLandingPoint_ / jumpLength * Time.fixedDeltaTime;
					if(moveSpeed_ < 1.0f)
					{
						moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
					}
				}
				break;
			case FSMBase.Signal.Update:

				// Nothing moves until the turn toward the landing point has finished.
				if(isNeedLerpRotation_)
					return 0;

				if(this.motionName.nowPlay_ != motionName.nameList[(int)MotionName.INDEX.jump])
				{
					playMotion(MotionName.INDEX.jump);
				}
				Vector3 jumpPos = Position;
				jumpPos.y = 0.0f;
				
				float distance = (landingPoint_ - jumpPos).magnitude;
				// liftRate falls from 1 at take-off to 0 at landing, clamped, so the height is
				// sin(liftRate × π) × 100 above the hover height, peaking at 100 halfway.
				float liftRate = distance / distanceToLandingPoint_;
				liftRate = Mathf.Max(0.0f, Mathf.Min(liftRate, 1.0f));
				jumpPos.y = Mathf.Sin(liftRate  * Mathf.PI) * maxLift + DefaultAirHeight;
				
				Position = jumpPos;
				
				float moveSpeed = moveSpeed_;
				while (0 < moveSpeed)
				{
					float psLength = run(landingPoint_, moveSpeed);
					moveSpeed -= psLength;
					if(psLength == 0.0f)
					{
						fsmSub_.transition(stateWalkAround_walking_);
						return 0;
					}
					if(animationController_.isMotionEnd)//ジャンプ終わったなら
					{
						if(this.motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.jump])
						{
							playMotion(MotionName.INDEX.idle);
						}
					}
				}
				break;
			case FSMBase.Signal.Exit:
				Vector3 pos2 = Position;
				pos2.y = DefaultAirHeight;
				Position = pos2;
				moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
				break;
		}
		return 0;
	}

	/// <summary>
	/// Enter takes the next facility off the list and clips the line from the current position to
	/// the facility's exit against its rectangle. If they cross, makeAvoidingPath fills
	/// avoidingPath_; if not, walking resumes at once. Route points before the exit cell are then
	/// dropped, and Update follows avoidingPath_ point by point before returning to walking.
	/// </summary>
	int stateWalkAround_avoidingObstacle(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(motionName.move_);
				tl_.clear();
				{
					PoliticMap map = PoliticMap.Instance;
					PpfFacilityInfo info = passFacilities_[ 0 ];
					passFacilities_.RemoveAt( 0 );
					Vector3 start = info.entryPosition;
					Vector3 goal  = info.exitPosition;
					bool crushed = Clipper.clipLineByRect(Position , goal, info.rect, out start, out goal);
					if(crushed )
					{
						makeAvoidingPath(start, goal, info.rect);
					}
					else
					{
						fsmSub_.transition(stateWalkAround_walking_);
						break;
					}
					
					// If no route point lies in the exit cell, this empties the route and the
					// walking state then heads for targetPosition_.
					while(0 < path_.Count)
					{
						Vector2 gp = map.Field.MainGrid.getWorldToGridPosition(path_[0]);
						if(gp == info.exitGrid)
						{
							break ;
						}
						path_.RemoveAt(0);
					}
					
					nextRotate_ = nextLookAtXZ(avoidingPath_[0]);
				
				}
				break;
			case FSMBase.Signal.Update:
				{
					float moveSpeed = moveSpeed_;
					while( 0.0f < moveSpeed )
					{
						float psLength = run( avoidingPath_[0], moveSpeed );
						moveSpeed -= psLength;

						if ( 0.0f == psLength )
						{ 
							avoidingPath_.RemoveAt( 0 );
							if ( 0 == avoidingPath_.Count )
							{
								fsmSub_.transition( stateWalkAround_walking_ );
								break;
							}
							nextRotate_ = nextLookAtXZ( avoidingPath_[0] );
						}
					}
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}
			
	/// <summary>
	/// Arrival home: face the house, then on the next update enter the house state.
	/// </summary>
	int stateWalkAround_inHouse(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				nextRotate_ = nextLookAtXZ(target_.Position);
				break;
			case FSMBase.Signal.Update:
				fsm_.transition(stateInHouse_);
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	int stateWalkAround_building(int signal)
	{
		switch (signal)
		{
			// The step is left at once when there is no target building, or when a cheer is
			// pending and the character is more than 50 units beyond getTargetDist of it; for a
			// 180 by 180 building that limit is 99 + 50 = 149.
			case FSMBase.Signal.Enter:
				//if one of target is collapsed || distance between target and hero > range
				if(noahHouse_.TargetBuilding == null || ( isCheer_ && (noahHouse_.TargetBuilding.Position - Position).magnitude > getTargetDist(noahHouse_.TargetBuilding) + 50.0f))
				{
					fsmSub_.transition(stateWalkAround_findTarget_);//すぐに探し始める。
					this.isCheer_ = false;
					break;
				}
				// While the target building is off the grid the character only looks up at the
				// sky. Otherwise it faces the building and waits 2 to 4 seconds, and reactions
				// started here return to this step afterwards.
				if(!noahHouse_.TargetBuilding.IsOnGrid)
				{
					playMotion( MotionName.INDEX.lookup_sky );
				}else
				{
					// 作業開始時にパスファインディングをし直さなくていいように。
					this.isNeedRefreshPath_ = false;
					target_ = noahHouse_.TargetBuilding;
					targetPosition_ = getWorkingPosition();
					//something target has been decided
					if(target_ != null)
					{
						nextRotate_ = nextLookAtXZ(target_.Position);
					}
					else
					{
						nextRotate_ = nextLookAtXZ(targetPosition_);
					}
					tl_.clear();
					tl_.delay( PoliticUtil.sec2FFrame( PoliticMap.Instance.RandomForEffect.Range( 2.0f, 4.0f ) ) );
	
					this.isReact_ = false;
					this.waitIdleState_ = this.stateWalkAround_building_;
				}
				break;
			case FSMBase.Signal.Update:

				tl_.step();
				if(!noahHouse_.TargetBuilding.IsOnGrid)
				{
					playMotion( MotionName.INDEX.lookup_sky );
				}
				
				else
				{
					{
						// A map change restarts the building mode only when the working position
						// itself moved.
						if(isNeedRefreshPath_)
						{
							isNeedRefreshPath_ = false;
							if ( targetPosition_ != getWorkingPosition() )
							{
								this.fsm_.transition( this.stateBuilding_ );
								break;
							}
						}
						else if ( tl_.IsEmpty )
						{
							// When the wait is over with no route left, a cheer is queued; with
							// route points still left, the search restarts at 1.5 times speed and
							// returns here.
							if ( 0 == path_.Count )
							{
								changeWorkingPosition();
								this.isCheer_ = true;
							}else
							{
								MoveSpeedScale = 1.5f;

								changeWorkingPosition();
								this.waitReactState_ = stateWalkAround_building_;
								arrivedSubState_ = stateWalkAround_building_;
								fsmSub_.transition(stateWalkAround_findTarget_);
								break;
							}
						}else if ( 0 == path_.Count )
						{
							changeWorkingPosition();
							this.isCheer_ = true;
						}
						
						// A cheer waits until no turn is pending and no rotation motion plays,
						// then runs through stateReactWait; the working position changes at the
						// same time.
						if(isCheer_ && !this.isNeedLerpRotation_ && !isRotateMotion(this.motionName.nowPlay_))
						{
							
							this.waitReactState_ = new FSMBase.State(this.stateReact_cheer);
							fsmSub_.transition(new FSMBase.State(this.stateReactWait));
							changeWorkingPosition();
						}

					break;
					}
				}
				break;
			case FSMBase.Signal.Exit:
				tl_.clear();
				Vector3 pos = Position;
				pos.y = DefaultAirHeight;
				Position = pos;
				break;
		}
		return 0;
	}
	#endregion
	
	#region idling
	/// <summary>
	/// Plays idle and only drives the sub machine, which holds the actual behavior.
	/// </summary>
	int stateIdling(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(MotionName.INDEX.idle);
				break;
			case FSMBase.Signal.Update:
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}
	//for occurring idling in monster
	int stateIdlingWait(int signal)
	{
		// Idles for 0.5 to 5 seconds converted to frames (2 seconds at a 0.02 step is 100 frames)
		// and re-enables touch reactions. It then switches to walking around with a reaction
		// queued behind stateReactWait.
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(MotionName.INDEX.idle);
				tl_.clear();
				tl_.delay( Random.Range(0.5f, 5.0f) / UnityEngine.Time.fixedDeltaTime );
				isMove = false;
				isReact_ = false;
				enableReact_ = true;

				break;
			case FSMBase.Signal.Update:
				tl_.step();
				if ( tl_.IsEmpty )
				{
					{
						// Draws below 70 go straight to a new search, 70 to 84 look up first, and
						// 85 and above crouch. The sub transition is requested after the main one,
						// whose Enter also requests a sub state.
						int rare = Random.Range(0, 100);
						tl_.clear();
						if(rare < 85)
						{
							this.waitReactState_ = new FSMBase.State(this.stateReact_lookup);
							if(rare < 70)
							{
								this.waitReactState_ = this.stateWalkAround_findTarget_;
							}
						}
						else
						{
							this.waitReactState_ = new FSMBase.State(this.stateReact_standCrouch);
						}
						fsm_.transition( this.stateWalkAround_ );
						this.fsmSub_.transition(new FSMBase.State(this.stateReactWait));
					}
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
		
	/// <summary>
	/// Faces a fixed -135 degree yaw and waves until the animation has looped more than waveNum
	/// times, then idles.
	/// </summary>
	int stateInitIdling(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				Rotation = Quaternion.Euler(0, -135, 0);
				playMotion(MotionName.INDEX.wavehand);
				waveNum = Random.Range(3,10);
				break;
			case FSMBase.Signal.Update:
				if(animationController_.loopTimes > waveNum)
				{
					fsm_.transition(new FSMBase.State(stateIdlingWait));
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}

	/// <summary>
	/// True for the left or right rotation motion or the turn_r motion; turning logic uses it to
	/// know when to restore move or idle.
	/// </summary>
	bool isRotateMotion(string motion)
	{
		if( motion == motionName.rotation_l_ || motion == motionName.rotation_r_ || motion == motionName.nameList[(int)MotionName.INDEX.turn_r])
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Only a character with a legacy Animation blends turns. While reacting outside the two wait
	/// states, a pending turn is dropped. While running mid-cycle, small differences are ignored.
	/// From idle a rotation motion is chosen by the signed yaw difference: above 120 turn_r, below
	/// 0 left, otherwise right. A true return from rotateFromVelocityXZ ends the turn and restores
	/// move or idle. Any rotation motion pins the position to rotateCenter_ and keeps the turn
	/// flagged.
	/// </summary>
	private void updateLerpRotation(MotionName.INDEX rotate_l, MotionName.INDEX rotate_r)
	{
		if ( isReact_
			&& !fsmSub_.equals( new FSMBase.State(this.stateReactWait) )
			&& !fsmSub_.equals( new FSMBase.State(this.stateRewardWait) ) )
		{
			isNeedLerpRotation_ = false;
			return ;
		}
		
		if(isNeedLerpRotation_ && anim_ != null)
		{
			int pos = animationController_.PlayPos;
			int length = this.animationController_.MotionLength;
			
			// PlayPos modulo motion length is zero only at the start of a run cycle; elsewhere the
			// run may skip the turn.
			if(this.motionName.nowPlay_ == this.motionName.move_
				&& pos % length != 0)//走っていて、モーションの最初でないなら
			{
				rotateCenter_ = Position;
				
				Vector3 sub = PoliticUtil.deltaAngle(this.Rotation.eulerAngles, this.nextRotate_.eulerAngles);
				if(sub.y > - 30.0f && sub.y < walkBorder )
				{
					this.isNeedLerpRotation_ = false;
					this.isAlreadyTurn_ = false;
					return;
				}
			}
			
			if (this.motionName.nowPlay_ == this.motionName.idle_)
			{
				Vector3 heroToOtherDirection = Vector3.Normalize( this.targetPositionR_ - this.Position );
				
				
				Vector3 squareness = PoliticUtil.deltaAngle(this.Rotation.eulerAngles, this.nextRotate_.eulerAngles);
				//進行方向の左右で候補を絞った後に角度で細かく調整する。
				if(squareness.y > 120.0f)
				{
					playMotion(MotionName.INDEX.turn_r);
					rotateSpeed = animationTable_.getSpeed( this.motionName.nameList[(int)MotionName.INDEX.turn_r]);
				}
				else if(squareness.y < 0.0f)
				{
					playMotion(rotate_l);
					rotateSpeed = animationTable_.getSpeed( this.motionName.nameList[(int)rotate_l]);
				}
				else
				{
					playMotion(rotate_r);
					rotateSpeed = animationTable_.getSpeed( this.motionName.nameList[(int)rotate_r]);
				}
				
				rotateFromVelocityXZ(heroToOtherDirection, rotateSpeed);
				
				return ;
			}
			
			// First pass of a turn: close enough ends it at once; otherwise it rotates a step and
			// chooses a turn motion unless running, then remembers the speed in rotateSpeed_ for
			// later passes.
			if(false == isAlreadyTurn_)
			{
				//ターンしてくる部分
				Vector3 heroToOtherDirection = Vector3.Normalize( this.targetPositionR_ - this.Position );
				
				Vector3 sub = PoliticUtil.deltaAngle(this.Rotation.eulerAngles, this.nextRotate_.eulerAngles);
				
				float  spd = this.rotateSpeed;
				//ターンしてくる部分
				if(sub.y > -turnBorder && sub.y < turnBorder)
				{
					this.isNeedLerpRotation_ = false;
					this.isAlreadyTurn_ = false;

					if(this.isMove)
						this.playMotion(MotionName.INDEX.move1);
					else
						this.playMotion(MotionName.INDEX.idle);

					return;
				}
				else
				{
					if(this.rotateFromVelocityXZ(heroToOtherDirection, spd))
					{
						this.isNeedLerpRotation_ = false;
						this.isAlreadyTurn_ = false;
						if(this.isRotateMotion( this.motionName.nowPlay_ ))
						{
							if(this.isMove)
								this.playMotion(this.motionName.move_);
							else
								this.playMotion(this.motionName.idle_);
							this.isMove = true;
						}

						return;
					}else
					{
						//対象の向き見て必要なモーションに変更
						if ( this.motionName.nowPlay_ != this.motionName.move_ )
						{
							//モーション再設定
							if(sub.y > 120.0f)
							{
								playMotion(MotionName.INDEX.turn_r);
								spd = animationTable_.getSpeed( this.motionName.nameList[(int)MotionName.INDEX.turn_r]);
							}
							else if(sub.y < 0.0f)
							{
								playMotion(rotate_l);
								spd = animationTable_.getSpeed( this.motionName.nameList[(int)rotate_l]);
							}
							else
							{
								playMotion(rotate_r);
								spd = animationTable_.getSpeed( this.motionName.nameList[(int)rotate_r]);
							}
						}
					}
				}
				this.isAlreadyTurn_ = true;
				this.rotateSpeed_ = spd;
			}else
			{
				// Later passes reselect a turn motion if another motion took over and keep
				// rotating with the stored rotateSpeed_.
				Vector3 sub = PoliticUtil.deltaAngle(this.Rotation.eulerAngles, this.nextRotate_.eulerAngles);
				if(!isRotateMotion(motionName.nowPlay_) )
				{
					//モーション再設定
					if(sub.y > 120.0f)
					{
						playMotion(MotionName.INDEX.turn_r);
						rotateSpeed = animationTable_.getSpeed( this.motionName.nameList[(int)MotionName.INDEX.turn_r]);
					}
					else if(sub.y < 0.0f)
					{
						playMotion(rotate_l);
						rotateSpeed = animationTable_.getSpeed( this.motionName.nameList[(int)rotate_l]);
					}
					else
					{
						playMotion(rotate_r);
						rotateSpeed = animationTable_.getSpeed( this.motionName.nameList[(int)rotate_r]);
					}
				}
				if(this.rotateFromVelocityXZ(Vector3.Normalize(this.targetPositionR_ - this.Position), this.rotateSpeed_))
				{
						this.isNeedLerpRotation_ = false;
						this.isAlreadyTurn_ = false;
						
						if(this.isRotateMotion(this.motionName.nowPlay_))
						{
							if(this.isMove)
								this.playMotion(this.motionName.move_);
							else
								this.playMotion(this.motionName.idle_);
							this.isMove = true;
						}
					
				}
			}
		}
		
		// Runs whether or not a turn was handled above, so a rotation motion always keeps the
		// character in place.
		if(isRotateMotion(motionName.nowPlay_))
		{
			Position = rotateCenter_;
			isNeedLerpRotation_ =true;
		}
	}

	/// <summary>
	/// Enter turns the character toward a point offset by -500 on x and z (except in the building
	/// mode) and starts the server call. Update waits until both the turn and the response are
	/// done, then plays one reward reaction and shows the reward line.
	/// </summary>
	int stateRewardWait(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				Vector3 rightZ = Vector3.zero; rightZ.x = -500; rightZ.z = -500;
				isQuickRotate_ = false;
				if ( false == fsm_.equals( stateBuilding_ ) )
				{
					//強引にレフト回りを起こす。
					nextRotate_ = Quaternion.Euler(0, -135, 0);
					nextRotate_ = nextLookAtXZ(Position + rightZ);
					// 0.017453292 converts degrees to radians; sin(yaw + 45°) ≥ 0.95 holds for yaw
					// from about 26.8 to 63.2 degrees, e.g. 45 gives sin 90° = 1.
					if(Mathf.Sin(0.017453292f * (Rotation.eulerAngles.y + 45.0f)) >= 0.95 )//現在の体の向きが右の方を向いてる場合
						isQuickRotate_ = true;
				}

				isWaitApiResponse_ = true;
				StartCoroutine(callCheckNoahReward());
				break;
			case FSMBase.Signal.Update:
				if( !isNeedLerpRotation_		// 回ってる回ってる
				 && !isWaitApiResponse_ )		// まだサーバーから結果が返ってこない状態
				{
					if(isQuickRotate_)
					{
						this.rotate_r_ = MotionName.INDEX.rotation_r;
						this.rotateSpeed = animationTable_.getSpeed( motionName.nameList[(int)rotate_l_]);
					}
					
					int rare = Random.Range(0, rewardReactionDataList_.Length - 1);
					var reaction = rewardReactionDataList_[rare];
					this.nextReaction_ = reaction.MotionIndex;
					this.nextVoice_ = reaction.VoiceId;

					fsmSub_.transition(new FSMBase.State(this.stateReactMotion));
					
					// 報酬結果を infobar に一行出力する
					showRewardResultInfobar();
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}

	/// <summary>
	/// Reward reactions, drawn at random in stateRewardWait.
	/// </summary>
	private ReactionData[] rewardReactionDataList_ = new ReactionData[] 
	{
		new ReactionData(MotionName.INDEX.shame     , "VOICE_noah_0003")
	,	new ReactionData(MotionName.INDEX.jump_fun  , "VOICE_noah_0012")
	};

	/// <summary>
	/// Greetings for the first touch after start-up; stateReactMotion picks by absence time and
	/// local hour.
	/// </summary>
	private ReactionData[] firstTouchReactionDataList_ = new ReactionData[] 
	{
		new ReactionData(MotionName.INDEX.crouch_sulky, "VOICE_noah_0004")
	,   new ReactionData(MotionName.INDEX.crouch_sulky, "VOICE_noah_0010")
	,   new ReactionData(MotionName.INDEX.stretch_handsup, "VOICE_greet_0001")
	,   new ReactionData(MotionName.INDEX.wavehand, "VOICE_greet_0002")
	,   new ReactionData(MotionName.INDEX.wavehand, "VOICE_greet_0003")
	,   new ReactionData(MotionName.INDEX.wavehand, "VOICE_greet_0007")
	};

	/// <summary>
	/// Reactions for ordinary touches, drawn at random when no reaction is queued and the greeting
	/// has already been used.
	/// </summary>
	private ReactionData[] randomReactionDataList_ = new ReactionData[] 
	{
		new ReactionData(MotionName.INDEX.anger        , "VOICE_noah_0001")
	,   new ReactionData(MotionName.INDEX.ack          , "VOICE_noah_0011")
	,   new ReactionData(MotionName.INDEX.detection    , "VOICE_noah_0016")
	,   new ReactionData(MotionName.INDEX.stretch      , "VOICE_noah_0015")
	,   new ReactionData(MotionName.INDEX.urge         , "VOICE_noah_0002")
	,   new ReactionData(MotionName.INDEX.prompt       , "VOICE_noah_0009")
	,   new ReactionData(MotionName.INDEX.chafe        , "VOICE_noah_0006")
	,   new ReactionData(MotionName.INDEX.sulk_short   , "VOICE_noah_0005")
	,   new ReactionData(MotionName.INDEX.sulk_long    , "VOICE_noah_0013")
	};

	// Waits for a turn in progress to end, then goes on to the reaction waitReactState_ holds.
	int stateReactWait(int signal)
	{
		// Enter and Exit do nothing; each update checks again until no turn is pending.
		if (signal == FSMBase.Signal.Update && !isNeedLerpRotation_)
		{
			fsmSub_.transition(waitReactState_);
		}
		return 0;
	}

	/// <summary>
	/// Enter plays a queued reaction with its optional voice, otherwise a greeting on the first
	/// touch since start-up or a random reaction with voice, then marks the character as reacting.
	/// Update leaves for the cooldown when a non-looping motion ends or a looping one has ended
	/// more than twice.
	/// </summary>
	int stateReactMotion(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				if( this.nextReaction_ != MotionName.INDEX.NONE )
				{
					playMotion(this.nextReaction_);
					if ( !string.IsNullOrEmpty(this.nextVoice_) )
					{
						ServiceLocator<SoundPlayer>.Instance.voicePlay(nextVoice_);
						this.nextVoice_ = string.Empty;
					}
				}else
				{
					var reaction = default(ReactionData);
					
					if(isFirstTouch_)
					{
						long absenceTime = ServiceLocator<SessionKeeper>.Instance.AbsenceUnixTime;
						int h = System.DateTime.Now.Hour;
						// An absence of at least a day (86400 seconds) picks the sulky greeting;
						// otherwise the local hour decides: 17 and later the evening line, 11 to
						// 16 the midday line, 5 to 10 the morning line, and 0 to 4 the last entry.
						if (dayBySec <= absenceTime)																{ reaction = this.firstTouchReactionDataList_[0]; }
						else if (17 <= h)																			{ reaction = this.firstTouchReactionDataList_[4]; }
						else if (11 <= h)																			{ reaction = this.firstTouchReactionDataList_[3]; }
						else if (5 <= h)																			{ reaction = this.firstTouchReactionDataList_[2]; }
						else                                                                                { reaction = this.firstTouchReactionDataList_[5]; }
						isFirstTouch_ = false;
					}
					else
					{
						int rare = Random.Range(0, randomReactionDataList_.Length - 1);
						reaction = this.randomReactionDataList_[rare];
					}
					playMotion(reaction.MotionIndex);
					ServiceLocator<SoundPlayer>.Instance.voicePlay(reaction.VoiceId);
				}
				this.nextReaction_ = MotionName.INDEX.NONE;
				this.reactCount_ = 0;
				
				isReact_ = true;
				this.enableReact_ = false;
				break;
			case FSMBase.Signal.Update:
				// A loop counts only when the end is reported at play position 0, so reactCount_ >
				// 2 means the third completed loop.
				if(animationController_.isMotionEnd)// 読み込んだモーションが終了したら
				{
					if(animationController_.PlayPos == 0)
						this.reactCount_++;
					if(!animationController_.isLoop || this.reactCount_ > 2)//リプレ回数が多いなら、モーション+リロード
					{
						this.actReload_ = Random.Range(ACTRELOAD, 120);
						fsmSub_.transition(new FSMBase.State(this.stateReactReload));
						break;
					}
				}
				tl_.step();
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	
	public static bool isFirstTouch_;
	
	/// <summary>
	/// Cooldown after a reaction: touches and the nap are allowed again, actReload_ counts down
	/// once per frame, and then the sub machine goes to waitIdleState_.
	/// </summary>
	int stateReactReload(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(MotionName.INDEX.idle);
				enableReact_ = true;
				this.enableSiesta_ = true;
				break;
			case FSMBase.Signal.Update:
				if(actReload_ > 0)
				{	
					actReload_--;
					tl_.step();
				}
				else
				{
					isReact_ = false;
					fsmSub_.transition(this.waitIdleState_);
				}
				break;
			case FSMBase.Signal.Exit:this.enableSiesta_ = false;break;
		}
		return 0;
	}
	/// <summary>
	/// Idle action on arrival: face the target, wait until the turn ends, then count half to all of
	/// the stand_crouch wait in frames before crouching.
	/// </summary>
	int stateWalkAround_action(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.stand_crouch])/ UnityEngine.Time.fixedDeltaTime);
				playMotion(MotionName.INDEX.idle);
				
				isMove = false;

				tl_.clear();
				emotionalSign_.play(PoliticEmotionalSign.Emotion.CoverFire);
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2, wait);
				if(target_ != null)
				{
					nextRotate_ = nextLookAtXZ(target_.Position);
				}
				else
				{
					nextRotate_ = nextLookAtXZ(targetPosition_);
				}
				break;
			case FSMBase.Signal.Update:
				if(isNeedLerpRotation_)
					break;
				counter_++;
				if(counter_ >= waitTime_)
				{
					fsmSub_.transition(new FSMBase.State(this.stateWalkAround_actionCrouch));
					break;
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// Same timed wait as the arrival action, used as a random reaction while walking; it does not
	/// turn first.
	/// </summary>
	int stateReact_standCrouch(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.stand_crouch])/ UnityEngine.Time.fixedDeltaTime);
				playMotion(MotionName.INDEX.idle);
				
				isMove = false;

				tl_.clear();
				
				emotionalSign_.play(PoliticEmotionalSign.Emotion.CoverFire);
				
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2, wait);
				break;
			case FSMBase.Signal.Update:
				
				if(isNeedLerpRotation_)
					break;
				
				counter_++;
				if(counter_ >= waitTime_)
				{
					fsmSub_.transition(new FSMBase.State(this.stateWalkAround_actionCrouch));
					break;
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}

	/// <summary>
	/// Three phases: stand-to-crouch plays until it ends, then crouch holds for half to all of the
	/// crouch wait, then crouch-to-stand plays and hands over to the cooldown with a length taken
	/// from its own wait.
	/// </summary>
	int stateWalkAround_actionCrouch(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(MotionName.INDEX.stand_crouch);
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.crouch])/ UnityEngine.Time.fixedDeltaTime);
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2, wait);
				break;
			case FSMBase.Signal.Update:
				if(motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.stand_crouch])
				{
					if(animationController_.isMotionEnd)
					{
						playMotion(MotionName.INDEX.crouch);
					}
					
					break;
				}
				if(motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.crouch_stand])
				{
					 if(animationController_.isMotionEnd)
					{
						int wait2 = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.crouch_stand])/ UnityEngine.Time.fixedDeltaTime);
						actReload_ = Random.Range( wait2 / 2, wait2);
						fsmSub_.transition(new FSMBase.State(this.stateReactReload));
					}
					break;
				}
				counter_++;
				if(counter_ >= waitTime_)
				{
					playMotion(MotionName.INDEX.crouch_stand);
					break;
				}
				
				
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	
	MotionName.INDEX nextReaction_ = MotionName.INDEX.NONE;
	string nextVoice_ = string.Empty;
	/// <summary>
	/// Seconds in a day (86400), the absence limit for the sulky greeting.
	/// </summary>
	readonly long dayBySec = 24 * 3600;
	/// <summary>
	/// Chooses the powerup or the evolution motion in the monster presentation states.
	/// </summary>
	bool isPowerup_ = true;
	
	/// <summary>
	/// Re-enables touches, faces target_ and waits half to all of the stand_siesta wait after the
	/// turn ends, then lies down. target_ must be set here.
	/// </summary>
	int stateReact_siesta(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.stand_siesta]) / UnityEngine.Time.fixedDeltaTime);
				playMotion(MotionName.INDEX.idle);
				
				isReact_ = false;
				enableReact_ = true;
				
				isMove = false;
				
				tl_.clear();
				emotionalSign_.play(PoliticEmotionalSign.Emotion.CoverFire);
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2,wait);

					nextRotate_ = nextLookAtXZ(target_.Position);
				break;
			case FSMBase.Signal.Update:
				if(isNeedLerpRotation_)
					break;
					counter_ ++;
					if(counter_ >= waitTime_)
					{
						fsmSub_.transition(new FSMBase.State(this.stateReact_siestaLying));
						break;
					}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}

	/// <summary>
	/// Once stand-to-nap ends, the nap loops and normal touch reactions are blocked, so only a
	/// touch hit read from touched wakes the character.
	/// </summary>
	int stateReact_siestaLying(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				playMotion(MotionName.INDEX.stand_siesta);
				
				int wait2 = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.siesta])/ UnityEngine.Time.fixedDeltaTime);
				counter_ = 0;
				waitTime_ = Random.Range( wait2 / 2,wait2);
				break;
			case FSMBase.Signal.Update:
				if(motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.stand_siesta])
				{
					if(animationController_.isMotionEnd)
					{
						playMotion(MotionName.INDEX.siesta);
						isReact_ = true;
						this.enableReact_ = false;
					}
					
					break;
				}

				counter_++;
				if(touched >= 0)
				{
					fsmSub_.transition(new FSMBase.State(this.stateReact_siestaStand));
					break;
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// Waits, plays the get-up motion, and after it ends queues the ordinary touch reaction.
	/// </summary>
	int stateReact_siestaStand(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.siesta_stand]) / UnityEngine.Time.fixedDeltaTime);
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2,wait);
				break;
			case FSMBase.Signal.Update:
				if(motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.siesta_stand])
				{
					if(animationController_.isMotionEnd)
					{
						int wait2 = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.siesta_stand]) / UnityEngine.Time.fixedDeltaTime);
						actReload_ = Random.Range( wait2 / 2,wait2);
						nextReaction_ = MotionName.INDEX.NONE;
						waitReactState_ = new FSMBase.State(stateReactMotion);
						fsmSub_.transition(new FSMBase.State(this.stateReactWait));
					}
					
					break;
				}
				
				counter_++;
				if(counter_ >= waitTime_)
				{
					playMotion(MotionName.INDEX.siesta_stand);
					break;
				}
				
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// Faces a random direction and then target_ if set, crouches sulking for half to all of its
	/// wait, stands, and then queues jump_fun as a reaction with no voice.
	/// </summary>
	int stateReact_sulky(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				isReact_ = true;
				enableReact_ = false;
				playMotion(MotionName.INDEX.crouch_sulky);
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.crouch_sulky])/ UnityEngine.Time.fixedDeltaTime);
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2,wait);
				this.Rotation = Quaternion.Euler(0.0f, Random.Range(-180, 180), 0.0f);
				
				if ( target_ != null )	{ quickLookAtXZ(target_.Position); }
				
				break;
			case FSMBase.Signal.Update:
				

				if(motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.crouch_sulky])
				{
					if(touched >= 0)
					{
						isReact_ = true;
						enableReact_ = false;
					}
					if(isReact_)
					{
						counter_++;
						if(counter_ >= waitTime_)
						{
							playMotion(MotionName.INDEX.crouch_sulky_stand);
						}
					}
					break;
				}
				if(motionName.nowPlay_ == motionName.nameList[(int)MotionName.INDEX.crouch_sulky_stand])
				{
					if(animationController_.isMotionEnd)
					{
						int wait2 = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.crouch_sulky_stand])/ UnityEngine.Time.fixedDeltaTime);
						actReload_ = Random.Range( wait2 / 2,wait2);
						
						nextReaction_ = MotionName.INDEX.jump_fun;
						waitReactState_ = new FSMBase.State(stateReactMotion);
						fsmSub_.transition(new FSMBase.State(this.stateReactWait));
					}
					break;
				}
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// Looks up at the sky while leaving touches enabled, so a touch can interrupt it; after the
	/// wait it cools down for 30 to 60 frames.
	/// </summary>
	int stateReact_lookup(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				isReact_ = true;
				enableReact_ = true;
				playMotion(MotionName.INDEX.lookup_sky);
				int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.lookup_sky])/ UnityEngine.Time.fixedDeltaTime);
				counter_ = 0;
				waitTime_ = Random.Range( wait / 2, wait);
				break;
			case FSMBase.Signal.Update:
				
				counter_++;
				if(counter_ >= waitTime_)
				{
					int reload = ACTRELOAD;
					actReload_ = Random.Range( reload / 2, reload);
					fsmSub_.transition(new FSMBase.State(this.stateReactReload));
				}
					
				break;
			case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// Enter plays the cheer voice at most once per path search; isPlayCheerVoice_ is set again
	/// only when the search state is entered. Cheers without a voice count up, and the third one in
	/// a row detaches the target building instead of cheering. Update ends at a loop boundary once
	/// the wait has passed.
	/// </summary>
	int stateReact_cheer(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				isReact_ = true;

				// 案山子状態では表示されてしまうため、以前同様ここで判定する
				if (this.isPlayCheerVoice_ == true && this.IsRender == true)
				{
					PoliticMap map = ServiceLocator<PoliticMap>.Instance;
					if(map.isChearVoicePlay)
					{
						if(!map.isLoadOnBackGround)
						{
							ServiceLocator<SoundPlayer>.
									Instance.voicePlay("VOICE_noah_0007");
							isPlayCheerVoice_ = false;
							cheerCount_ = 0;
						}
					}
					else
					{
						cheerCount_ = 0;
					}
				}
				else
				{
					cheerCount_++;
				}

				if( cheerCount_ > continueCheerCount_g)
				{
					noahHouse_.detachBuilding(target_.AttachedLaborHouse, false);
				}
				else
				{
					playMotion(MotionName.INDEX.cheerup);
					int wait = (int)(this.animationTable_.getAction_wait(motionName.nameList[(int)MotionName.INDEX.cheerup])/ UnityEngine.Time.fixedDeltaTime);
					counter_ = 0;
					waitTime_ = Random.Range( wait / 2, wait);
				}
				break;
			case FSMBase.Signal.Update:
				counter_++;
				
				if(counter_ >= waitTime_ && animationController_.PlayPos == 0)
				{
					int reload = ACTRELOAD;
					actReload_ = Random.Range( reload / 2, reload);
					fsmSub_.transition(new FSMBase.State(this.stateReactReload));
				}
				break;
			case FSMBase.Signal.Exit:
				isReact_ = false;
				break;
		}
		return 0;
	}
	#endregion

	#region
	/// <summary>
	/// Damage is ignored: each damage overload returns hpL_ unchanged.
	/// </summary>
	public long addDamageL(int id, int damage, ref Vector3 force)
	{
		return hpL_;
	}
	public long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
	{
		return hpL_;
	}

	public long addDamageL(int id, DamageParameter param, ref Vector3 force)
	{
		return this.addDamageL(id, param.attack_.attack_, ref force);
	}

	public long addExplosionDamageL(int id, DamageParameter param, ref Vector3 origin, float power)
	{
		return this.addExplosionDamageL(id, param.attack_.attack_, ref origin, power);
	}
	
	/// <summary>
	/// The range is ignored; every target point is returned.
	/// </summary>
	public PoliticTargetPoint[] findTargetablePoints(PoliticRange range)
	{
		return this.targetManager_.TargetPoints;
	}

	public PoliticTargetPoint[] getTargetPoints()
	{
		return this.targetManager_.TargetPoints; 
	}

	public void aim(int id){ }
	public int getAttackViewerId()
	{
		return 0;
	}
	public void setAttackViewerId(int id)
	{
		attackerViewerId_ = id;
	}
	public void checkAttacker(PoliticObject po)
	{
	}
	public void checkAttacker(int summonUserId, int slotId, int mapMonsterId, bool isDragonAtk)
	{
	}

	#endregion

	/// <summary>
	/// Each monster presentation command idles the main mode and runs its animation in the sub
	/// machine.
	/// </summary>
	public void commandMonster_Come()
	{
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterComeAnim));
	}

	public void commandMonster_ComeLoop()
	{
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterComeLoopAnim));
	}

	public void commandMonster_View(bool isPowerup = true)
	{
		this.isPowerup_ = isPowerup;
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterViewAnim));
	}

	public void commandMonster_ViewPoint(bool isPowerup = true)
	{
		this.isPowerup_ = isPowerup;
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterViewPointAnim));
	}
	
	public void commandMonster_BringItem()
	{
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterBringItemAnim));
	}

	public void commandMonster_Magic(bool isPowerup = true)
	{
		this.isPowerup_ = isPowerup;
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterMagicAnim));
	}

	public void commandMonster_Fun(bool isPowerup = true)
	{
		this.isPowerup_ = isPowerup;
		fsm_.transition(new FSMBase.State(stateIdling));
		fsmSub_.transition(new FSMBase.State(state_monsterToFun));
	}

	/// <summary>
	/// Registers a callback on the sub machine's exit; passing null removes it.
	/// </summary>
	public void subFsmSetRegistCallback(FSMBase.ExitCallback callback)
	{
		this.fsmSub_.registerExitCallback(callback);
	}

	public void subFsmRemoveRegistCallback()
	{
		this.fsmSub_.registerExitCallback(null);
	}

	/// <summary>
	/// Ends the sub machine once the arrival motion finishes.
	/// </summary>
	int state_monsterComeAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			playMotion(MotionName.INDEX.mons_powerup_come);
			break;
		case FSMBase.Signal.Update:
			if(animationController_.isMotionEnd)
			{
				fsmSub_.exit();
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		
		return 0;
	}
	int state_monsterComeLoopAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			playMotion(MotionName.INDEX.mons_powerup_come_loop);
			break;
		case FSMBase.Signal.Update:break;
		case FSMBase.Signal.Exit:break;
		}
		
		return 0;
	}
	/// <summary>
	/// After the pointing motion, powerup goes on to the view motion and evolution goes on to the
	/// bring motion.
	/// </summary>
	int state_monsterViewPointAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			if(this.isPowerup_)
				playMotion(MotionName.INDEX.mons_powerup_come_point);
			else
				playMotion(MotionName.INDEX.mons_evo_come_point);
			break;
		case FSMBase.Signal.Update:
			if(animationController_.isMotionEnd)
			{
				if(this.isPowerup_)
					fsmSub_.transition(new FSMBase.State(state_monsterViewAnim));
				else
					fsmSub_.transition(new FSMBase.State(state_monsterBringItemAnim));
			}
			break;
		case FSMBase.Signal.Exit:
			break;
		}
		return 0;
	}
	int state_monsterViewAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			if(this.isPowerup_)
				playMotion(MotionName.INDEX.mons_powerup_view);
			else
				playMotion(MotionName.INDEX.mons_evo_view);
			break;
		case FSMBase.Signal.Update:break;
		case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// After the non-looping bring motion ends, the sub machine exits and the looping bring motion
	/// keeps playing.
	/// </summary>
	int state_monsterBringItemAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			playMotion(MotionName.INDEX.mons_evo_bring);
			break;
		case FSMBase.Signal.Update:
			if(animationController_.isMotionEnd && !animationController_.isLoop)
			{
				fsmSub_.exit();
				playMotion(MotionName.INDEX.mons_evo_bring_loop);
			}
			break;
		case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// After the magic motion ends, the sub machine exits and then moves to the looping magic
	/// state.
	/// </summary>
	int state_monsterMagicAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			this.waitTime_ = 0;
			if(this.isPowerup_)
				playMotion(MotionName.INDEX.mons_powerup_magic);
			else
				playMotion(MotionName.INDEX.mons_evo_magic);
			break;
		case FSMBase.Signal.Update:
			if(animationController_.isMotionEnd)
			{
				fsmSub_.exit();
				fsmSub_.transition(new FSMBase.State(state_monsterMagicLoopAnim));
			}
			break;
		case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	int state_monsterMagicLoopAnim(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			if(this.isPowerup_)
				playMotion(MotionName.INDEX.mons_powerup_magic_loop);
			else
				playMotion(MotionName.INDEX.mons_evo_magic_loop);

			break;
		case FSMBase.Signal.Update:break;
		case FSMBase.Signal.Exit:break;
		}
		return 0;
	}
	/// <summary>
	/// After the non-looping intro ends, the matching fun motion plays; it stays in this state
	/// afterwards.
	/// </summary>
	int state_monsterToFun(int signal)
	{
		switch(signal)
		{
		case FSMBase.Signal.Enter:
			if(this.isPowerup_)
				playMotion(MotionName.INDEX.mons_powerup_tofun);
			else
				playMotion(MotionName.INDEX.mons_evo_tofun);
			break;
		case FSMBase.Signal.Update:
			if(animationController_.isMotionEnd && !animationController_.isLoop)
			{
				if(this.isPowerup_)
					playMotion(MotionName.INDEX.mons_powerup_fun);
				else
					playMotion(MotionName.INDEX.mons_evo_fun);
			}
			break;
		case FSMBase.Signal.Exit:break;
		}
		return 0;
	}

	private class LaborAnimationController : BossAnimationController
	{
		public LaborAnimationController() : base () {}
		/// <summary>
		/// Plays the motion and applies the same time scale to playback.
		/// </summary>
		public void playAutoUpdate( string name, float timeScale )
		{
			play(name, timeScale);
			setPlayTimeScale(timeScale);
		}
	};

	/// <summary>
	/// Motion names and the per-character table of them. INDEX values are used as positions in
	/// nameList, which setup fills by table row id, so each value must equal its animation's row
	/// id.
	/// </summary>
	public class MotionName
	{
		public MotionName()
		{
			idle_ = "idle";
			move_ = "move1";
			rotation_l_ = "rotation_l";
			rotation_r_ = "rotation_r";
			nowPlay_ = string.Empty;

			attackVariation = 1;
			nameList = null;
		}
		public string idle_;
		public string move_;
		public string rotation_l_;
		public string rotation_r_;
		public string nowPlay_;
		public int attackVariation;
		public string[] nameList;

		public enum INDEX
		{
			idle = 0,
			move1 = 1,
			rotation_l = 2,
			rotation_r = 3,
			stand_crouch = 4,
			crouch = 5,
			crouch_stand = 6,
			cheerup = 7,
			wavehand = 8,
			lookup_sky = 9,
			lookup_sky_short = 10,
			jump_fun = 11,
			crouch_sulky = 12,
			crouch_sulky_stand = 13,
			stand_siesta = 14,
			siesta = 15,
			siesta_stand = 16,
			stretch_handsup = 17,
			shame = 18,
			jump = 19,
			turn_r = 20,
			urge = 21,
			chafe = 22,
			sulk_long = 23,
			prompt = 24,
			sulk_short = 25,
			anger = 26,
			mons_powerup_come = 27,
			mons_powerup_come_loop = 28,
			mons_powerup_come_point = 29,
			mons_powerup_view = 30,
			mons_powerup_magic = 31,
			mons_powerup_magic_loop= 32,
			mons_powerup_tofun = 33,
			mons_powerup_fun = 34,
			mons_evo_come_point = 35,
			mons_evo_view = 36,
			mons_evo_bring = 37,
			mons_evo_bring_loop = 38,
			mons_evo_magic = 39,
			mons_evo_magic_loop = 40,
			mons_evo_tofun = 41,
			mons_evo_fun = 42,
			stretch = 43,
			ack = 44,
			detection = 45,
			NONE
		}
	};
	/// <summary>
	/// Pairs a motion with the voice played alongside it in a reaction.
	/// </summary>
	private class ReactionData
	{
		public ReactionData(MotionName.INDEX index 
							, string  voiceId)
		{
			this.MotionIndex = index;
			this.VoiceId = voiceId;
		}
		public MotionName.INDEX MotionIndex { get; private set; }
		public string VoiceId { get; private set; }
	};

	/// <summary>
	/// Bit flags combined with |=; setup only ever adds Jumper, for the defense side.
	/// </summary>
	[System.Flags]
	enum Special
	{
		None         = 0x00,
		WallBreaker  = 0x01,
		Healer       = 0x02,
		Jumper       = 0x04,
	};
}
