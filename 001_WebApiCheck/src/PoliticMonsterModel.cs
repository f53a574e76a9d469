/*
 * Controls the on-screen body of a summoned monster. When the Dragon special flag is set, setup
 * loads the model, motion names, skills, collision and HP from tables; for other summons it loads
 * only an animation table and binds a do-nothing update. Behaviour runs as signal-driven state
 * functions (Enter, Update, Exit) on two state machines: fsm_ for the overall mode and fsmSub_ for
 * the step inside it. Awake binds the base-class hooks for update, animation, loop count, rotation
 * lerp and look-at. setupModel rebinds them for each summon, and unionInit then swaps in
 * union-specific attack and skill states. Turning works in two steps: nextLookAtXZ only records a
 * goal rotation, and updateLerpMotion turns the body toward it each frame while playAnimation
 * picks the matching turn, walk or idle motion.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PoliticBrains;

/// <summary>
/// 竜の制御モデル
/// </summary>
public class PoliticMonsterModel : PoliticMonster
{
	/// <summary>
	/// Shader colour property that updateModelColor writes on every collected body material;
	/// setupModel writes black to it right after collecting them.
	/// </summary>
	private const  string baseColorProperty_ = "_SystemColor";
	/// <summary>
	/// Yaw difference in degrees treated as already facing the goal. A 10° difference snaps the
	/// rotation with no turning motion, while 20° makes updateLerpMotion play the left or right
	/// turn pattern.
	/// </summary>
	protected const float turnBorder = 15f;
	/// <summary>
	/// Wider yaw band used only while a walk motion is already under way: differences inside ±30°
	/// are left to the walk, and the rotation handling in updateLerpMotion returns early.
	/// </summary>
	protected const float walkBorder = 30f;

	// ユニオン生成時スキル所持数
	protected const int skillMax_ = 10;

	/// <summary> モーション名コンテナ </summary>
	public class MotionName
	{
		/// <summary>
		/// Defaults that setupModel overwrites per dragon from the dragon table; skill_ may instead
		/// come from the skill table. rotation_ is only used as a substring test, so a playing
		/// motion named like either turn motion counts as turning.
		/// </summary>
		public string idle_;
		public string move_;
		public string idleWeak_;
		public string moveWeak_;
		public string rotation_l_;
		public string rotation_r_;
		public string rotation_;
		public string appear_;
		public string attack_;
		public string skill_;
		public string damage_;
		public string dead_;
		/// <summary>
		/// When greater than 1, playAnimation builds the attack motion name as "attack" plus a
		/// number drawn from brain_.Random.Range(1, attackVariation) instead of using attack_.
		/// setupModel never changes it, so the default of 1 keeps attack_.
		/// </summary>
		public int attackVariation;

		public MotionName()
		{
			idle_ = "idle";
			move_ = "move1";
			idleWeak_ = "idle2";
			moveWeak_ = "move2";
			rotation_l_ = "rotation_l";
			rotation_r_ = "rotation_r";
			rotation_ = "rotation";
			appear_ = "appearance";
			attack_ = "attack1";
			skill_ = "skill";
			damage_ = "damage";
			dead_ = "dead";
			attackVariation = 1;
		}
	}


	//表示用Material
	private static string mistMatFormat_ = "tx_{0}_mist";


	/// <summary>
	/// Id passed to doActiveSkill. actuateActiveSkill fires only the slot whose Id_ equals it, and
	/// setupModel resets it for each summon.
	/// </summary>
	private string usingActiveSkill;


	/// <summary>
	/// ユニオンに所属しないクラスのためのフック関数
	/// </summary>
	public delegate void ModelAction();

	/// <summary> ボスの名前。スキル使用時のログに使用。 </summary>
	public string bossName_ { get; protected set; }

	/// <summary>挙動：登場演出</summary>
	private FSMBase.State stateAppearance_Dragon_;
	/// <summary>挙動：スキル発動中</summary>
	public FSMBase.State stateSkill_DoActive_ { get; protected set; }

	/// <summary>更新処理：モデル</summary>
	private PoliticMonster.Update updateModel_;
	/// <summary>更新処理：何もしない</summary>
	private PoliticMonster.Update updateNop_;
	/// <summary>アニメーション再生</summary>
	private PoliticMonster.SetAnimation playAnimation_;


	/// <summary>現在のモーション状態</summary>
	public enum currentAnimaState
	{
		/// <summary>召喚前</summary>
		SummonYet,
		/// <summary>登場中</summary>
		Appear,
		/// <summary>戦闘中</summary>
		Fight,
		/// <summary>気絶中</summary>
		KnockOut,
		/// <summary>死亡中</summary>
		Dead,
		/// <summary>総数</summary>
		NUM,
	}


	#region 属性
	/// <summary>モデルモーション管理</summary>
	public Boss_animation_TableAccessor AnimationTable { get { return animationTable_; } }

	/// <summary>モデルモーション管理</summary>
	public BossAnimationController AnimationController { get { return animationController_; } }

	/// <summary>広告塔のモデル</summary>
	public GameObject BodyModel { get { return bodyModel_; } }

	/// <summary>モデルを所持しているか</summary>
	public override bool isDrawModel
	{
		// True once setupModel has assigned a body, which only the dragon branch does.
		// notifyEndOfBattle checks it before saving HP.
		get { return bodyModel_ != null; }
	}

	/// <summary>ジョイントを得る</summary>
	/// <param name="name">ジョイント名</param>
	/// <returns>Transform</returns>
	public Transform findNode(string name)
	{
		// Child transforms are cached on first use and reused afterwards. setupModel clears the
		// cache and refills it for dragons. When the cache is empty, bodyModel_ must already
		// exist, because it is scanned here.
		if (nodes_ != null)
		{
			return PoliticUtil.findNode(nodes_, name);
		}
		nodes_ = bodyModel_.GetComponentsInChildren<Transform>();
		return PoliticUtil.findNode(nodes_, name);
	}

	/// <summary>モデルがある場合はそれに位置座標を直接投げる</summary>
	public override Vector3 Position
	{
		set
		{
			// Every position written through this property, including those from the movement and
			// death states below, passes each axis through Rounder.Cutoff before reaching the base
			// class.
			value.x = Rounder.Cutoff(value.x);
			value.y = Rounder.Cutoff(value.y);
			value.z = Rounder.Cutoff(value.z);
			base.Position = value;
		}
		get { return base.Position; }
	}

	/// <summary>モーション名コンテナ</summary>
	public MotionName motionName { get; private set; }

	/** 回転管理 **/
	/// <summary>移動ベクトルに対して、下を向くよう回転させたものを得る</summary>
	/// <param name="targetPos">向く方向</param>
	/// <returns>計算した回転</returns>
	public Quaternion nextLookAtXZ(Vector3 targetPos)
	{
		// Records a goal without visibly turning: Rotation is saved before quickLookAtXZ2d and
		// restored after it. Setting isNeedLerpRotation_ wakes updateLerpMotion, which does the
		// real turn. rotateCenter_ is the spot the body is pinned to while a dragon plays a
		// turning motion.
		oldRotate_ = Rotation;
		nextRotate_ = quickLookAtXZ2d(targetPos);
		Rotation = oldRotate_;
		isNeedLerpRotation_ = true;
		rotateCenter_ = Position;

		return nextRotate_;
	}
	#endregion 属性

	/// <summary>アクションを行うジョイントの名前</summary>
	public string actionNode_ { get; private set; }

	/// <summary>アクションを行ったか</summary>
	public bool isAlreadyAction_ { get; set; }

	/// <summary>ユニオン管理</summary>
	public MonsterUnionHolder MonsterUnion_ { get { return monsterUnion_; } }

	/// <summary> ユニオン化処理 </summary>
	protected override void unionInit()
	{
		//headの初期化はこのクラス特有のコードが必要になるのでaliasを使わない
		if(monsterUnion_ == null){
			// With no union allocated, the delegates set in Awake and setupModel stay in place,
			// and stateAttacking_regularAttack_ is not refreshed.
			return;
		}

		PoliticMonsterUnionBase    unionAlias = null;
		IMonsterUnionActionIF subActionAlias = null;

		// Any summon whose id fails isDragonId is forced to Common here, whatever id setupModel
		// assigned.
		if (isDragonId(monsterId_) == false){
			//ドラゴンIDではないならUnionId.Commonにする
			monsterUnion_.union.unionId_ = UnionId.Common;
		}
		
		int i;
		Type itemType;
			
		switch (monsterUnion_.union.unionId_) {
		// Common builds a plain union holder with no action object. Only the state machine
		// references are filled, so the delegate swap below is skipped.
		case UnionId.Common:
			monsterUnion_.union.common = new PoliticMonsterUnionBase();
			monsterUnion_.union.common.common    = new PoliticMonsterUnionCommon();
			monsterUnion_.union.common.common.fsm_    = fsm_;
			monsterUnion_.union.common.common.fsmSub_ = fsmSub_;
			break;
		// The dragon union object also serves as the common entry, so both fields refer to the
		// same instance.
		case UnionId.Dragon:
			monsterUnion_.union.dragon = new PoliticMonsterUnion_Dragon();
			monsterUnion_.union.common = monsterUnion_.union.dragon;
			break; 
		case UnionId.Hero:
			// The class name stored for monsterId_ in unionClassList is resolved with Type.GetType
			// and created through Activator. heroNormal01 receives the same object through an
			// as-cast, so it stays null when the created class is not that type. The name must
			// resolve to a loadable type.
			for(i = 0; i < unionClassList.Count ; i++){
				//List内に存在しない場合は何処かでミスしている可能性あり(もしくは仕込み中は仕方ないのか？)
				if(unionClassList.ContainsKey(monsterId_) && unionClassList[monsterId_] != null){
					itemType = Type.GetType(unionClassList[monsterId_]);
					//生成後は型をキャスト
					monsterUnion_.union.common = Activator.CreateInstance(itemType) as PoliticMonsterUnionBase;
					monsterUnion_.union.heroNormal01 = monsterUnion_.union.common as PoliticMonsterUnion_HeroNormal01;
				}
			}
			break; 
		}

		// Every union kind, Common included, ends with both state machines on its common block.
		// Only a union that has an action object continues to the delegate swap.
		unionAlias = monsterUnion_.union.common;
		subActionAlias = (unionAlias != null) ? unionAlias.action : null;

		if (unionAlias != null){
			unionAlias.common.fsm_ = fsm_;
			unionAlias.common.fsmSub_ = fsmSub_;

			if (subActionAlias != null){
				// The action object is initialised with this model first. Its attacking,
				// active-skill and wall-breaking states then replace the model's own, so the state
				// machines call union code from here on.
				subActionAlias.Init(this);

				// ボスの種類毎の動きをここで指定する
				//　hack:とりあえずここでUnionIDによって、以後の処理が別れるように差し替える。
				stateAttacking_AttackingFunc_ = subActionAlias.stateAttacking_Attacking;
				stateSkill_DoActive_          = subActionAlias.stateSkill_DoActive;
				stateAttacking_BreakingWall_  = subActionAlias.stateAttacking_BreakingWall;
			}
		}
		// Keeps the regular-attack slot equal to whatever attacking state is now in force, the
		// union's one if it was just swapped in.
		stateAttacking_regularAttack_ = stateAttacking_AttackingFunc_;
	}

	/// <summary>移動中の回転</summary>
	protected static readonly PoliticCharacter.Pattern[] turnLPtns_g =
	{
		PoliticCharacter.Pattern.AttackRightUp,
		PoliticCharacter.Pattern.AttackRight,
		PoliticCharacter.Pattern.AttackRightDown,
		PoliticCharacter.Pattern.AttackLeftDown,
		PoliticCharacter.Pattern.AttackLeft,
		PoliticCharacter.Pattern.AttackLeftUp,
	};
	/// <summary>移動中の回転</summary>
	protected static readonly PoliticCharacter.Pattern[] turnRPtns_g =
	{
		PoliticCharacter.Pattern.AttackRightUp,
		PoliticCharacter.Pattern.AttackRight,
		PoliticCharacter.Pattern.AttackRightDown,
		PoliticCharacter.Pattern.AttackLeftDown,
		PoliticCharacter.Pattern.AttackLeft,
		PoliticCharacter.Pattern.AttackLeftUp,
	};

	/// <summary> ユニオンクラスに渡すモンスターのリスト / Key=monsterId_,value=Classの[Majorクラス名].[基底クラス名].[クラス名] : <monsterId_, ActionName></summary>
	static Dictionary<string, string> unionClassList = null;

	/// <summary>
	/// Pattern arrays are compared by reference, not by content. That is why turnLPtns_g,
	/// turnRPtns_g and activeSkillPtns_ count as different patterns even though their entries are
	/// the same. Turn arrays, attackWaitPtns_ and anything else unmatched report PE_IDLE.
	/// </summary>
	public PoliticMonsterUnionCommon.PatternEnum getNowPtn()
	{

		if (ptns_ == PoliticCharacter.standPtns_g)
		{
			return PoliticMonsterUnionCommon.PatternEnum.PE_STAND;
		}
		else if (ptns_ == PoliticCharacter.movePtns_g)
		{
			return PoliticMonsterUnionCommon.PatternEnum.PE_MOVE;
		}
		else if (ptns_ == PoliticCharacter.attackPtns_g)
		{
			return PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK;
		}
		else if (ptns_ == PoliticMonsterModel.activeSkillPtns_)
		{
			return PoliticMonsterUnionCommon.PatternEnum.PE_SKILL;
		}
		return PoliticMonsterUnionCommon.PatternEnum.PE_IDLE;
	}

	/// <summary>
	/// Inverse of getNowPtn. The chosen array is handed to updateAnimation_, which Awake and
	/// setupModel point at playAnimation, and PE_IDLE or any unknown value plays idlePtns_g.
	/// </summary>
	public void updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum en)
	{
		var pat = PoliticCharacter.idlePtns_g;
		switch(en)
		{
			case PoliticMonsterUnionCommon.PatternEnum.PE_STAND:
				pat = PoliticCharacter.standPtns_g;
				break;

			case PoliticMonsterUnionCommon.PatternEnum.PE_MOVE:
				pat = PoliticCharacter.movePtns_g;
				break;

			case PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK:
				pat = PoliticCharacter.attackPtns_g;
				break;

			case PoliticMonsterUnionCommon.PatternEnum.PE_SKILL:
				pat = PoliticMonsterModel.activeSkillPtns_;
				break;

			default:
				pat = PoliticCharacter.idlePtns_g;
				break;
		}

		updateAnimation_(pat);
	}

	/// <summary>アクティブスキルを使用する</summary>
	/// <param name="skillId">スキルID</param>
	public void doActiveSkill(string skillId)
	{
		// Works only after setupModel found a cool-time skill. fsmSub_ receives the skill wrapper
		// state and fsm_ receives stateSkill_DoActive_, which for dragons fires the matching skill
		// on Enter. The emotion sign shows the icon chosen during setup.
		if (isEnableActiveSkill_)
		{
			usingActiveSkill = skillId;
			fsmSub_.transition(new FSMBase.State(stateAttacking_skill));
			fsm_.transition(stateSkill_DoActive_);
			IsUsingActiveSkill = true;
			playSkillEmotion(skillEmotion_);
		}
	}

	/// <summary>アクティブスキルの使用を終える</summary>
	public void endActiveSkill()
	{
		// Clears only the flag; it stops no state. It runs when the skill wrapper state exits, and
		// from idling when the manager is not ready for a skill.
		IsUsingActiveSkill = false;
	}

	/// <summary>スキル使用中 状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateAttacking_skill(int signal)
	{
		// Enter sets the next replanning frame from the brain's purpose. Attacking a building
		// waits 1500 frames. Attacking a monster or giving cover fire waits a random value times
		// 50, so a draw of 40 gives 2000 frames. Other purposes keep the old deadline.
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				if (brain_.CurrentPurpose == MonsterBrain.Purpose.AttackBuilding)
				{
					replanningInterval_ = ope_.FrameCount + 1500;
				}
				else if (brain_.CurrentPurpose == MonsterBrain.Purpose.AttackMonster)
				{
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(30, 180) * 50;
				}
				else if (brain_.CurrentPurpose == MonsterBrain.Purpose.AttackCoverFire)
				{
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(30, 180) * 50;
				}
				break;
			case FSMBase.Signal.Update:
				// While this wrapper is the running state, it only forwards updates to fsmSub_, so
				// the sub machine carries the actual skill behaviour.
				fsmSub_.update();
				break;
			case FSMBase.Signal.Exit:
				endActiveSkill();
				break;
		}
		return 0;
	}

	/// <summary>使用中のアクティブスキル</summary>
	public string UsingSkill { get { return usingActiveSkill; } }

	/// <summary>スキルに対応する演出を再生する</summary>
	/// <param name="ie">演出</param>
	/// <param name="skillId">スキルID</param>
	public void playMagic(IEnumerator ie, string skillId)
	{
		// Stores the effect coroutine in the slot whose skill id matches, and updateModel advances
		// it every frame. An unknown id drops the coroutine, and a second call for the same skill
		// replaces the one still running.
		for (int i = 0; i < skillList_.Count; i++)
		{
			if (skillList_[i].Id_ == skillId)
			{
				magicIterator_[i] = ie;
				break;
			}
		}
	}

	/// <summary>現在のモーション状態</summary>
	public currentAnimaState currentState { get; private set; }

	/// <summary>モーションのループカウンター</summary>
	private PoliticMonster.AnimationLoop countMotionLoop_;

	/// <summary>モデル</summary>
	private SkinnedMeshRenderer bodyMesh_;
	/// <summary>モデル</summary>
	protected GameObject bodyModel_;
	/// <summary>ジョイント</summary>
	protected Transform[] nodes_;
	/// <summary>スケール徐々に変更中に使うジョイント</summary>
	protected Transform scaleNode_;
	/// <summary> 色補間更新 </summary>
	private System.Action updateLerpMotion_;
	/// <summary> 回転補間更新 </summary>
	public PoliticMonster.LookRotate TurnToLook_;
	/// <summary>回転補間中か</summary>
	protected bool isRotating_;
	/// <summary>回転補間速度</summary>
	protected float rotateSpeed_;
	/// <summary>移動中か</summary>
	private bool isMove;
	/// <summary>攻撃中か</summary>
	public bool isAttack;
	/// <summary>反撃中か</summary>
	public bool isCounterAttack;
	/// <summary>既に振り向いたか</summary>
	private bool isAlreadyTurn_;
	/// <summary>ユニオン機能</summary>
	private MonsterUnionHolder monsterUnion_;
	/// <summary>もっと生きたい</summary>
	private bool isSuppin_;

	/// <summary>
	/// Set in setupModel when any equipped skill has the CoolTime trigger; doActiveSkill checks it
	/// before doing anything.
	/// </summary>
	protected bool isEnableActiveSkill_;//IsUsingActiveSkill != falseの時のみ良い。
	/// <summary>ボスの通常の攻撃時の関数</summary>
	protected FSMBase.State stateAttacking_regularAttack_;

	/// <summary>アニメーション</summary>
	private Boss_animation_TableAccessor animationTable_;
	/// <summary>モデルモーション管理</summary>
	private BossAnimationController animationController_;

	/// <summary>
	/// Loaded only while null, from a name formatted with dragonId_, so the first dragon id loaded
	/// stays for the life of this object.
	/// </summary>
	private Material mistMat_;
	/// <summary>
	/// Handle of the looping mist particle. updateMist keeps it on the body, and resetMist stops
	/// and clears it.
	/// </summary>
	private ParticlePlayer.Handle mistParticleHandle_;

	/// <summary>
	/// Height taken from the dragon table and passed to the emotional sign so the icon appears
	/// above the model.
	/// </summary>
	private float emotionalOffset_;
	private PoliticEmotionalSign emotionalSign_;
	/// <summary>
	/// Icon shown when an active skill starts. It stays Confusion unless a cool-time skill sets its
	/// own icon in setupModel.
	/// </summary>
	private PoliticEmotionalSign.Emotion skillEmotion_
		= PoliticEmotionalSign.Emotion.Confusion;

	/// <summary>
	/// Materials recoloured by updateModelColor. resetMist puts the first entry back on bodyMesh_
	/// after the mist effect.
	/// </summary>
	private List<Material> bodyMats_ = new List<Material>();

	/// <summary>復活する座標</summary>
	private Vector3 revivePos_;
	/// <summary>スケールを戻す必要があるか</summary>
	private bool isNeedScale_;

	/// <summary>待機中のスキル使用時アニメ</summary>
	protected static readonly PoliticCharacter.Pattern[] activeSkillPtns_ =
	{
		PoliticCharacter.Pattern.AttackRightUp,
		PoliticCharacter.Pattern.AttackRight,
		PoliticCharacter.Pattern.AttackRightDown,
		PoliticCharacter.Pattern.AttackLeftDown,
		PoliticCharacter.Pattern.AttackLeft,
		PoliticCharacter.Pattern.AttackLeftUp,
	};

	/// <summary>
	/// One coroutine slot per skill slot, with indices aligned to skillList_. An empty slot is null
	/// and is skipped by updateModel.
	/// </summary>
	IEnumerator[] magicIterator_;//IEnumerator[SKILL_OWN_MAX]

	/// <summary>
	/// init runs before base.Awake. Each base hook is then bound through a cached delegate field
	/// (updateModel_, playAnimation_ and others), so setupModel can switch between the cached
	/// delegates later without building new ones.
	/// </summary>
	private void Awake()
	{
		init();
		base.Awake();
		stateAttacking_AttackingFunc_ = stateAttacking_Attacking_;
		stateAttacking_regularAttack_ = stateAttacking_AttackingFunc_;
		stateAppearance_Dragon_ = stateAppearance_Dragon;
		// Starting death handler. setupModel replaces it with the host-waiting variant on every
		// summon.
		stateDie_Dead_ = stateDie_DeadHero;
		stateDamage_ = stateDamage;
		updateModel_ = updateModel;
		updateNop_ = updateNop;
		updateProcess_ = updateModel_;
		playAnimation_ = playAnimation;
		updateAnimation_ = playAnimation_;
		countMotionLoop_ = countMotionLoop;
		animationLoopCount_ = countMotionLoop_;
		updateLerpMotion_ = updateLerpMotion;
		updateLerp_ = updateLerpMotion_;
		TurnToLook_ = nextLookAtXZ;
		LookRotate_ = TurnToLook_;
		animationTable_ = new Boss_animation_TableAccessor();
		animationController_ = new BossAnimationController();

		//スキル枠を確保
		while (skillList_.Count < skillMax_)
		{
			// Only missing slots are added, so existing entries stay. Each new SkillParam is set
			// up against this model. skillOwnNum_ is then set to 10 whatever the list length was.
			var skillParam = new SkillParam();
			skillParam.setup(this);
			skillList_.Add(skillParam);
		}
		skillOwnNum_ = skillMax_;
		magicIterator_ = new IEnumerator[skillOwnNum_];
		motionName = new MotionName();

		// The static map is built once and shared by every instance. It holds each dragon-table
		// key mapped to its class name. Dictionary.Add throws on a duplicate key, so the table
		// keys must be distinct.
		if (unionClassList == null)
		{
			DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
			string[] keys = dragonTable.Keys;
			unionClassList = new Dictionary<string, string>();
			for (int i = 0; i < keys.Length; i++)
			{
				unionClassList.Add(keys[i], dragonTable.getClass_name(keys[i]));
			}
		}
		// Created once per object. setupModel frees and sets it up again for each summon.
		emotionalSign_ = new PoliticEmotionalSign(this);
	}

	/// <summary>初期化</summary>
	protected override void setupModel(summonMonsterStatus.Skill[] skill)
	{
		// Runs for each summon in three phases. First it resets flags and delegates. Then the
		// dragon branch loads the model, motion names, materials, collision, skills and HP from
		// tables, while other summons get only a boss animation table. Finally it sets up the
		// animation controller.
		DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;

		//もう召喚されていたら消して作り直す
		if (null != bodyModel_)
		{
			// Re-summoning reuses this object, so the previous body is destroyed before a new one
			// is fetched.
			UnityEngine.Object.DestroyObject(bodyModel_);
			bodyModel_ = null;
		}

		isAlreadyTurn_ = false;
		isAlreadyAction_ = false;
		isRotating_ = false;
		stateIdlingFunc_ = stateIdlingProc;
		stateAttackingFunc_ = stateAttackingProc;
		notifyTargetedFunc_ = notifyTargetedProc;
		// Until the dragon branch rebinds it, the active-skill state is the idling state, so a
		// skill request on a non-dragon summon only re-enters idling.
		stateSkill_DoActive_ = this.stateIdling_;
		stateSkill_DoActivate_ = stateSkill_ActivateList;
		stateSkill_DoActuate_ = stateSkill_ActuateList;

		stateMovingFunc_ = stateAttacking_MovingModel;
		stateMovingAvoidFunc_ = stateAttacking_AvoidingObstacleModel;
		stateGuideFunc_ = stateGuide_MovingModel;
		stateGuideAvoidFunc_ = stateGuide_AvoidingObstacleModel;
		stateParalyzing_ = stateParaylyzing_Model;
		stateEmpty_ = stateEmptyModel;

		LookRotate_ = TurnToLook_;

		// A fresh union holder is taken from the manager for each summon. unionInit fills it in
		// later.
		monsterUnion_ = monsterMgr_.allocUnion();

		isEnableActiveSkill_ = false;
		this.IsUsingActiveSkill = false;
		currentState = currentAnimaState.SummonYet;

		isMove = false;
		isAttack = false;
		isCounterAttack = false;

		usingActiveSkill = "";
		{//関数初期化
			// Pending effect coroutines from a previous summon are dropped, so none of them
			// continue on the new body.
			for(int i = 0 ; i < magicIterator_.Length ;i ++)
			{
				magicIterator_[i] = null;
			}
		}
		isNeedScale_ = false;
		// Deaths go through the host-waiting state. In Standalone and NetworkClient modes it holds
		// the body until hostDieAllowed_ becomes nonzero.
		stateDie_Dead_ = stateDie_DeadHero_waitHost;

		nodes_ = null;
		scaleNode_ = null;

		isSuppin_ = false;

		emotionalSign_.free();
		emotionalSign_.setup();

		// Bit test on special_: the Dragon bit alone decides whether this summon gets a full
		// model.
		if ((special_ & PoliticMonster.Special.Dragon) == PoliticMonster.Special.Dragon) //ドラゴン召喚
		{
			// ユニオン初期化
			monsterUnion_.union.unionId_ = UnionId.Dragon;
			// 所持hero一覧に同じIDが存在していたら、UnionIdをハートに変更する
			if (unionClassList.ContainsKey(monsterId_) == true){
				// A monster id that appears as a key in unionClassList is upgraded to a Hero
				// union, which unionInit creates by reflection.
				monsterUnion_.union.unionId_ = UnionId.Hero;
			}

			// Decides two things below: whether every renderer's materials are collected or only
			// the first one, and whether equipment revisions recompute max HP.
			isSuppin_ = DragonDataContainer.IsSuppin(dragonId_);

			updateProcess_ = updateModel_;
			updateAnimation_ = playAnimation_;
			animationLoopCount_ = countMotionLoop_;
			updateLerp_ = updateLerpMotion_;

			stateAppearance_ = stateAppearance_Dragon_;
			stateSkill_DoActive_ = stateSkill_DoActiveSkill;

			// Motion names and the action node come from the dragon table, keyed by dragonId_.
			// rotation_, skill_ and attackVariation keep their defaults here.
			emotionalOffset_ = dragonTable.getEmotional_height(dragonId_);
				actionNode_ = dragonTable.getAction_node(dragonId_);
				animationTable_.setup(dragonTable.getAnimation_table(dragonId_));;
				motionName.idle_ = dragonTable.getIdle(dragonId_);
				motionName.move_ = dragonTable.getMove(dragonId_);
				motionName.idleWeak_ = dragonTable.getIdle_weak(dragonId_);
				motionName.moveWeak_ = dragonTable.getMove_weak(dragonId_);
				motionName.rotation_l_ = dragonTable.getRotation_L(dragonId_);
				motionName.rotation_r_ = dragonTable.getRotation_R(dragonId_);
				motionName.appear_ = dragonTable.getAppear(dragonId_);
				motionName.attack_ = dragonTable.getAttack(dragonId_);
				motionName.damage_ = dragonTable.getDamage(dragonId_);
				motionName.dead_ = dragonTable.getDead(dragonId_);
			
			// The per-user dragon cache is tried first, then the prefab cache by monster id. The
			// steps below need one of them to return a body.
			bodyModel_ = monsterMgr_.getDragonCache(summonUserId_);
			if (bodyModel_ == null){
				bodyModel_ = monsterMgr_.getMonsterPrefabCache(monsterId_);
			}
			// The true argument also returns renderers on inactive children, so a hidden part
			// still gets coloured.
			var mats = bodyModel_.GetComponentsInChildren(typeof(SkinnedMeshRenderer), true);
			bodyMats_ = new List<Material>();
			if (mats != null) {
				if (isSuppin_) {
					foreach(Component mat in mats){
						// Unity's materials and material properties give per-renderer instances,
						// so colour changes and mist swaps stay on this body.
						Material[] materialArray = mat.GetComponent<Renderer>().materials;;
						foreach(Material materialItem in materialArray){
							bodyMats_.Add(materialItem);
						}
					}
				} else {
					// 通常は一つのみ
					bodyMats_.Add(mats[0].GetComponent<Renderer>().material);
				}
				// The first skinned renderer is the one the mist effect swaps. The colour starts
				// at black right after the materials are collected.
				bodyMesh_ = mats[0] as SkinnedMeshRenderer;
				updateModelColor( Color.black );
			}

			bodyModel_.SetActive(true);
			if (mistMat_ == null) {
				mistMat_ = SceneResources.load<Material>(StringUtil.format(mistMatFormat_, this.dragonId_));
			}

			// Both the logical Rotation and the transform are reset before the body is parented,
			// so the model sits at the local origin with no leftover turn.
			Rotation = Quaternion.identity;
			transform.rotation = Quaternion.identity;
			bodyModel_.transform.parent = transform;
			bodyModel_.transform.localPosition = Vector3.zero;
			// Filling the node cache now means findNode never has to scan later.
			nodes_ = bodyModel_.GetComponentsInChildren<Transform>();

			//scaleNodeをジョイント名で特定する
			var trans = bodyModel_.GetComponentsInChildren<Transform>();
			for (int i = 0; i < trans.Length; i++)
			{
				if(trans[i].name == "position")
				{
					scaleNode_ = trans[i];
					break;
				}
			}

			// 会戦中のみ
			if (Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Raid && side_ == Side.Type.Offense)
			{
				// Only in raid quests and only on the offense side: a guild member's summon gets
				// rate boosts looked up by guild level.
				var userBag = PoliticMap.Instance.Battle.battleUserBag_.offense_;


				//戦乱ボーナス
				if (userBag.udh_.Status.JoinGuild == true)
				{
					int guildLevel = userBag.udh_.Status.GuildLevel;
					var guildLevelAccess = Singleton<Guild_levelupTableAccessor>.Instance;

					// Both rates are built around 10000. An attack table value of 500 gives 10500,
					// and a defense value of 500 gives 9500.
					this.DamageParameter.attack_.guildBoostAtkRate_ = 10000 + guildLevelAccess.getAnimaAtkRaid((guildLevel).ToString());
					this.DamageParameter.defense_.guildBoostDefRate_ = 10000 - guildLevelAccess.getAnimaDefRaid((guildLevel).ToString());
				}
			}
			
			//当たり判定
			targetManager_.TargetPoints[0].Radius = dragonTable.getCollision_size(dragonId_);
			{	//センター
				// The main target point is raised to the table's collision height plus
				// DefaultAirHeight, so flying bodies are hit at their drawn height.
				Vector3 p = targetManager_.TargetPoints[0].LocalPosition;
				p.y = dragonTable.getCollision_height(dragonId_) + DefaultAirHeight;
				targetManager_.TargetPoints[0].LocalPosition = p;
				//スキル
				var skillTable = Singleton<SkillTableAccessor>.Instance;
				var d_skillTable = Singleton<Dragon_skillTableAccessor>.Instance;
				var stringSaver = Singleton<StringSaver>.Instance;

				// The passed skill array must not be longer than skillList_, because it is indexed
				// in step with the list.
				if (skillTable != null) {
					for (int i=0; i<skill.Length; i++) {
						skillList_[i].loadSkill_ = skillList_[i].loadSkillLiner;
						//全部独自ID使っているようなので、もしIDが一致しなかったらダメなの可能性あり。
						string tIDString = stringSaver.find(skill[i].skillId__); 
						// The dragon skill table can redirect an id. When it returns one, both the
						// lookup id and the skill entry's stored id are replaced.
						var dragonSkillID = d_skillTable.getSkillId(tIDString);

						if(dragonSkillID != string.Empty){//設定されていたら差し替える。
							tIDString = dragonSkillID;
							skill[i].skillId__ = stringSaver.findByStringTooHeavy(dragonSkillID);
						}

						//必殺技スキルの場合
						if(skillTable.getTrigger(tIDString) == (int)SkillParam.type.CoolTime){
							// A CoolTime-trigger skill is the dragon's special. It sets the side's
							// skill energy maximum, the skill motion and the emotion icon, and
							// enables doActiveSkill. When several skills qualify, the last one
							// wins.
							monsterMgr_.setSkillEnergy_Max(side_ ,skillTable.getDestruct_count(tIDString)); 
							motionName.skill_ = skillTable.getActuateEffect(tIDString); 
							skillEmotion_ = SkillParam.getSkillIconId(skillTable.getActuateIconId( tIDString ));

							// A skill effect name without an entry in the animation table falls
							// back to the generic "skill" motion.
							if (animationTable_.ContainsKey(motionName.skill_) == false)
							{
								motionName.skill_ = "skill";
							}
							
							isEnableActiveSkill_ = true;
						}
					}
				}

				{
					PoliticMap map = ServiceLocator<PoliticMap>.Instance;
					PoliticBattleUser user = map.Battle.battleUserBag_.getBySideType(side_);

					// HP is carried over from the manager's stored value for this user. A negative
					// value means none is stored, and the user's dragon HP is used instead.
					// Limited-anima quests start at full HP. The result is clamped to [0,
					// maxHpL_]: a stored value of -1 with user HP 1200 and max 1000 gives 1000.
					long lastHp = monsterMgr_.getDragonHp(summonUserId_);
					if (lastHp < 0) lastHp = user.dragon_.nowHp_;
					if(Singleton<PoliticQuestSettings>.Instance.IsLimitedAnima){
						lastHp = maxHpL_;
					}
					hpL_ = Math.Min(Math.Max(lastHp, 0), maxHpL_);
					
					//DPチップ
					{
						// The max HP before equipment is captured first. If revisions raise max
						// from 1000 to 1300 with 800 HP left, hpL_ becomes 800 + 300 = 1100, so
						// the missing amount is kept.
						long dpChangedHp = hpL_;
						long dpHitPoint = maxHpL_;

						//もっと生きたい
						if (isSuppin_)
						{
							var item = monsterMgr_.getNormalAnimaBoost(summonUserId_); //KeyNotFoundException対応のため、クラスの中身を、キー持っていなければ生成する。
							item.revData.setEquipRevParam(damageParameter_);
							
							var revData = map.MonsterManager.getEquipRevisionData(summonUserId_);
							if (revData != null)
							{
								revData.setEquipRevParam(damageParameter_);
							}
							
							DragonDataContainer.Data.ParamRevisionData.setEquiptResistStatusAilmentType(
									damageParameter_,
									map.MonsterManager.getEquipPartsList(summonUserId_));

							// The new max comes from the damage parameters the equipment revisions
							// just wrote.
							maxHpL_ = damageParameter_.base_.hitPointL_;
							hpL_ += (maxHpL_ - dpHitPoint);
						}

						// The skill damage parameters are set after all equipment revisions, so
						// skills see the revised values.
						TargetManager.setHp(Math.Max(lastHp, 0));
						setSkillDamageParameter(damageParameter_);
					}
				}
			}
		}
		else
		{
			// The boss table singleton is created on first use from the first six characters of
			// bossName_, and later bosses add their rows to it. bossName_ must therefore be at
			// least six characters long.
			BossTableAccessor list = Singleton<BossTableAccessor>.InstanceOrNull;
			if (list == null)
			{
				list = new BossTableAccessor(bossName_.Substring(0,6));
				Singleton<BossTableAccessor>.set(list);
			}
			else
			{
				list.addBossRow(bossName_.Substring(0, 6));
			}
			
			string animeName = list.getAnimation(this.bossName_);
			
			animationTable_.setup(animeName);
			
			Rotation = Quaternion.identity;
			transform.rotation = Quaternion.identity;
			// Non-dragon summons have no body, so their per-frame update does nothing; targets,
			// animation and coroutines are not advanced here.
			updateProcess_ = updateNop_;
		}
		
		// Runs last so the controller sees the animation table and motion names prepared above.
		animationController_.setup(this);
	}

	/// <summary>射程を再計算</summary>
	public void recalcPoliticRange()
	{
		// The unit's range is the bitwise OR of every target point's range. Points with ranges A
		// and B give A|B, which is also written into the damage parameters as an int.
		var list = targetManager_.TargetPoints;
		range_ = PoliticRange.None;
		for (int i = 0; i < list.Length; i++)
		{
			range_ |= list[i].Range;
		}
		damageParameter_.base_.range_ = (int)range_;
	}

	/// <summary>攻撃射程のon/off</summary>
	/// <param name="range">変更する射程</param>
	/// <param name="targetIndex">変更するTargetPointのインデックス</param>
	public override void switchPoliticRange(PoliticRange range, int targetIndex)
	{
		var list = targetManager_.TargetPoints;

		// An index past the end is ignored, but the range is still recalculated.
		if (targetIndex < list.Length) list[targetIndex].Range = range;

		recalcPoliticRange();
	}

	/// <summary>id以上の存在する射程に対してposから一番近い射程を見つける</summary>
	/// <param name="range">射程</param>
	/// <param name="pos">位置</param>
	/// <param name="attackerBrain">当たり判定があるBrain</param>
	/// <returns>最短座標TargetPoint</returns>
	public override PoliticTargetPoint findTargetableNearestPoints(PoliticRange range, Vector3 pos, MonsterBrain attackerBrain)
	{
		// Returns null when no point is targetable in the range. Otherwise it first keeps the
		// targetable point whose centre is nearest to pos.
		var list = targetManager_.findTargetablePoints(range);
		if (list == null || list.Length <= 0)
		{
			return null;
		}

		var vec = pos - list[0].WorldPosition;
		var mag = vec.magnitude;
		var foundList = list[0];

		for (int i = 1; i < list.Length; i++)
		{
			vec = pos - list[i].WorldPosition;
			var magnitude = vec.magnitude;
			if (magnitude < mag)
			{
				foundList = list[i];
				mag = magnitude;
			}
		}

		// With more than one main point, an active, living point that overlaps the range is
		// preferred, measured by distance minus radius. A point 10 away with radius 2 scores 8 and
		// beats a point 9 away with radius 0.
		var mainList = targetManager_.TargetPoints;//Main
		if (mainList != null && mainList.Length > 1)
		{
			int mainTargetIndex = -1;
			float nearestDistance = float.MaxValue;
			for(int targetIndex = 0; targetIndex < mainList.Length; targetIndex++)
			{
				if (   mainList[targetIndex].IsActive == true 
					&& mainList[targetIndex].IsDead   == false
					&& (range & mainList[targetIndex].Range) != 0)
				{
					Vector3 vec_ = pos - mainList[targetIndex].WorldPosition;

					float magnitude_ = vec_.magnitude - mainList[targetIndex].Radius;
					if (magnitude_ < nearestDistance)
					{
						mainTargetIndex = targetIndex;
						nearestDistance = magnitude_;
					}
				}
			}
			if (mainTargetIndex >= 0)
			{
				foundList = mainList[mainTargetIndex];
			}
		}
		return foundList;
	}

	/// <summary>ターゲットされた</summary>
	/// <param name="opponent">ターゲットした相手</param>
	protected void notifyTargetedProc(IPoliticTarget opponent)
	{
		// Dead units ignore targeting. If the brain decides to counter-attack, a dragon only sets
		// isCounterAttack, while other units replan at once through transitStateByBrainPurpose.
		if (IsDead)
		{
			return;
		}

		var purpose = brain_.CurrentPurpose;

		switch (purpose)
		{
			case PoliticBrains.MonsterBrain.Purpose.AttackBuilding:
				break;
			case PoliticBrains.MonsterBrain.Purpose.AttackMonster:
				break;
			case PoliticBrains.MonsterBrain.Purpose.AttackCoverFire:
				break;
			default:
				break;
		}

		if (brain_.counteroffensive(opponent))
		{
			if (isDragon)
			{
				if (animationController_.isMotionEnd)
				{
					//移動アニメーションか種類の変わらない攻撃アニメーションの場合は何もしない
				}
				isCounterAttack = true;
			}
			else
			{
				transitStateByBrainPurpose(false);
			}
		}
	}

	public void firstAim()
	{
		// Unlike nextLookAtXZ, this snaps the facing at once (old, next and current rotation are
		// all set equal) and pins rotateCenter_ here. It is used on appearance and revival, then
		// tells the purpose object which target point is aimed at.
		brain_.decideNextPurpose();
		if (brain_.PurposeTargetPoint != null)
		{
			nextRotate_ = quickLookAtXZ2d(brain_.targetPointWatcher_.WorldPosition);
			oldRotate_ = nextRotate_;
			Rotation = oldRotate_;
			rotateCenter_ = this.Position;
			if (brain_.PurposeObject != null)
			{
				brain_.PurposeObject.aim(brain_.PurposeTargetPoint.Id);
			}
		}
	}

	/// <summary>広告塔の更新ハンドル</summary>
	private void updateModel()
	{
		// Per-frame dragon update. Targets follow the body first, then animation advances, then
		// each pending effect coroutine is replaced by the value SelfMoveNext returns.
		targetManager_.update(Rotation, Position);
		animationController_.update();

		Func<IEnumerator, IEnumerator> mn = PoliticCoroutine.SelfMoveNext;

		for(int mm = 0 ; mm < magicIterator_.Length; mm++)
		{
			if( magicIterator_[mm] != null)
			{
				magicIterator_[mm] = mn(magicIterator_[mm]);
			}
		}

		// A shrunken scale joint (x below 1) while vulnerable asks lateUpdate to restore full
		// scale.
		if (isInvincible_ == false && scaleNode_ != null)
		{
			if (scaleNode_.localScale.x < 1.0f)
			{
				isNeedScale_ = true;
			}
		}

		emotionalSign_.update(this.Position);
	}
	/// <summary>何もしない更新ハンドル</summary>
	private void updateNop() { }
	/// <summary>アニメーションループ回数を得る</summary>
	private int countMotionLoop()
	{
		// Bound to animationLoopCount_. The appearance and damage states leave once it is above
		// zero, meaning the motion has finished at least one loop.
		return AnimationController.loopTimes;
	}
	/// <summary>攻撃アニメーション中</summary>
	protected override bool readyToFire()
	{
		// Reads the attack count from the Hero union's heroNormal01, so that field must be set,
		// which unionInit does only for Hero unions of that class.
		return isAlreadyFire_ == false 
			&& isReadyToFire( monsterUnion_.union.heroNormal01.CurAttackCount);
	}

	public bool isReadyToFire()
	{
		return this.readyToFire();
	}

	public bool isReadyToFire(int attackCount)
	{
		// Asks the controller whether the action wait for the given attack count is done.
		return animationController_.isActionWaitOptDone_(attackCount);
	}

	/// <summary>型を基にアニメーションを再生する</summary>
	/// <param name="pattern">型</param>
	private void playAnimation(PoliticCharacter.Pattern[] pattern)
	{
		// setAnimation records the pattern first, then a motion name is chosen. During appearance
		// the appear motion always plays. Once the dead motion is playing, nothing replaces it.
		// Skill and attack patterns set isAttack, and while the sub machine is finding a path the
		// idle motion plays.
		setAnimation(pattern);
		DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;

		var speed = animationController_.playSpeed; 
		var isWeak=false;

		if (hpL_ <= maxHpL_ * dragonTable.getWeak_rate(dragonId_)) 
		{
		}
		if (fsm_.equals(stateAppearance_Dragon_))
		{
			animationController_.play(motionName.appear_, speed);
		}
		else
		{
			if (animationController_.PlayingAnimation == motionName.dead_ )
			{
				return;
			}
			if (pattern == activeSkillPtns_)
			{
				animationController_.play(motionName.skill_, speed);
				isMove   = false;
				isAttack = true;
			}
			else if (pattern == PoliticCharacter.attackPtns_g)
			{
				if (motionName.attackVariation > 1)
				{
					// Only reached when attackVariation is above 1; the drawn number is appended
					// to "attack" to form the motion name.
					var rand = brain_.Random.Range(1, motionName.attackVariation);
					animationController_.play("attack" + rand, speed);
				}
				else
				{
					animationController_.play(motionName.attack_, speed);
				}
				isMove   = false;
				isAttack = true;
			}
			else if (!fsmSub_.equals(stateAttacking_FindingPath_))
			{
				// Pattern identity again: only the exact shared array instances select move,
				// turn-left or turn-right.
				if (pattern == PoliticCharacter.movePtns_g)
				{
					isMove = true;
					isAttack = false;
					// A move request while more than 15° off the goal still plays the normal move
					// motion.
					if (Mathf.Abs(PoliticUtil.deltaAngle(Rotation.eulerAngles, nextRotate_.eulerAngles).y) > turnBorder)
					{
						animationController_.play(motionName.move_, speed);
					}
					else
					{
						if (isWeak)
						{
							animationController_.play(motionName.moveWeak_, speed);
						}
						else
						{
							animationController_.play(motionName.move_, speed);
						}
					}
				}
				else if (pattern == turnLPtns_g)
				{
					animationController_.play(motionName.rotation_l_, speed);
				}
				else if (pattern == turnRPtns_g)
				{
					animationController_.play(motionName.rotation_r_, speed);
				}
				else
				{
					if (isWeak)
					{
						animationController_.play(motionName.idleWeak_, speed);
					}
					else
					{
						animationController_.play(motionName.idle_, speed);
					}
				}
			}
			else
			{
				if (isWeak)
				{
					animationController_.play(motionName.idleWeak_, speed);
				}
				else
				{
					animationController_.play(motionName.idle_, speed);
				}
				isMove = false;
			}
		}
	}

	/// <summary>回転補間を更新する</summary>
	private void updateLerpMotion()
	{
		// Runs every frame through updateLerp_. While a rotation is pending it drives the turn in
		// one of three ways: drone-guided units, attacking units and walkers. The tail at the end
		// runs for every dragon playing a turning motion.
		if (isNeedLerpRotation_)
		{
			// Substring test so either turn motion counts; the dragon is pinned to rotateCenter_
			// so the turning motion cannot drift it.
			var isRotationMotion = animationController_.PlayingAnimation.Contains(motionName.rotation_);
			if (isDragon && isRotationMotion)
			{
				Position = rotateCenter_;
			}

			// Drone mode needs both the manager's drone flag for this user and the brain noticing
			// a guide.
			var isDrone = monsterMgr_.isDroneNow(this.summonUserId_) && brain_.IsNoticeGuide();

			if (isDrone)
			{
				// In drone mode the move motion replaces anything except an attack or skill
				// motion.
				if (!animationController_.PlayingAnimation.Contains(motionName.attack_) && !animationController_.PlayingAnimation.Contains(motionName.skill_))
				{
					updateAnimation_(PoliticCharacter.movePtns_g);
				}
				Position = rotateCenter_;
				var position = this.Position;
				var target = brain_.PurposeTargetPoint.WorldPosition;				
				var direction = Vector3.Normalize(target - position);
				var difference = PoliticUtil.deltaAngle(Rotation.eulerAngles, nextRotate_.eulerAngles);
				// The squared yaw difference is compared with 45×45 = 2025. A 50° difference gives
				// 2500, so the 270 speed doubles to 540.
				var differenceDeg = difference.y * difference.y;

				// Within ±15° the turn ends by snapping to the goal.
				if (-turnBorder < difference.y && difference.y < turnBorder)
				{
					isNeedLerpRotation_ = false;
					isAlreadyTurn_ = false;
					Rotation = nextRotate_;
				}
				else
				{
					var rotSpd = 270f;
					if (differenceDeg > 45 * 45)//45度以上は即座に方向転換
					{
						rotSpd *= 2;
					}
					// A true result from rotateFromVelocityXZ is treated as the turn being
					// complete: the turn is finalised and the motion drops back to move or idle.
					if (rotateFromVelocityXZ(direction, rotSpd))
					{
						isNeedLerpRotation_ = false;
						isAlreadyTurn_ = false;
						Rotation = nextRotate_;
						if (isMove)
						{
							updateAnimation_(PoliticCharacter.movePtns_g);
						}
						else
						{
							updateAnimation_(PoliticCharacter.idlePtns_g);
						}
					}
				}
				return;
			}
			else
			{
				// With no target point there is nothing to face, so the goal rotation is applied
				// at once and the unit idles.
				if (brain_.PurposeTargetPoint == null)
				{
					isNeedLerpRotation_ = false;
					isAlreadyTurn_ = false;
					Rotation = nextRotate_;
					updateAnimation_(PoliticCharacter.idlePtns_g);
					return;
				}
				else
				{
					// While walking with the motion already advanced, the pin point follows the
					// body so later pins do not pull it back, and small differences are left to
					// the walk.
					if (ptns_ == PoliticCharacter.movePtns_g && animationController_.PlayPos != 0)
					{
						rotateCenter_ = this.Position;
						var difference = PoliticUtil.deltaAngle(Rotation.eulerAngles, nextRotate_.eulerAngles);
						if (-walkBorder < difference.y && difference.y < walkBorder)
						{
							return;
						}
					}
					//即座に振り向く条件
					if (ptns_ == PoliticCharacter.attackPtns_g || ptns_ == attackWaitPtns_ || ptns_ == PoliticMonsterModel.activeSkillPtns_)
					{
						// Attack, attack-wait and skill patterns turn without a turning motion.
						// Speed comes from the animation table's rotation_l or rotation_r entry by
						// sign, falls back to 100 when the table has none, and doubles past 45°.
						var position = this.Position;
						var target = targetPosition_;
						var direction = Vector3.Normalize(target - position);
						var difference = PoliticUtil.deltaAngle(Rotation.eulerAngles, nextRotate_.eulerAngles);
						var differenceDeg = difference.y * difference.y;
						// A negative yaw difference selects the left table entry, a positive one
						// the right.
						var difLR = "rotation_" + ((0 > difference.y) ? "l" : "r");
						var rotSpd = AnimationTable.getSpeed(difLR);
						if (rotSpd == 0)
						{
							rotSpd = 100;//攻撃時にnextorientation使ってないのでここで仕様変更
						}
						if (differenceDeg > 45 * 45)//45度以上は即座に方向転換
						{
							rotSpd *= 2;
						}
						rotateFromVelocityXZ(direction, rotSpd);
						return;
					}
					else if (!isAlreadyTurn_)
					{
						// First frame of a walking or idle turn, before isAlreadyTurn_ is set.
						var position = this.Position;
						var target = targetPosition_;
						var direction = Vector3.Normalize(target - position);
						var difference = PoliticUtil.deltaAngle(Rotation.eulerAngles, nextRotate_.eulerAngles);
						var differenceDeg = difference.y * difference.y;

						// Already inside ±15°: the goal is applied with no turning motion.
						if (-turnBorder < difference.y && difference.y < turnBorder)
						{
							isNeedLerpRotation_ = false;
							isAlreadyTurn_ = false;
							Rotation = nextRotate_;
							return;//最初から角度内におさまっている時は回転アニメーションしない。
						}

						var difLR = "rotation_" + ((0 > difference.y) ? "l" : "r");
						var rotSpd = AnimationTable.getSpeed(difLR);
						if (rotSpd == 0)
						{
							rotSpd = 100;//回転アニメーションパラメーターがなかったら仕方ないから便宜上100で置く
						}
						if (differenceDeg > 45 * 45)//45度以上は即座に方向転換
						{
							rotSpd *= 2;
						}

						// A turn that completes on its first step is finalised only when the
						// current motion has also ended, or in drone mode.
						if (rotateFromVelocityXZ(direction, rotSpd))
						{
							if (isDrone || animationController_.isMotionEnd)
							{
								isNeedLerpRotation_ = false;
								isAlreadyTurn_ = false;
								Rotation = nextRotate_;
								if (animationController_.PlayingAnimation.Contains(motionName.rotation_))
								{
									if (isMove)
									{
										updateAnimation_(PoliticCharacter.movePtns_g);
									}
									else
									{
										updateAnimation_(PoliticCharacter.idlePtns_g);
									}
								}
								return;
							}
						}

						// Outside ±15° the left or right turn pattern starts, chosen by sign;
						// inside it, move or idle resumes according to isMove.
						if (isAttack == false
						 && (!animationController_.PlayingAnimation.Contains(motionName.attack_) 
						 || !animationController_.PlayingAnimation.Contains(motionName.skill_)))
						{

							//振り向き始めたらアニメーション変更
							if (difference.y < -turnBorder || difference.y > turnBorder)
							{
								if (0 > difference.y)
								{
									updateAnimation_(turnLPtns_g);//左
								}
								else
								{
									updateAnimation_(turnRPtns_g);//右
								}
							}
							else
							{
								if (isMove)
								{
									updateAnimation_(PoliticCharacter.movePtns_g);
								}
								else
								{
									updateAnimation_(PoliticCharacter.idlePtns_g);
								}
							}
						}
						// Marks the turn as started and stores the speed for the following frames.
						isAlreadyTurn_ = true;
						rotateSpeed_ = rotSpd;
					}
					else
					{
						// Later frames reuse the stored speed. The doubling applies to a local
						// copy, so it is not compounded from frame to frame.
						var difference = PoliticUtil.deltaAngle(Rotation.eulerAngles, nextRotate_.eulerAngles);
						var differenceDeg = difference.y * difference.y;
						float rotateSpd = rotateSpeed_;
						if (differenceDeg > 45 * 45)//45度以上は即座に方向転換
						{
							rotateSpd *= 2;
						}

						// Finishing needs the rotation to arrive and the motion to end (or drone
						// mode), so a turning motion plays out before walk or idle resumes.
						if (rotateFromVelocityXZ(Vector3.Normalize(targetPosition_ - Position), rotateSpd)
						 && (isDrone || animationController_.isMotionEnd))
						{
							isNeedLerpRotation_ = false;
							isAlreadyTurn_ = false;
							Rotation = nextRotate_;
							if (animationController_.PlayingAnimation.Contains(motionName.rotation_))
							{
								if (isDrone || animationController_.isMotionEnd)
								{
									if (isMove)
									{
										updateAnimation_(PoliticCharacter.movePtns_g);
									}
									else
									{
										updateAnimation_(PoliticCharacter.idlePtns_g);
									}
								}
							}
						}
						else if (!animationController_.PlayingAnimation.Contains(motionName.rotation_))
						{
							//振り向き始めたらアニメーション変更 そして非アニメーション時の振り向き再生増強
							if (difference.y < -turnBorder || difference.y > turnBorder)
							{
								if (0 > difference.y)
								{
									updateAnimation_(turnLPtns_g);//左
								}
								else
								{
									updateAnimation_(turnRPtns_g);//右
								}
							}
						}
					}
					// Reached only when the continuing-turn branch above has just finalised
					// without returning. One more step is taken with the stored speed, and the
					// turning motion is replaced if that step reports completion.
					if (!isNeedLerpRotation_ && rotateFromVelocityXZ(Vector3.Normalize(targetPosition_ - Position), rotateSpeed_))
					{
						if (isDrone || animationController_.isMotionEnd)
						{
							isNeedLerpRotation_ = false;
							isAlreadyTurn_ = false;
							Rotation = nextRotate_;
							if (animationController_.PlayingAnimation.Contains(motionName.rotation_))
							{
								if (isMove)
								{
									updateAnimation_(PoliticCharacter.movePtns_g);
								}
								else
								{
									updateAnimation_(PoliticCharacter.idlePtns_g);
								}
							}
							return;
						}
					}
				}
			}
		}
		// For dragons still playing a turning motion: with no turn pending the final rotation is
		// forced, otherwise the body stays pinned.
		if (isDragon && animationController_.PlayingAnimation.Contains(motionName.rotation_))
		{
			if (!isNeedLerpRotation_)
			{
				Rotation = nextRotate_;
			}
			else
			{
				Position = rotateCenter_;
			}
		}
	}

	/// <summary>目的に従って次の状態へ</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateIdlingProc(int signal)
	{
		// Enter empties the sub machine and timeline, schedules the first replan after skillMax_
		// frames and shows the HP gauge. It picks a purpose unless a guide is being noticed
		// outside drone mode.
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				fsmSub_.transition(stateEmpty_);
				tl_.clear();
				replanningInterval_ = ope_.FrameCount + skillMax_;
				isHPGaugeRender_ = true; addHPGauge();
				if (monsterMgr_.isDroneNow(this.summonUserId_) || !brain_.IsNoticeGuide())
				{
					brain_.decideNextPurpose();
				}
				break;
			case FSMBase.Signal.Update:
				// Brain requests are handled every frame, ahead of the periodic replan.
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
					// 再計画する
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(skillMax_, 100);//最低待機時間は、ユニオンにセットしたスキルの個数と同様
					// A guide purpose switches to the stand pattern before the new purpose is
					// decided.
					if ((int)brain_.CurrentPurpose == (int)MonsterBrain.Purpose.MoveToGuide)
					{
						updateAnimation_(PoliticCharacter.standPtns_g);

					}
					// While an active skill is flagged and the manager allows it, the first slot
					// whose snipe search succeeds is used. The unit faces the target, fsmSub_
					// takes the skill state and fsm_ the wrapper that drives fsmSub_. When the
					// manager does not allow it, the flag is cleared and a normal purpose is
					// chosen.
					if (this.IsUsingActiveSkill == true)
					{
						//広告塔アニメーション中はスキル使用抑制
						if (monsterMgr_.isReadyActiveSkill(side_))
						{
							for (int i = 0; i < skillMax_; i++)
							{
								if (skillList_[i] != null && skillList_[i].IsActiveSkill == true && skillList_[i].searchSkillSnipe())
								{
									nextRotate_ = LookRotate_(brain_.PurposeTargetPoint.WorldPosition);
									fsmSub_.transition(stateSkill_DoActive_);
									fsm_.transition(new FSMBase.State(stateAttacking_skill));
									return 0;
								}
							}
						}
						else
						{
							endActiveSkill();
							brain_.decideNextPurpose();
						}
					}
					else
					{
						brain_.decideNextPurpose();
					}

					// Path options are reset only when the new purpose actually changes the state.
					if (transitStateByBrainPurpose(false))
					{
						resetFindPathOptionParameter();
						return 0;
					}
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>目的地へ移動 状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateAttacking_MovingModel(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				// A missing or empty path, or a target that is dead or shares no range bit with
				// AttackRange, sends the unit back to pathfinding with a new purpose.
				if (brain_.Path == null || brain_.Path.Count == 0 || (brain_.PurposeObject != null && (brain_.PurposeTargetPoint.IsDead || (brain_.PurposeTargetPoint.Range & AttackRange) == 0)))
				{
					brain_.decideNextPurpose();
					fsmSub_.transition(stateAttacking_FindingPath_);
					break;
				}
				// The target is checked again every 250 frames during Update.
				pathFindingInterval_ = ope_.FrameCount + 250;
				tl_.clear();
				// makeWayPoint decides whether an intermediate point is needed between here and
				// the first path node; if one is, the unit faces it instead of the node.
				makeWayPoint(Position, brain_.Path[0]);
				moveSpeed_ = getMoveSpeed();
				if (isEnableWayPoint_)
				{
					nextRotate_ = LookRotate_(wayPoint_);
				}
				else
				{
					if (!brain_.IsNoticeGuide())
					{
						if (!isHealable())
						{
							nextRotate_ = LookRotate_(brain_.Path[0]);
						}
						else
						{
							// Healers skip re-facing for short hops. The squared distance must
							// exceed both 2 and the square of two cells: with a cell value of 2
							// the threshold is 4 units, compared as 16.
							var n = Position;
							n.y = 0;
							var sqrDist = (n - brain_.Path[0]).sqrMagnitude;
							var healNoAniDist = PoliticField.passingCellSizeBin_g * 2;//セルの大きさの2倍（のsqrMag値）

							if (sqrDist > 2f && sqrDist > healNoAniDist * healNoAniDist)
							{
								nextRotate_ = LookRotate_(brain_.Path[0]);
							}
						}
					}
				}
				if (isHealable())
				{
					// （Healer：）
					//	回復対象があればその方向に顔を向ける。(どのみち顔は移動先に向くので、途中で向きな目的地を優先する)
					//	不要ならば回復対象へ移動を中断、顔は回復対象へ向けて待機。
					var obj = brain_.PurposeObject as PoliticObject;
					// Healer handling on Enter. Outside drone mode, a same-side target is faced,
					// and a heal target already in range at full HP ends the walk. Drone mode
					// without a guide stops once in attack range.
					var healBrain = brain_ as HealerBrain;
					if (!monsterMgr_.isDroneNow(this.summonUserId_))
					{
						if (obj != null && obj.SideType == side_)
						{
							nextRotate_ = LookRotate_(brain_.PurposeTargetPoint.WorldPosition);
						}
						// Entering while a turn is under way shows the stand pattern and skips the
						// walk animation.
						if (ptns_ == turnLPtns_g || ptns_ == turnRPtns_g || animationController_.PlayingAnimation == "rotation_l" || animationController_.PlayingAnimation == "rotation_r")
						{
							updateAnimation_(PoliticCharacter.standPtns_g);
							break;
						}
						else
						{
							var distObj = obj.Position - Position;
							// A heal target within ShotFar that is already at full HP needs no
							// approach: the unit idles, faces it and asks the brain for a new
							// purpose and heal target.
							if (distObj.magnitude < attackAbility_.ShotFar && obj.IsHpFull)
							{
								isMove = false;
								updateAnimation_(PoliticCharacter.idlePtns_g);
								nextRotate_ = LookRotate_(obj.Position);
								fsm_.transition(stateIdlingFunc_);
								fsmSub_.transition(stateEmpty_);
								brain_.decideNextPurpose();
								if (healBrain != null)
								{
									if (!healBrain.setNextPurposeTarget())
									{
										//ヒール対象がもはやいないのでとくにできることはない
									}
								}
								break;
							}
							else
							{
								// A negative targetId_ means there is no heal target left. Offense
								// healers, and those that cannot target buildings, stand down;
								// either way Enter ends without the walk animation.
								if (healBrain.targetId_ < 0)
								{
									//敵の戦場内にnow:ヒール対象がもはやいないのでとくにできることはない
									if (side_ == Side.Type.Offense || !brain_.canTargetBuilding())
									{
										isMove = false;
										updateAnimation_(PoliticCharacter.idlePtns_g);
										fsm_.transition(stateIdlingFunc_);
										fsmSub_.transition(stateEmpty_);
										brain_.decideNextPurpose();
										if (!healBrain.setNextPurposeTarget())
										{
											//ヒール対象がもはやいないのでとくにできることはない
										}
									}
									break;
								}
							}
						}
					}
					else
					{
						if (monsterMgr_.isDroneNow(this.summonUserId_))
						{
							if (brain_.guideObj_ == null)
							{
								// In drone mode without a guide, the walk stops inside
								// single-attack range, continues while more than two path nodes
								// remain, and faces the purpose object.
								if (attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint))//単発攻撃が可能な範囲に入ったので移動を終わろう
								{
									isMove = false;
									if (!isNeedLerpRotation_)
									{
										updateAnimation_(PoliticCharacter.idlePtns_g);
									}
								}
								else if (brain_.Path.Count > 2)
								{
									updateAnimation_(PoliticCharacter.movePtns_g);
								}

								nextRotate_ = LookRotate_(obj.Position);
								break;
							}
						}

					}

				}
				updateAnimation_(PoliticCharacter.movePtns_g);
				break;
			case FSMBase.Signal.Update:
				brain_.step();
				if (ope_.FrameCount >= pathFindingInterval_)
				{	//中目的地が撃たれて消失する対策
					// Every 250 frames a missing, dead or out-of-range target restarts
					// pathfinding; otherwise the next check is scheduled.
					if (brain_.PurposeObject == null 
						|| brain_.PurposeObject != null && (brain_.PurposeTargetPoint.IsDead || (brain_.PurposeTargetPoint.Range & AttackRange) == 0))
					{
						resetFindPathOptionParameter();
						fsmSub_.transition(stateAttacking_FindingPath_);
						break;
					}
					pathFindingInterval_ = ope_.FrameCount + 250;
				}
				// A fully consumed path also goes back to pathfinding.
				if (brain_.Path.Count == 0)
				{
					fsmSub_.transition(stateAttacking_FindingPath_);
					break;
				}
				if (brain_.receiveRequest())
				{
					if (transitStateByBrainPurpose(true))
					{
						break;
					}
				}
				// Only the head wall is pruned, at most once per frame.
				if (brain_.PassWalls.Count > 0)
				{
					var wall = brain_.PassWalls[0];
					if (wall.IsDead)
					{
						brain_.PassWalls.RemoveAt(0);
					}
				}
				if (isHealable())
				{
					var obj = brain_.PurposeObject as PoliticObject;
					var healBrain = brain_ as HealerBrain;

					if (!monsterMgr_.isDroneNow(this.summonUserId_))
					{// 回復ターゲットが目的地が近くにあるならばそちらの回復を行う
						var distObj = obj.Position - Position;
						if (distObj.magnitude < attackAbility_.ShotFar && obj.IsHpFull)
						{
							isMove = false;
							updateAnimation_(PoliticCharacter.idlePtns_g);
							nextRotate_ = LookRotate_(obj.Position);
							fsm_.transition(stateIdlingFunc_);
							fsmSub_.transition(stateEmpty_);
							brain_.decideNextPurpose();
							if (!healBrain.setNextPurposeTarget())
							{
								//ヒール対象がもはやいないのでとくにできることはない
							}
							break;
						}
						else
						{
							if (healBrain.targetId_ < 0)
							{
								//敵の戦場内にnow:ヒール対象がもはやいないのでとくにできることはない
								if (side_ == Side.Type.Offense || !brain_.canTargetBuilding())
								{
									isMove = false;
									updateAnimation_(PoliticCharacter.idlePtns_g);
									fsm_.transition(stateIdlingFunc_);
									fsmSub_.transition(stateEmpty_);
									brain_.decideNextPurpose();
									break;
								}
							}
						}
					}
				}

				// The walk motion is re-requested every frame unless a turn pattern is playing.
				if (isMove && ptns_ != turnLPtns_g && ptns_ != turnRPtns_g) //回転しないなら普通に前歩きアニメ。
				{
					updateAnimation_(PoliticCharacter.movePtns_g);
				}

				// ガイド対象が死んだらガイド解除
				if (brain_.CurrentPurpose == MonsterBrain.Purpose.MoveToGuide && !brain_.IsGuideAlive())
				{
					brain_.cancelGuideObj();
				}

				var map = ServiceLocator<PoliticMap>.Instance;
				var spd = getMoveSpeed();
				// spd is this frame's movement budget, and each pass subtracts the distance run
				// reports. A budget of 5 with 3 covered leaves 2 for another pass. A zero result
				// means the way point was reached.
				while (spd > 0)
				{
					var target = brain_.Path[0];
					float runDist;
					if (isEnableWayPoint_)
					{
						runDist = run(wayPoint_, spd);
						if (runDist == 0)
						{
							// 中継位置に辿り着いた
							isEnableWayPoint_ = false;
						}
					}
					else
					{
						runDist = run(target, spd);
					}
					// まだ移動強度いっぱいまで移動してないけど着いてしまった
					spd -= runDist;
					// Arrival is judged by grid cell: the current cell is compared with the cell
					// of the next path node.
					var grid = map.Field.MainGrid.getWorldToGridPosition(Position);
					var nextGrid = map.Field.MainGrid.getWorldToGridPosition(target);

					//ガイドされた
					if (brain_.IsSetGuide() || brain_.IsChangeGuide())
					{
						// A new or changed guide interrupts walking; idling then replans.
						fsmSub_.transition(stateEmpty_);
						fsm_.transition(stateIdlingFunc_);
						return 0;
					}

					// Standing on the guide's cell ends guidance, and the unit idles with a fresh
					// purpose.
					if (brain_.guideObj_ != null && brain_.isGuidePoint && brain_.guideGrid_ == grid)
					{
						brain_.cancelGuideObj();
						updateAnimation_(PoliticCharacter.idlePtns_g);
						isMove = false;
						fsm_.transition(stateIdlingFunc_);
						fsmSub_.transition(stateEmpty_);
						brain_.decideNextPurpose();
						if (isHealable() && brain_ is HealerBrain)
						{
							if (!((HealerBrain)brain_).setNextPurposeTarget())
							{
								//ヒール対象がもはやいないのでとくにできることはない
							}
						}
						break;
					}
					//!< 攻撃射程が有効なとき移動及び同陣営が対象となる状態を中断して攻撃に転じる
					if (attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint) == true)
					{
						//ガイドの有無で行き先が変わるので行き先がガイドなら目的地の射程内でガイドから離れていたら攻撃しない
						//回復対象に攻撃する　目的地に壁がある状態でうけつけない
						int AttackIsValid = 0;//遷移は0じゃない場合する。

						// A non-healer whose purpose is a monster on its own side idles instead of
						// attacking it.
						if (!isHealable() && brain_.PurposeObject != null && brain_.PurposeObject is PoliticMonster && this.SideType == ((PoliticMonster)brain_.PurposeObject).SideType)
						{
							fsmSub_.transition(stateEmpty_);
							fsm_.transition(stateIdlingFunc_);
							return 0;
						}

						// Under a guide point, attacking waits until the unit is within one cell
						// of the guide in both axes. With the guide at (5,5), the cell (6,4)
						// attacks and cancels the guide, while (7,5) keeps walking.
						if (brain_.CurrentPurpose == MonsterBrain.Purpose.MoveToGuide)
						{
							if (brain_.isGuidePoint)
							{
								AttackIsValid = 1;
								//ガイドの先にはいかない
								if (brain_.guideGrid_ == grid
								 || (brain_.guideGrid_ != grid
									&& Mathf.Abs(brain_.guideGrid_.x - grid.x) < 2
									&& Mathf.Abs(brain_.guideGrid_.y - grid.y) < 2))
								{
									AttackIsValid = 0;
									brain_.cancelGuideObj();
								}
							}
							else
							{
								//ガイドハンドマーカーを放置してかってに手をはなしていたら
								brain_.cancelGuideObj();
							}
						}

						//援護攻撃目的で接敵したが、疑似AIのガイドが有効でまだ射程内に集まっていない」
						if (brain_.CurrentPurpose != MonsterBrain.Purpose.AttackCoverFire && brain_.guideObj_ != null)
						{
							if (brain_.isGuidePoint)
							{
								AttackIsValid = 1;
								if (brain_.guideGrid_ == grid)//集まったので終了
								{
									AttackIsValid = 0;
									brain_.cancelGuideObj();
								}
							}
							else
							{
								brain_.cancelGuideObj();
							}
						}
						// The attack uses stateAttacking_AttackingFunc_, which unionInit may have
						// replaced with the union's own state.
						if (AttackIsValid == 0)
						{
							fsmSub_.transition(stateAttacking_AttackingFunc_);
							return 0;
						}
					}

					// 破壊または飛び越え可能な壁が優先度高で目の前にあるならば状態遷移
					if (brain_.PassWalls.Count > 0)
					{
						// A jumpable wall in the next cell triggers the jump state unless a wall
						// attack is forced. Otherwise the force flag is cleared and breaking is
						// considered: the wall must be in single-shot range, and the purpose
						// target must lie outside the ShotNear..ShotFar band measured from the
						// wall plus its radius.
						var wall = brain_.PassWalls[0];
						if (!IsForceAttackWall && isJumpable(wall))
						{
							var passGrid = map.Field.MainGrid.get(nextGrid);
							if (passGrid != null && passGrid == wall)
							{
								fsmSub_.transition(stateAttacking_JumpingOverWall_);
								return 0;
							}
						}
						else
						{
							IsForceAttackWall = false;
							//扇範囲攻撃でなければ 城壁を壊すかどうかを判定し壊せないのならば壊して遷移
							//データセットの射程からはcanSingleAttack/単体での攻撃が可能ではないのではないか？
							if (attackAbility_.canSingleAttack(Position, wall.getTargetPoints()[0]))//一発撃てるなら待つ
							{
								var tg = wall.getTargetPoints()[0];
								var vec = brain_.PurposeTargetPoint.WorldPosition - tg.WorldPosition;
								if (vec.magnitude + tg.Radius > attackAbility_.ShotFar
								 || vec.magnitude + tg.Radius < attackAbility_.ShotNear)
								{
									fsmSub_.transition(stateAttacking_BreakingWall_);
									return 0;
								}
							}
						}
					}
					//施設（关，拒马）を回避するかどうか
					//施設避難は中目標位置が近すぎたがために発生するエラーなので、
					//ターゲット先が近くならば発生しないようにする
					//攻撃射程setから生成する必要はなく（ガイドポインターはそれが心配対象ではない）、攻撃対象物が目の前にあることを判定して処理を分ける
					if (brain_.PassFacilities.Count > 0)
					{
						// Facilities are checked only with no way point active, and only when
						// their entry cell is the next cell. Obstacles, extra obstacles and
						// signboards are always avoided; other buildings are avoided only when
						// they are not the purpose building.
						var facility = brain_.PassFacilities[0];
						if (isEnableWayPoint_ == false && facility.entryGrid == nextGrid)
						{
							var isFound = false;
							if (facility.building.IsCategoryObstacle || facility.building.IsCategoryExObstacle || facility.building.IsCategorySignboard)
							{
								isFound = true;
							}
							else
							{
								var buildingPurposeObject = brain_.PurposeObject as PoliticBuilding;
								if (buildingPurposeObject != null && buildingPurposeObject.MapShortId != facility.building.MapShortId)
								{
									isFound = true;
								}
							}
							if (isFound)
							{
								fsmSub_.transition(stateMovingAvoidFunc_);
								return 0;
							}
						}
					}

					//障害物が無ければ
					//中継点に到着したら次の中継点を目指す
					if (grid == nextGrid)
					{
						// The reached node is popped. An empty path restarts pathfinding and drops
						// the guide; otherwise a new way point and facing are computed from the
						// node just reached.
						var at = brain_.Path[0];
						brain_.Path.RemoveAt(0);
						if (brain_.Path.Count == 0)
						{
							//グリッド超えてるケースがあるので、もし次のキューに目標地点がストアされていなかったらfallback
							fsmSub_.transition(stateAttacking_FindingPath_);
							brain_.cancelGuideObj();
							return 0;
						}
						// 中継点が遠かったら
						makeWayPoint(at, brain_.Path[0]);

						if (isEnableWayPoint_)
						{
							nextRotate_ = LookRotate_(wayPoint_);
						}
						else
						{
							if (!isHealable())
							{
								nextRotate_ = LookRotate_(brain_.Path[0]);

							}
							else
							{
								var n = Position;
								n.y = 0;
								var sqrDist = (n - brain_.Path[0]).sqrMagnitude;
								var healNoAniDist = PoliticField.passingCellSizeBin_g * 2;//セルの大きさの2倍（のsqrMag値）

								if (sqrDist > 2f && sqrDist > healNoAniDist * healNoAniDist)
								{
									nextRotate_ = LookRotate_(brain_.Path[0]);
								}
							}
						}
					}

					//振り向いている最中は移動を止める

					if (isNeedLerpRotation_)
					{
						// A pending turn ends this frame's movement; the rest of the budget is
						// discarded.
						break;
					}
				}
				// A broken wall asks the brain for a new path and, when one is requested, goes to
				// pathfinding.
				if (isWallBroken_)
				{
					resetFindPathOptionParameter();
					if (brain_.requestPath())
					{
						fsmSub_.transition(stateAttacking_FindingPath_);
					}
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>避難状態中</summary>
	/// <param name="signal">シグナル</param>
	private int stateAttacking_AvoidingObstacleModel(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				updateAnimation_(PoliticCharacter.movePtns_g);
				tl_.clear();
				var map = ServiceLocator<PoliticMap>.Instance;
				{
					// The head facility is consumed on Enter. The line from here to its exit is
					// clipped by the facility rect to get new detour ends. When the line misses
					// the rect, normal walking resumes.
					var obstacle = brain_.PassFacilities[0];
					brain_.PassFacilities.RemoveAt(0);
					obstacleBuilding_ = obstacle.building;
					var start = obstacle.entryPosition;
					var target = obstacle.exitPosition;
					if (Clipper.clipLineByRect(Position, target, obstacle.rect, out start, out target))
					{
						makeAvoidingPath(start, target, obstacle.rect);
					}
					else
					{
						fsmSub_.transition(stateMovingFunc_);
						return 0;
					}
					// Path nodes are dropped until one lies on the exit cell, so the normal path
					// resumes beyond the obstacle. If none matches, the path empties and the
					// walking state's Enter re-plans.
					while (brain_.Path.Count > 0)
					{
						var p = map.Field.MainGrid.getWorldToGridPosition(brain_.Path[0]);
						if (p == obstacle.exitGrid)
						{
							break;
						}
						else
						{
							brain_.Path.RemoveAt(0);
						}
					}
				}
				// makeAvoidingPath must leave at least one point, because the first one is faced
				// here.
				nextRotate_ = LookRotate_(avoidingPath_[0]);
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
				// An attackable target ends the detour early; a same-side monster target sends a
				// non-healer to idle instead.
				if (brain_.PurposeTargetPoint != null && brain_.targetPointWatcher_.TargetPoint != null
					 && attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint))
				{
					if (brain_.CurrentPurpose == MonsterBrain.Purpose.MoveToGuide)
					{
						brain_.cancelGuideObj();
					}
					//ガイドの有無で行き先が変わるので行き先がガイドなら目的地の射程内でガイドから離れていたら攻撃しない
					//回復対象に攻撃しない
					if (!isHealable() && brain_.PurposeObject != null && brain_.PurposeObject is PoliticMonster && this.SideType == ((PoliticMonster)brain_.PurposeObject).SideType)
					{
						fsmSub_.transition(stateEmpty_);
						fsm_.transition(stateIdlingFunc_);
						return 0;
					}
					fsmSub_.transition(stateAttacking_AttackingFunc_);
					return 0;
				}
				var spd = getMoveSpeed();
				while (spd > 0)
				{
					// Detour points are followed with the same movement-budget loop; a zero from
					// run moves on to the next point.
					var runDist = run(avoidingPath_[0], spd);
					spd -= runDist;
					var isNext = runDist == 0;
					if (isNext)
					{
						avoidingPath_.RemoveAt(0);
						if (avoidingPath_.Count == 0)
						{
							fsmSub_.transition(stateMovingFunc_);
							// After the detour, a live guide is cancelled when the obstacle is
							// within its mean half-size plus ShotFar of the target. A 4 by 6 rect
							// gives 5 + ShotFar.
							var wasted = this.obstacleBuilding_;
							if (brain_.IsGuideAlive())
							{
								var dist = wasted.Position - brain_.PurposeTargetPoint.WorldPosition;
								var rect = wasted.WorldNoPassRectXZ;
								var rectRange = (rect.width + rect.height) * 0.5f;
								if (dist.magnitude < rectRange + attackAbility_.ShotFar)
								{
									brain_.cancelGuideObj();
								}
							}
							break;
						}
						nextRotate_ = LookRotate_(avoidingPath_[0]);
					}
					if (isNeedLerpRotation_)
					{
						break;
					}
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>戦闘の目的に従って行動 State関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateAttackingProc(int signal)
	{
		// Enter starts pathfinding and sets the same purpose-based replanning deadline as the
		// skill wrapper. Update searches again once the deadline passes; otherwise it drives the
		// sub machine.
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				fsmSub_.transition(stateAttacking_FindingPath_);
				if (brain_.CurrentPurpose == MonsterBrain.Purpose.AttackBuilding)
				{
					replanningInterval_ = ope_.FrameCount + 1500;
				}
				else if (brain_.CurrentPurpose == MonsterBrain.Purpose.AttackMonster)
				{
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(30, 180) * 50;
				}
				else if (brain_.CurrentPurpose == MonsterBrain.Purpose.AttackCoverFire)
				{
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(30, 180) * 50;
				}
				break;
			case FSMBase.Signal.Update:
				if (ope_.FrameCount >= replanningInterval_)
				{
					resetFindPathOptionParameter();
					fsm_.transition(stateResearch_);
				}
				else
				{
					fsmSub_.update();
					//jumpping中は攻撃を無視する
					if (!fsmSub_.equals(stateAttacking_JumpingOverWall_))
					{
						if (ope_.FrameCount >= attackIntervalCounter_ && attackInterval_ > 0 && isAlreadyAction_ == false)
						{
							//対象が死んだら再捜査
							if (brain_.PurposeTargetPoint == null || brain_.PurposeTargetPoint.IsDead || brain_.targetPointWatcher_.TargetPoint == null)
							{	//撃った時に対象が破損した
								resetFindPathOptionParameter();
								fsm_.transition(stateResearch_);
								break;
							}
						}
						var building = brain_.PurposeObject as PoliticBuilding;
						// A trap building that has already fired is no longer worth attacking, so
						// the search runs again.
						if (building != null && building.Category == PoliticBuildingCategory.Trap && building.Trap.IsUsed)
						{
							fsm_.transition(stateResearch_);//トラップを使ったら移動先探索を改めて実施する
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
	/// The roll range 0 to 1000 is split into equal bands, one per voice. With 3 voices each band
	/// is 333 wide, so a roll of 700 plays entry 2 (700 &lt; 999).
	/// </summary>
	public void playHeroVoice(ParameterTable.Array param)
	{
		if(param != null){
			SoundPlayer audio = ServiceLocator<SoundPlayer>.Instance;
			
			int voiceCount = param.Count;
			if (voiceCount > 0) {
				int voiceTemp = 1000;
				int voicePer = (voiceTemp / voiceCount);
				int voice = PoliticMap.Instance.RandomForEffect.Range( 0, voiceTemp );
				for(int vIndex = 0; vIndex < voiceCount; vIndex++){
					if((voice < voicePer * (vIndex + 1))){
						audio.voicePlay(param[vIndex].ToString());
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// actionRatio is out of 1000. A ratio of 250 plays a voice only when the roll is below 250.
	/// </summary>
	public void playHeroVoice(ParameterTable.Array param, int actionRatio)
	{
		int probTemp = 1000;
		int prob = PoliticMap.Instance.RandomForEffect.Range( 0, probTemp );
		if(prob < actionRatio){
			playHeroVoice(param);
		}
	}

	/// <summary>ドラゴン出現演出中状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateAppearance_Dragon(int signal)
	{
		// Enter makes the unit invincible, marks it Appear and plays the stand pattern, which
		// playAnimation turns into the appear motion during this state. It then plays the entry
		// voice, snaps the aim and shows the gauge. Update leaves to idling after the motion's
		// first loop.
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				isInvincible_ = true;
				currentState = currentAnimaState.Appear;
				fsmSub_.transition(stateEmpty_);
				updateAnimation_(PoliticCharacter.standPtns_g);
				tl_.clear();
				replanningInterval_ = 0;
				DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;

				playHeroVoice(dragonTable.getEntryVoice( dragonId_ ));

				firstAim();
				isHPGaugeRender_ = true; addHPGauge();

				break;
			case FSMBase.Signal.Update:
				tl_.step();
				if (animationLoopCount_() > 0)
				{
					fsm_.transition(stateIdlingFunc_);
				}
				break;
			case FSMBase.Signal.Exit:
				// Leaving appearance in any way restores vulnerability, marks the unit Fight and
				// asks lateUpdate to restore full scale.
				isInvincible_ = false;
				currentState = currentAnimaState.Fight;
				isNeedScale_ = true;
				break;
		}
		return 0;
	}

	/// <summary>ドラゴン死亡演出中状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDie_DeadHero(int signal)
	{
		//先祖の死亡関数どおりにすると短死にするので、一回で止め、それを維持させる。そして、死体を入れ替えてあげてレスポンスを返してあげるのをユニオン化で対応し、
		//広告塔のみ以下設定として死体を残す。削除しない。InvalidなAliveObjectの状態として残す
		switch (signal)
		{
			// Resets the scale joint and body scale, fires each skill's actuate step through
			// fsmSub_, then plays the dead motion. The battle is synced, the defeat reported and
			// dieRealy called before the unit is marked KnockOut.
			case FSMBase.Signal.Enter:
			{
				isInvincible_ = true;
				Transform[] tr = bodyModel_.GetComponentsInChildren<Transform>();
				for (int i = 0; i < tr.Length; i++)
				{
					if (tr[i].name == "position")
					{
						tr[i].localScale = Vector3.one;
						bodyModel_.transform.localScale = Vector3.one;
						break;
					}
				}
				fsmSub_.transition(stateSkill_DoActuate_);
				updateAnimation_(PoliticCharacter.standPtns_g);
				animationController_.play(motionName.dead_, 1f);
				isNeedLerpRotation_ = false;
				
				DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
				playHeroVoice(dragonTable.getDeathCry(dragonId_));
				
				PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
				if (map != null)
				{
					map.Battle.syncBattlingStatus(true);
				}
				monsterMgr_.defeatMonster(this, PoliticMonster.Belong.Own, monsterId_, slotId_);
				dieRealy();
				currentState = currentAnimaState.KnockOut;

				monsterMgr_.setNeedDragonAliveCheck(summonUserId_, true);
				// removeHPGauge frees only gauges that are not always displayed, so the flag is
				// cleared first.
				if(hpgauge_ != null){
					hpgauge_.isAlwaysDisp = false;
					removeHPGauge();
				}
				break;
			}
			case FSMBase.Signal.Update:
				// Flying bodies sink by 5% of their height each frame: 100 becomes 95, then 90.25.
				if (DefaultAirHeight > 0)
				{
					Vector3 t = Position;
					t.y *= 0.95f;
					Position = t;
					//影を徐々に小さくする
					if(t.y > 0.5){
						model_.ShadowScale *= 1.005f;
					}
				}
				// When the dead motion ends, the unit is marked Dead and waits in DeadWait.
				if (animationController_.isMotionEnd)
				{
					currentState = currentAnimaState.Dead;
					fsm_.transition(new FSMBase.State(stateDie_DeadWait));
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>ドラゴン死亡演出中状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDie_DeadHero_waitHost(int signal)
	{
		//先祖の死亡関数どおりにすると短死にするので、一回で止め、それを維持させる。そして、死体を入れ替えてあげてレスポンスを返してあげるのをユニオン化で対応し、
		//広告塔のみ以下設定として死体を残す。削除しない。InvalidなAliveObjectの状態として残す
		switch (signal)
		{
			case FSMBase.Signal.Enter:
			{
				// Same scale reset and skill actuation as the other death states, but without the
				// dead motion until permission arrives.
				isInvincible_ = true;
				Transform[] tr = bodyModel_.GetComponentsInChildren<Transform>();
				for (int i = 0; i < tr.Length; i++)
				{
					if (tr[i].name == "position")
					{
						tr[i].localScale = Vector3.one;
						bodyModel_.transform.localScale = Vector3.one;
						break;
					}
				}
				fsmSub_.transition(stateSkill_DoActuate_);
				updateAnimation_(PoliticCharacter.standPtns_g);
				break;
			}
			case FSMBase.Signal.Update:
				// In Standalone and NetworkClient modes death proceeds only once hostDieAllowed_
				// is nonzero; every other mode proceeds on the first Update.
				bool dieAllowed = true;

				switch(this.getLogNetworkMode()){
						case LogNetworkMode.Standalone:
						case LogNetworkMode.NetworkClient:
							dieAllowed = (hostDieAllowed_ != 0); //hostから指示があったらtrueの1、なかったら0
							break;
						default:
							break;
				}
				if(dieAllowed){
					fsm_.transition(new FSMBase.State(stateDie_DeadHero_hostAllowed));
				}else {
					//hostの指示を待つ
				}
				break;
			
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>ドラゴン死亡演出中状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDie_DeadHero_hostAllowed(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
			{
				isInvincible_ = true;
				// HP is forced to zero before dieRealy runs.
				HpL = 0;//dieRealyで止まる前に止めておく。
				Transform[] tr = bodyModel_.GetComponentsInChildren<Transform>();
				for (int i = 0; i < tr.Length; i++)
				{
					if (tr[i].name == "position")
					{
						tr[i].localScale = Vector3.one;
						bodyModel_.transform.localScale = Vector3.one;
						break;
					}
				}

				animationController_.play(motionName.dead_, 1f);
				isNeedLerpRotation_ = false;
				
				DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
				playHeroVoice(dragonTable.getDeathCry(dragonId_));
				
				PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
				if (map != null)
				{
					map.Battle.syncBattlingStatus(true);
				}
				monsterMgr_.defeatMonster(this, PoliticMonster.Belong.Own, monsterId_, slotId_);
				dieRealy();
				currentState = currentAnimaState.KnockOut;

				monsterMgr_.setNeedDragonAliveCheck(summonUserId_, true);
				if(hpgauge_ != null){
					hpgauge_.isAlwaysDisp = false;
					removeHPGauge();
				}
				break;
			}
			case FSMBase.Signal.Update:
				if (DefaultAirHeight > 0)
				{
					Vector3 t = Position;
					t.y *= 0.95f;
					Position = t;
					//影を徐々に小さくする
					if(t.y > 0.5){
						model_.ShadowScale *= 1.005f;
					}
				}
				if (animationController_.isMotionEnd)
				{
					currentState = currentAnimaState.Dead;
					fsm_.transition(new FSMBase.State(stateDie_DeadWait));
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>ドラゴン死亡状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDie_DeadWait(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				// Clearing the permission makes the next death wait for the host again. dead_idle
				// loops and the alive check is switched off.
				hostDieAllowed_ = 0;
				animationController_.play("dead_idle", 1f);
				monsterMgr_.setNeedDragonAliveCheck(summonUserId_, false);
				break;
			case FSMBase.Signal.Update:
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>ドラゴン復活中状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDie_Restart(int signal)
	{
		//生き返し演出
		switch (signal)
		{
			// Revival runs in two stages. When retire ends, the unit moves to revivePos_, refills
			// HP on the body and every target point, snaps its aim and plays restart. When restart
			// ends, the unit returns to Fight and idling.
			case FSMBase.Signal.Enter:
				animationController_.play("retire", 1f);
				monsterMgr_.setNeedDragonAliveCheck(summonUserId_, true);
				currentState = currentAnimaState.Appear;
				break;
			case FSMBase.Signal.Update:
				// Runs once: playing restart changes PlayingAnimation, so this test fails on later
				// frames.
				if (animationController_.PlayingAnimation == "retire" && animationController_.isMotionEnd)
				{
					Position = revivePos_;
					hpL_ = maxHpL_;
					var ts = targetManager_.TargetPoints;
					for(int i = 0; i < ts.Length; i++)
					{
						ts[i].HpL = ts[i].MaxHpL;
					}
					firstAim();
					isHPGaugeRender_ = true; addHPGauge();
					animationController_.play("restart", 1f);
					playAttackSkillOfAppeared();
				}
				if (animationController_.PlayingAnimation == "restart" && animationController_.isMotionEnd)
				{
					isInvincible_ = false;
					currentState = currentAnimaState.Fight;
					monsterMgr_.setNeedDragonAliveCheck(summonUserId_, false);
					tl_.clear();
					replanningInterval_ = 0;
					fsmSub_.transition(stateEmpty_);
					fsm_.transition(stateIdlingFunc_);
				}
				break;
			case FSMBase.Signal.Exit:
				// Exit repeats the cleanup so that any way out of revival, not only the normal
				// one, leaves the unit vulnerable and rescaled.
				isInvincible_ = false;
				monsterMgr_.setNeedDragonAliveCheck(summonUserId_, false);
				tl_.clear();
				replanningInterval_ = 0;
				isNeedScale_ = true;
				break;
		}
		return 0;
	}

	/// <summary>生き返させる</summary>
	/// <param name="pos">座標</param>
	public void reviveHero(ref Vector3 pos)
	{
		// HP is refilled and WillBeDie cleared before the state change, so the revival state
		// starts from a living unit.
		revivePos_ = pos;
		hpL_ = maxHpL_;
		WillBeDie = false;
		fsm_.transition(new FSMBase.State(stateDie_Restart));
	}


	/// <summary>広告塔死亡演出中状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDie_Dead(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				//ただ攻撃するだけの障害物になるのでコリジョンを削除
				setColliderActive(false);
				targetManager_.activateAll(false);
				targetManager_.dieAll();

				updateAnimation_(PoliticCharacter.standPtns_g);
				animationController_.play(motionName.dead_, 1f);
				isNeedLerpRotation_ = false;
				brain_ = null;
				monsterMgr_.defeatMonster(this, PoliticMonster.Belong.Own, monsterId_, slotId_);
				//ゲージ解放
				dieRealy();
				break;
			case FSMBase.Signal.Update:
				if (DefaultAirHeight > 0)
				{
					Vector3 t = Position;
					t.y *= 0.95f;
					Position = t;
					//影を徐々に小さくする
					if(t.y > 0.5){
						model_.ShadowScale *= 1.005f;
					}
				}
				// The body is freed once it is within 0.01 of the ground, and the death particle
				// plays at ground level.
				if (Position.y < 0.01f)
				{
					fsm_.transition(stateEmpty_);
					monsterMgr_.free(this);
					
					var pos = Position;
					pos.y = 0;
					decoration_.playParticle(PoliticDecoration.Purpose.Die, pos);
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>ダメージを受ける 状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateDamage(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
			{
				// Enter stops sub-actions and rotation, sets the stun flag and plays the damage
				// motion with two hit sounds. Update returns to idling after one loop.
				fsmSub_.transition(stateEmpty_);
				animationController_.play(motionName.damage_, 1f);
				isNeedLerpRotation_ = false;
				tl_.clear();
				replanningInterval_ = 0;

				isAlreadyStun_ = true;

				SoundPlayer audio = ServiceLocator<SoundPlayer>.Instance;
				
				audio.sePlay("nt_bat_020");	
				audio.sePlay("nt_bat_016");	
				
				break;
			}
			case FSMBase.Signal.Update:
				tl_.step();
				if (animationLoopCount_() > 0)
				{
					fsm_.transition(stateIdlingFunc_);
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>処理を行わない 状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	protected int stateEmptyModel(int signal)
	{
		switch (signal)
		{
			// Resets isMove and, unless dead, shows the stand pattern so the dead motion is not
			// overwritten.
			case FSMBase.Signal.Enter:
				isMove = false;
				if (!IsDead)
				{
					updateAnimation_(PoliticCharacter.standPtns_g);
				}
				break;
			case FSMBase.Signal.Update:
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>自分の乗っているアクティブスキルを発動する</summary>
	public void actuateActiveSkill()
	{
		// Every slot is scanned, and only an active skill whose snipe search passes and whose id
		// equals usingActiveSkill fires. Its result replaces DamageParameter and the side's
		// destroy count is reset.
		for (int i = 0; i < skillMax_; i++)
		{
			if (skillList_[i] != null && skillList_[i].IsActiveSkill == true && skillList_[i].searchSkillSnipe() && skillList_[i].Id_ == usingActiveSkill)	//必要ないかもしれないが一応念のため。。。
			{
				this.DamageParameter = skillList_[i].activeSkill_(this, 99);
				monsterMgr_.resetSkillDestroyCount(side_); //スキル発動可能カウント装塡数
			}
		}
	}
	/// <summary>スキル所持時待機</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateSkill_DoActiveSkill(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				actuateActiveSkill();
				break;
			case FSMBase.Signal.Update:
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>スキル所持時待機</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateSkill_ActivateList(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
			{
				// Each slot's activation result replaces DamageParameter in turn, so the last
				// slot's return is kept. The snapshot taken afterwards is a clone that shares the
				// same event_ object.
				for (int i = 0; i < skillMax_; i++)
				{
					this.DamageParameter = skillList_[i].activateSkill_(this, brain_.Random.Range(0, 99));
				}
				this.Model.ShadowId = 4;
				afterPassiveDp_ = this.DamageParameter.clone();
				afterPassiveDp_.event_ = this.DamageParameter.event_;
				break;
			}
			case FSMBase.Signal.Update:
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>スキル所持時待機</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateSkill_ActuateList(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				// Runs on death through fsmSub_, giving each slot a random roll between 0 and 99.
				for (int i = 0; i < skillMax_; i++)
				{
					skillList_[i].actuateSkill_(this, brain_.Random.Range(0, 99));
				}
				break;
			case FSMBase.Signal.Update:
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}


	private void playAttackSkillOfAppeared()
	{
		// On revival, only slots flagged to play on appearance and that are attack skills are
		// activated again.
		for (int i = 0; i < skillMax_; i++)
		{

			if (skillList_[i].isPlayAppeared()
				&& skillList_[i].isAttackSkill())
			{
				skillList_[i].activateSkill_(this, brain_.Random.Range(0, 99));
			}
		}
	}

	/// <summary>戦闘終了を伝える</summary>
	public override void notifyEndOfBattle()
	{
		// Living units move to the end idle state. For an offense dragon with a model, HP is saved
		// when the summoner is the offense user or the summoner id is 0. int.Parse needs a numeric
		// user id, and the cast to int truncates the long HP.
		base.notifyEndOfBattle();
		if (IsDead == false)
		{
			fsm_.transition(new FSMBase.State(stateEndIdle));
		}
		// ドラゴンの体力を保存
		if (isDrawModel && isDragon && side_ == Side.Type.Offense)
		{
			// 戦闘終了時の味方ドラゴンの体力を保存
			var map = PoliticMap.Instance;
			var battle = map.Battle;

			var userBag = battle.battleUserBag_;
			var userId = userBag.offense_.udh_.UserId;

			if (int.Parse(userId) == this.summonUserId_ || this.summonUserId_ == 0){

				battle.setSendDragonHp((int)hpL_);
			}

		}
	}

	private int stateEndIdle(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				break;
			case FSMBase.Signal.Update:
				// Waits for the current motion to finish, then idles in the empty state.
				if (animationController_.isMotionEnd)
				{
					updateAnimation_(PoliticCharacter.idlePtns_g);
					fsm_.transition(stateEmpty_);
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>目的地へ移動 状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	private int stateGuide_MovingModel(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				// Guided twin of stateAttacking_MovingModel. It uses the guide pathfinding, jump,
				// break and avoid states, always faces the next node, and its attack step moves
				// fsm_ to the attacking state as well as fsmSub_.
				if (brain_.Path == null || brain_.Path.Count == 0 || (brain_.PurposeObject != null && brain_.PurposeTargetPoint.IsDead))
				{
					brain_.decideNextPurpose();
					resetFindPathOptionParameter();
					fsmSub_.transition(stateGuide_FindingPath_);
					break;
				}
				pathFindingInterval_ = ope_.FrameCount + 250;
				tl_.clear();
				makeWayPoint(Position, brain_.Path[0]);
				moveSpeed_ = getMoveSpeed();
				if (isEnableWayPoint_)
				{
					nextRotate_ = LookRotate_(wayPoint_);
				}
				else
				{
					if (!brain_.IsNoticeGuide())
					{
						nextRotate_ = LookRotate_(brain_.Path[0]);
					}
				}


				if (isHealable())
				{
					// （Healer：）
					//	回復対象があればその方向に顔を向ける。(どのみち顔は移動先に向くので、途中で向きな目的地を優先する)
					//	不要ならば回復対象へ移動を中断、顔は回復対象へ向けて待機。
					var obj = brain_.PurposeObject as PoliticObject;
					var healBrain = brain_ as HealerBrain;
					if (!monsterMgr_.isDroneNow(this.summonUserId_))
					{
						if (obj != null && obj.SideType == side_)
						{
							nextRotate_ = LookRotate_(brain_.PurposeTargetPoint.WorldPosition);
						}
						// Entering mid-turn goes straight back to idling here, instead of
						// standing.
						if (ptns_ == turnLPtns_g || ptns_ == turnRPtns_g || this.animationController_.PlayingAnimation == "rotation_l" || animationController_.PlayingAnimation == "rotation_r")
						{
							fsm_.transition(stateIdlingFunc_);
							break;
						}
						else
						{
							var distObj = obj.Position - Position;
							if (distObj.magnitude < attackAbility_.ShotFar && obj.IsHpFull)
							{
								isMove = false;
								updateAnimation_(PoliticCharacter.idlePtns_g);
								nextRotate_ = LookRotate_(obj.Position);
								fsm_.transition(stateIdlingFunc_);
								fsmSub_.transition(stateEmpty_);
								brain_.decideNextPurpose();
								if (healBrain != null)
								{
									if (!healBrain.setNextPurposeTarget())
									{
										//ヒール対象がもはやいないのでとくにできることはない
									}
								}
								break;
							}
							else
							{
								if (healBrain.targetId_ < 0)
								{
									//もはやヒール対象がいない(敵の戦場内に...)ので、ヒールしに行かないが、敵の多い位置に移動しているはず
									if (side_ == Side.Type.Offense || !brain_.canTargetBuilding())
									{
										isMove = false;
										updateAnimation_(PoliticCharacter.idlePtns_g);
										fsm_.transition(stateIdlingFunc_);
										fsmSub_.transition(stateEmpty_);
										brain_.decideNextPurpose();
										if (!healBrain.setNextPurposeTarget())
										{
											//ヒール対象がもはやいないのでとくにできることはない
										}
									}
									break;
								}
							}
						}
					}
					else
					{
						if (monsterMgr_.isDroneNow(this.summonUserId_))
						{
							if (brain_.guideObj_ == null)
							{
								if (brain_.Path.Count > 2)
								{
									updateAnimation_(PoliticCharacter.movePtns_g);
								}
								break;
							}
						}

					}

				}
				updateAnimation_(PoliticCharacter.movePtns_g);
				break;
			case FSMBase.Signal.Update:
				brain_.step();
				if (ope_.FrameCount >= pathFindingInterval_)
				{   //中目的地が撃たれて消失する対策
					// The same 250-frame target check as the attacking walk, but it restarts the
					// guide pathfinding.
					if (brain_.PurposeObject == null || brain_.PurposeObject != null && (brain_.PurposeTargetPoint.IsDead || (brain_.PurposeTargetPoint.Range & AttackRange) == 0))
					{
						resetFindPathOptionParameter();
						fsmSub_.transition(stateGuide_FindingPath_);
						break;
					}
					pathFindingInterval_ = ope_.FrameCount + 250;
				}
				if (brain_.Path.Count == 0)
				{
					fsmSub_.transition(stateGuide_FindingPath_);
					break;
				}

				if (brain_.receiveRequest())
				{
					if (transitStateByBrainPurpose(true))
					{
						break;
					}
				}
				if (brain_.PassWalls.Count > 0)
				{
					var wall = brain_.PassWalls[0];
					if (wall.IsDead)
					{
						brain_.PassWalls.RemoveAt(0);
					}
				}
				if (isHealable())
				{
					var obj = brain_.PurposeObject as PoliticObject;
					var healBrain = brain_ as HealerBrain;
					if (!monsterMgr_.isDroneNow(this.summonUserId_))
					{
						var distObj = obj.Position - Position;
						if (distObj.magnitude < attackAbility_.ShotFar && obj.IsHpFull)
						{
							isMove = false;
							updateAnimation_(PoliticCharacter.idlePtns_g);
							nextRotate_ = LookRotate_(obj.Position);
							fsm_.transition(stateIdlingFunc_);
							fsmSub_.transition(stateEmpty_);
							brain_.decideNextPurpose();
							if (!healBrain.setNextPurposeTarget())
							{
								//ヒール対象がもはやいないのでとくにできることはない
							}
							break;
						}
						else
						{
							if (healBrain.targetId_ < 0)
							{
								//もはやヒール対象がいない(敵の戦場内に...)ので、ヒールしに行かないが、敵の多い位置に移動しているはず
								if (side_ == Side.Type.Offense || !brain_.canTargetBuilding())
								{
									isMove = false;
									updateAnimation_(PoliticCharacter.idlePtns_g);
									fsm_.transition(stateIdlingFunc_);
									fsmSub_.transition(stateEmpty_);
									brain_.decideNextPurpose();
									break;
								}
							}
						}
					}
				}
				if (isMove && ptns_ != turnLPtns_g && ptns_ != turnRPtns_g) //回転しないなら普通に前歩きアニメ。
				{
					updateAnimation_(PoliticCharacter.movePtns_g);
				}
				// ガイド対象が死んだらガイド解除
				if (brain_.CurrentPurpose == MonsterBrain.Purpose.MoveToGuide && !brain_.IsGuideAlive())
				{
					brain_.cancelGuideObj();
				}
				var map = ServiceLocator<PoliticMap>.Instance;
				var spd = getMoveSpeed();
				while (spd > 0)
				{
					var target = brain_.Path[0];
					float runDist;
					if (isEnableWayPoint_)
					{
						runDist = run(wayPoint_, spd);
						if (runDist == 0)
						{
							// 中継位置に辿り着いた
							isEnableWayPoint_ = false;
						}
					}
					else
					{
						runDist = run(target, spd);
					}
					// まだ移動強度いっぱいまで移動してないけど着いてしまった
					spd -= runDist;
					var grid = map.Field.MainGrid.getWorldToGridPosition(Position);
					var nextGrid = map.Field.MainGrid.getWorldToGridPosition(target);
					if (brain_.IsSetGuide() || brain_.IsChangeGuide())
					{//ガイドされた
						fsmSub_.transition(stateEmpty_);
						fsm_.transition(stateIdlingFunc_);
						return 0;
					}

					if (brain_.guideObj_ != null && brain_.isGuidePoint && brain_.guideGrid_ == grid)
					{
						brain_.cancelGuideObj();
						updateAnimation_(PoliticCharacter.idlePtns_g);
						isMove = false;
						fsm_.transition(stateIdlingFunc_);
						fsmSub_.transition(stateEmpty_);
						brain_.decideNextPurpose();
						if (isHealable() && brain_ is HealerBrain)
						{
							if (!((HealerBrain)brain_).setNextPurposeTarget())
							{
								//ヒール対象がもはやいないのでとくにできることはない
							}
						}
						break;
					}
					//!< 攻撃射程が有効なとき移動及び同陣営が対象となる状態を中断して攻撃に転じる
					if (attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint) == true)
					{
						//ガイドの有無で行き先が変わるので行き先がガイドなら目的地の射程内でガイドから離れていたら攻撃しない
						int AttackIsValid = 0;//遷移は0じゃない場合する。
						// The one-cell rule around the guide point matches the attacking walk.
						// Here the guide is cancelled whenever the attack proceeds.
						if (brain_.CurrentPurpose == MonsterBrain.Purpose.MoveToGuide && brain_.isGuidePoint)
						{
							AttackIsValid = 1;
							//ガイドの先にはいかない
							if (brain_.guideGrid_ == grid
							 || (brain_.guideGrid_ != grid
								&& Mathf.Abs(brain_.guideGrid_.x - grid.x) < 2
								&& Mathf.Abs(brain_.guideGrid_.y - grid.y) < 2))
							{
								AttackIsValid = 0;
							}
						}

						// !< 援護攻撃目的で接敵したが、疑似AIのガイドが有効でまだ射程内に集まっていない」
						if (brain_.CurrentPurpose != MonsterBrain.Purpose.AttackCoverFire && brain_.guideObj_ != null
							&& brain_.isGuidePoint)
						{
							AttackIsValid = 1;
							if (brain_.guideGrid_ == grid)	//集まったので終了
							{
								AttackIsValid = 0;
							}
						}
						if (AttackIsValid == 0)
						{
							brain_.cancelGuideObj();
							// Unlike the attacking walk, the main machine is moved to the
							// attacking state before fsmSub_ starts the attack.
							fsm_.transition(stateAttacking_);
							fsmSub_.transition(stateAttacking_AttackingFunc_);
							return 0;
						}
					}

					// 破壊または飛び越え可能な壁が優先度高で目の前にあるならば状態遷移
					if (brain_.PassWalls.Count > 0)
					{
						var wall = brain_.PassWalls[0];
						// The jump is not gated by IsForceAttackWall here.
						if (isJumpable(wall))
						{
							var passGrid = map.Field.MainGrid.get(nextGrid);
							if (passGrid != null && passGrid == wall)
							{
								fsmSub_.transition(stateGuide_JumpingOverWall_);
								return 0;
							}
						}
						else
						{
							// 扇範囲攻撃でなければ 城壁を壊すかどうかを判定し壊せないのならば壊して遷移
							// データセットの射程からはcanSingleAttack/単体での攻撃が可能ではないのではないか？
							if (attackAbility_.canSingleAttack(Position, wall.getTargetPoints()[0]))//一発撃てるなら待つ
							{
								var tg = wall.getTargetPoints()[0];
								var vec = brain_.PurposeTargetPoint.WorldPosition - tg.WorldPosition;
								if (vec.magnitude + tg.Radius > attackAbility_.ShotFar
								 || vec.magnitude + tg.Radius < attackAbility_.ShotNear)
								{
									fsmSub_.transition(stateGuide_BreakingWall_);
									return 0;
								}
							}
						}
					}

					// 施設（车，拒马）を回避するかどうか
					// 施設避難は中目標位置が近すぎたがために発生するエラーなので、
					// ターゲット先が近くならば発生しないようにする
					// 攻撃射程setから生成する必要はなく（ガイドポインターはそれが心配対象ではない）、
					// 攻撃対象物が目の前にあることを判定して処理を分ける
					if (brain_.PassFacilities.Count > 0)
					{
						var facility = brain_.PassFacilities[0];
						if (isEnableWayPoint_ == false && facility.entryGrid == nextGrid)
						{
							var isFound = false;
							if (facility.building.IsCategoryObstacle || facility.building.IsCategoryExObstacle || facility.building.IsCategorySignboard)
							{
								isFound = true;
							}
							else
							{
								var buildingPurposeObject = brain_.PurposeObject as PoliticBuilding;
								if (buildingPurposeObject != null && buildingPurposeObject.MapShortId != facility.building.MapShortId)
								{
									isFound = true;
								}
							}
							if (isFound)
							{
								fsmSub_.transition(stateGuideAvoidFunc_);
								return 0;
							}
						}
					}

					// 障害物が無ければ
					// 中継点に到着したら次の中継点を目指す
					if (grid == nextGrid)
					{
						var at = brain_.Path[0];
						brain_.Path.RemoveAt(0);
						if (brain_.Path.Count == 0)
						{
							fsmSub_.transition(stateGuide_FindingPath_);
							brain_.cancelGuideObj();
							return 0;
						}
						// 中継点が遠かったら
						makeWayPoint(at, brain_.Path[0]);

						if (isEnableWayPoint_)
						{
							nextRotate_ = LookRotate_(wayPoint_);
						}
						else
						{
							// After a node is reached, the next node is faced with no healer
							// distance rule.
							nextRotate_ = LookRotate_(brain_.Path[0]);

						}
					}

					// 振り向いている最中は移動を止める
					if (isNeedLerpRotation_)
					{
						break;
					}
				}
				if (isWallBroken_)
				{

					// A broken wall requests a path without resetting the path options first.
					if (brain_.requestPath())
					{
						fsmSub_.transition(stateGuide_FindingPath_);
					}
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>避難状態中</summary>
	/// <param name="signal">シグナル</param>
	private int stateGuide_AvoidingObstacleModel(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				updateAnimation_(PoliticCharacter.movePtns_g);
				tl_.clear();
				var map = ServiceLocator<PoliticMap>.Instance;
				{
					// Same detour setup as stateAttacking_AvoidingObstacleModel, but a miss
					// returns to the guide walk.
					var obstacle = brain_.PassFacilities[0];
					brain_.PassFacilities.RemoveAt(0);
					obstacleBuilding_ = obstacle.building;
					var start = obstacle.entryPosition;
					var target = obstacle.exitPosition;
					if (Clipper.clipLineByRect(Position, target, obstacle.rect, out start, out target))
					{
						makeAvoidingPath(start, target, obstacle.rect);
					}
					else
					{
						fsmSub_.transition(stateGuideFunc_);
						return 0;
					}
					while (brain_.Path.Count > 0)
					{
						var p = map.Field.MainGrid.getWorldToGridPosition(brain_.Path[0]);
						if (p == obstacle.exitGrid)
						{
							break;
						}
						else
						{
							brain_.Path.RemoveAt(0);
						}
					}
				}
				nextRotate_ = LookRotate_(avoidingPath_[0]);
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
				// An attackable target ends the detour. The guide is dropped for guide purposes,
				// and both machines switch to attacking without the same-side check.
				if (brain_.PurposeTargetPoint != null && brain_.targetPointWatcher_.TargetPoint != null
					 && attackAbility_.canSingleAttack(Position, brain_.PurposeTargetPoint))
				{
					if (brain_.CurrentPurpose == MonsterBrain.Purpose.MoveToGuide)
					{
						brain_.cancelGuideObj();
					}
					fsm_.transition(stateAttacking_);
					fsmSub_.transition(stateAttacking_AttackingFunc_);
					return 0;
				}
				var spd = getMoveSpeed();
				while (spd > 0)
				{
					var runDist = run(avoidingPath_[0], spd);
					spd -= runDist;
					// 中継点に着いたら次の中継点へ
					if (runDist == 0)
					{
						avoidingPath_.RemoveAt(0);
						if (avoidingPath_.Count == 0)
						{
							fsmSub_.transition(stateGuideFunc_);
							var wasted = this.obstacleBuilding_;
							if (brain_.IsGuideAlive())
							{
								// The same guide cancellation test as the attacking detour:
								// distance below the mean half-size plus ShotFar.
								var dist = wasted.Position - brain_.PurposeTargetPoint.WorldPosition;
								var rect = wasted.WorldNoPassRectXZ;
								var rectRange = (rect.width + rect.height) * 0.5f;
								if (dist.magnitude < rectRange + attackAbility_.ShotFar)
								{
									brain_.cancelGuideObj();
								}
							}
							break;
						}
						nextRotate_ = LookRotate_(avoidingPath_[0]);
					}
					if (isNeedLerpRotation_)
					{
						break;
					}
				}
				break;
			case FSMBase.Signal.Exit:
				break;
		}
		return 0;
	}

	/// <summary>
	/// HPゲージを追加する
	/// </summary>
	public override void addHPGauge()
	{
		// An existing gauge only has its timer and team refreshed. Otherwise a gauge is taken from
		// the pool; none is shown if the pool is empty. It is placed 225 above the body, marked
		// always displayed, and shown according to isHPGaugeRender_.
		var map = PoliticMap.Instance;
		if (null != hpgauge_)
		{
			//クールタイムを考慮して、非表示の時間があると、再度出現する時は必ず射程円が暗く汚く表示されるのを矯正する。
			hpgauge_.refreshTimer();
			hpgauge_.setCoopTeam(side_, map.Battle.BattleHud.getCoopPlayerId(summonUserId_));
			return;
		}
		removeHPGauge();

		hpgauge_ = map.hpGaugePool_.alloc();
		if (null == hpgauge_)
		{
			return;
		}
		
		hpgauge_.setCoopTeam(side_, map.Battle.BattleHud.getCoopPlayerId(summonUserId_));
		
		var pos = transform.position;
		hpgauge_.transform.position = new Vector3(pos.x, pos.y + 225f, pos.z);
		hpgauge_.resetDispFlag();
		hpgauge_.isAlwaysDisp = true;
		hpgauge_.IsHero = true;
		hpgauge_.Rotation = Quaternion.Euler(hpgaugerot_);
		hpgauge_.SetMaxHpL(maxHpL_);
		hpgauge_.SetOffensiveFlag(side_ == Side.Type.Offense);

		//0ダメAPI連打対策
		if (monsterMgr_.isTutorial_)
		{
			// In tutorials the gauge also shows zero-damage hits.
			hpgauge_.isDispZeroDamage = true;
		}

		hpgauge_.gameObject.SetActive(this.isHPGaugeRender_);
	}

	/// <summary>
	/// HPゲージを削除する
	/// </summary>
	public override void removeHPGauge()
	{
		//オフェンス　指揮官が見た目的には死過ぎるだけで遺体が残る仕様が望ましいとのこと。                        note詳細：部下は消えてほしい。ボスと指揮官は遺体残してほしい。
		//ディフェンス　役割関係なく遺体は残さなくて良い。平民と変わらなく良い。                                　                note詳細：ボスと指揮官は消えていい、クエストクリアの概念が多少違うメインクエストのみ残してほしい
		if (null == hpgauge_)
		{
			// Always-displayed gauges are kept, so callers clear isAlwaysDisp first. The gauge
			// goes back to the pool only while the map service is valid, but the reference is
			// dropped either way.
			return;
		}
		if (hpgauge_.isAlwaysDisp == false)
		{
			if (ServiceLocator<PoliticMap>.Valid)
			{
				var map = ServiceLocator<PoliticMap>.Instance;
				map.hpGaugePool_.free(hpgauge_);
			}
			hpgauge_ = null;
		}
	}

	public override void lateUpdate(PoliticMap map)
	{
		// Runs after the base update. The first joint named "position" is reset to scale 1 with
		// the body, and the request clears on a later frame once x reads 0.999 or more. Without
		// such a joint the request stays set. bodyModel_ must exist while the request is pending.
		base.lateUpdate(map);
		if (isNeedScale_)
		{
			var trans = bodyModel_.GetComponentsInChildren<Transform>();
			for (int i = 0; i < trans.Length; i++)
			{
				if (trans[i].name == "position")
				{
					if (trans[i].localScale.x > 0.999f)
					{
						isNeedScale_ = false;
						break;
					}
					trans[i].localScale = Vector3.one;
					bodyModel_.transform.localScale = Vector3.one;
					break;
				}
			}
		}
	}

	/// <summary>麻痺中 状態遷移関数</summary>
	/// <param name="signal">入力シグナル</param>
	protected int stateParaylyzing_Model(int signal)
	{
		switch (signal)
		{
			case FSMBase.Signal.Enter:
				// Animation pauses while paralysed. Entering at frame 100 with a span of 30 sets
				// the counter to 130, so brain logic next runs at frame 131 and then at most once
				// per span.
				fsmSub_.transition(stateNothing_);
				tl_.clear();
				replanningInterval_ = 0;
				paralyzingCount_ = ope_.FrameCount + monsterMgr_.ParalyzingSpan;//規定フレーム数でupdateさせたいのでカウンター追加
				this.AnimationController.isPause = true;
				break;
			case FSMBase.Signal.Update:
				if (paralyzingCount_ >= ope_.FrameCount)
				{//中断
					break;
				}
				paralyzingCount_ = ope_.FrameCount + monsterMgr_.ParalyzingSpan;//規定フレーム数でupdateさせたいのでカウンター再開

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
					// 再計画する
					replanningInterval_ = ope_.FrameCount + brain_.Random.Range(skillMax_, 100);//最低待機時間は、ユニオンにセットしたスキルの個数と同様
					brain_.decideNextPurpose();
					if (transitStateByBrainPurpose(false))
					{
						resetFindPathOptionParameter();
						return 0;
					}
				}
				break;
			case FSMBase.Signal.Exit:
				// Leaving paralysis in any way resumes the paused animation.
				this.AnimationController.isPause = false;
				break;
		}
		return 0;
	}

	protected override void updateModelColor( Color color )
	{
		// Writes the same colour to every collected material; with none collected, nothing
		// changes.
		if(bodyMats_ != null && bodyMats_.Count > 0){
			foreach(Material bodyMat in bodyMats_){
				bodyMat.SetColor(baseColorProperty_, color);
			}
		}
	}

	public void playSkillEmotion( PoliticEmotionalSign.Emotion sign )
	{
		// Shows the emotion sign at the height read from the dragon table.
		emotionalSign_.IsRender = true;
		emotionalSign_.play(sign, emotionalOffset_);
	}

	public override void mist(int mistTime)
	{
		// After the base call, the first renderer's material is swapped for the mist material when
		// both exist. Two particles play, and only the second one's handle is kept for follow and
		// stop.
		base.mist(mistTime);

		if (this.bodyMesh_ != null && this.mistMat_ != null)
		{
			this.bodyMesh_.GetComponent<Renderer>().material = this.mistMat_;
		}

		Map.ParticlePlayer.play( "ani_particle_0084.bin", Position
							, Vector3.one, Color.white );

		mistParticleHandle_ = Map.ParticlePlayer.play( "ani_particle_0085.bin", Position
							, Vector3.one, Color.white );
	}

	public override void updateMist()
	{
		// Keeps the looping particle's body and background on the unit before the base update.
		if (mistParticleHandle_ != null) {
			if (mistParticleHandle_.Body != null) {
				mistParticleHandle_.Body.Position = Position;
			}
			if (mistParticleHandle_.Bg != null) {
				mistParticleHandle_.Bg.Position = Position;
			}
		}
		base.updateMist();
	}

	public override void resetMist()
	{
		// Material slot 0 gets back the first collected material, and an end particle plays, but
		// only when a mist material was loaded. The looping particle is then stopped and
		// forgotten.
		base.resetMist();

		if (this.bodyMesh_ != null && this.mistMat_ != null)
		{
			if (this.bodyMats_ != null && this.bodyMats_.Count > 0)
			{
				this.bodyMesh_.GetComponent<Renderer>().material = this.bodyMats_[0];
			}
			Map.ParticlePlayer.play( "ani_particle_0086.bin", Position
								, Vector3.one, Color.white );
		}

		if (mistParticleHandle_ != null) {
			mistParticleHandle_.forceStop();
			mistParticleHandle_ = null;
		}
	}

	public override void clear()
	{
		// Mist is undone and the emotion sign freed before the base clear runs.
		this.resetMist();
		this.emotionalSign_.free();

		base.clear();
	}
}
