/*
 * Drives a boss that alternates between a ground mode and a flying mode on top of BossBehaviorBase
 * and its bossBase_ host. setup registers timed animation callbacks that spawn attack effects and
 * camera shakes, and it registers the named coroutine actions. On the host, onWalkSequence2 runs
 * as the idle loop: each pass handles stun, then a pending counter, then either a searching walk
 * or an attack, then a mode switch when the goal route reaches its dummy entry. switchMoveType
 * flips moveMode_ and, with it, the attack delegates, idle timings, damage values and target
 * ranges. Flags such as isSearching_, serchWait_, counter_ and isBroken carry decisions between
 * the coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//-----------------------------------------------------------
public class BossBehavior_01_0002X : BossBehaviorBase
{
	// ノード定義
	const string LeftArmNode_g = "bos1_002_Emitter_01";
	/// <summary>
	/// Emitter node names: the two arm nodes give the muzzle positions for the arm attacks, and the
	/// third (tail) node is where ground attack 2 and flying attack 1 start.
	/// </summary>
	const string RightArmNode_g = "bos1_002_Emitter_02";
	const string TailNode_g = "bos1_002_Emitter_03";
	const string LeftCenterWingNode_g = "L_wingb";
	const string RightCenterWingNode_g = "R_wingb";
	const string TailRotateNode_g = "tail_pgm";

	// モーション接頭語
	const string ground_g = "grd_";
	/// <summary>
	/// These prefixes are joined with motion suffixes, for example moveMode_ + "idle" gives
	/// "grd_idle" or "fly_idle". The animation table must therefore hold every motion under both
	/// prefixes wherever the mode is not fixed.
	/// </summary>
	const string flying_g = "fly_";

	// 攻撃サイズ
	const float attack1Range_g = 400f;			// <a, d>
	/// <summary>
	/// Distance from the tail node to the ground attack 2 target, measured along the current tail
	/// angle.
	/// </summary>
	const float attack2Range_g = 1000f;			// <d, e> 地上attack2_2は除く
	/// <summary>
	/// Used as the ground distance for the flying attack 2 targets, and by onAttackWalk as the
	/// distance beyond which attack 2 becomes a choice.
	/// </summary>
	const float attack3Range_g = 600f;			// <a, d>, <a, e>

	// 移動速度
	const float walkRange_g = 0f;			// <a, b>

	// その他定数
	const float shakeRate_g = 0.5f;			// カメラを揺らす基準
	/// <summary>
	/// Length of each idle loop in onIdleWait. switchMoveType swaps it between this value and
	/// idleWait_fly_g.
	/// </summary>
	const float idleWait_grd_g = 1.2f;		// 地上で立つ間隔
	const float idleWait_fly_g = 0.5f;		// 空中で立つ間隔
	const float switchWait_grd_g = 3f;		// モード切り替え後の立つ間隔
	const float switchWait_fly_g = 5f;		// モード切り替え後の立つ間隔
	/// <summary>
	/// Upper end of the tail sweep in onAttack2_grd_; the lower end is a literal -30.
	/// </summary>
	const float grdAtk2_bulletAngle_g = 30f;	// 地上攻撃2の尾を振る最大角度
	const int grdAtk2_bulletNum_g = 5;		// 地上攻撃2のタマの数
	/// <summary>
	/// Roll applied about the forward axis before the ±45° yaw in the flying attack 2 side shots.
	/// </summary>
	const float flyAtk2_bulletAngle_g = 45f;	// 空中攻撃2の腕を振る最大角度
	/// <summary>
	/// onAttack3FlyEvent re-chains itself while cnt is at most this value, giving one strike more
	/// than the count.
	/// </summary>
	const int flyAttack3Count_g = 3;		// 空中攻撃3の数
	const float flyAttack3Range_g = 120f;       // 空中攻撃3の誤差範囲

	// Boss用ステータス値
	private const string coreNodeName = "tail_4_Tip";	// 弱点ノード
	/// <summary>
	/// Attack coroutines for the current mode. switchMoveType points them at the _grd_ or _fly_
	/// versions, and onAttackWalk calls them without knowing the mode.
	/// </summary>
	private	ATTACK onAttack1;
	private	ATTACK onAttack2;
	private ATTACK onAttack3;

	/// <summary>
	/// Template values per mode. switchMoveType copies only their attack and defense numbers into
	/// bossBase_.DamageParameter.
	/// </summary>
	private DamageParameter grd_dp;
	private DamageParameter fly_dp;
	private DamageParameter damageParam;
	private DamageParameter legDamage_;
	/// <summary>
	/// Shadow scales per mode, set in setup. ori_shadowSize_ holds the target for the current
	/// switch animation.
	/// </summary>
	private float grd_shadowSize_;
	private float fly_shadowSize_;
	private float ori_shadowSize_;

	const float groundAtkTime_ = 2f;
	const float flyAtkTime_ = 2f;

	/// <summary>
	/// Raised for the length of onStun.
	/// </summary>
	bool isStun;

	PoliticMap map_;
	/// <summary>
	/// Four hidden target nodes used by flying attack 2. Indices 0 and 1 start at the left arm and
	/// 2 and 3 at the right arm; the Left event uses 0 and 2, the Right event 1 and 3.
	/// </summary>
	List<PoliticMonsterTargetNode> flyAttack2Points_;
	Transform leftArmNode_;
	Transform rightArmNode_;

	/// <summary>
	/// Foot transforms indexed by LEG_ID value: L1→L_lega_3, L2→L_legb_3, R1→R_lega_3, R2→R_legb_3.
	/// </summary>
	List<Transform> legs;

	/// <summary>
	/// Pairs a target action name with a grid position.
	/// </summary>
	public class ActionParam
	{
		public ActionParam(string act, Vector2 pos){
			targetAct = act;
			targetPos = pos;
		}
		public string targetAct{
			get;
			set;
		}

		public Vector2 targetPos{
			get;
			set;
		}
	}

	/// <summary>
	/// Signature shared by the attack coroutines so they can be held in the onAttack1..3 fields.
	/// </summary>
	private delegate IEnumerator ATTACK();

	// 足ノード
	static readonly LEG_ID[]	nodeLegId =
		new LEG_ID[]{ LEG_ID.L2, LEG_ID.L1, LEG_ID.R2, LEG_ID.R1 };


	/// <summary>
	/// Counter motion suffixes per leg; onCounter prepends moveMode_ to form the full motion name.
	/// </summary>
	Dictionary<BossBehavior_01_0002X.LEG_ID, string> counterAnimName_;

	// 行動番号データ
	static readonly int[]	goalIndexArray_g =
		new int[]{ 4, 3, 0, 6, 5,
				   4, 3, 0, 6, 5,
				   0, 4, 3, 6, 5, 0 };

	/// <summary>
	/// Advances along goalIndexArray_g, whose entries index goalList. The entry 0 selects the
	/// (-1,-1) dummy, which asks onWalkSequence2 to switch mode. For example, the constructor's
	/// first call uses array entry 4, goalList[4] = (28,28), and leaves goalIndex at 1.
	/// </summary>
	void setNextGoal()
	{
		bossBase_.TargetPosition = goalList[goalIndexArray_g[goalIndex]];
		// Only the dummy goal has both coordinates negative, so this pair of checks is the switch
		// trigger.
		if( goalList[goalIndexArray_g[goalIndex]].x < 0 ){
			if( goalList[goalIndexArray_g[goalIndex]].y < 0 ){
				// 特殊アクションする
				isDoAction = true;
			}
		}

		// Wraps after 16 steps, so the route and its four mode switches repeat.
		goalIndex = (goalIndex + 1) % goalIndexArray_g.Length;
		// Keeps the local copy in step with bossBase_, because later code reads targetPosition_
		// directly.
		targetPosition_ = bossBase_.TargetPosition;
	}

	void setNextAction(){
		actionIndex = (actionIndex + 1) % actionList.Count;
	}

	/// <summary>
	/// True while the flying stun holds the boss on the ground. onDamage then skips stunning, and
	/// onDead uses "grd_dead".
	/// </summary>
	private bool isBroken;

	/// <summary>
	/// Grid positions around (24,24); index 0 is the mode-switch dummy.
	/// </summary>
	List<Vector2> goalList;
	int goalIndex;

	/// <summary>
	/// Set by setNextGoal on the dummy goal and cleared by onWalkSequence2 after it runs
	/// onSwitchMoveType.
	/// </summary>
	bool isDoAction;
	List<ActionParam> actionList;
	int actionIndex;

	int coreShadowIndex = 0;

	/// <summary>
	/// Selects the attack branch of onWalkSequence2 over the searching walk. serchTarget and a
	/// chained attack set it, and onAttackWalk clears it.
	/// </summary>
	private bool isSearching_;

	//攻撃間隔設定用
	public class Boss02CordinateParam
	{
		/// <summary>
		/// Defaults only; the constructor replaces every value with the boss table's row.
		/// </summary>
		public float AfterActionWait = 4.0f;
		public float IdlingWait		= 10.0f;
		public float ChargeTime		= 5.0f;
		public float DownTime		= 10.0f;
		public float AfterActionWaitRand= 0.1f;
		public float IdlingWaitRand	= 0.1f;
		public float ChargeTimeRand	= 0.1f;
		public float DownTimeRand	= 0.1f;

		//引数なし
		public Boss02CordinateParam()
		{
		}

		//引数あり
		public Boss02CordinateParam(float a , float i , float c ,
									float d , float ra , float ri ,
									float rc , float rd)
		{
			AfterActionWait		= a;
			IdlingWait			= i;
			ChargeTime			= c;
			DownTime			= d;
			AfterActionWaitRand	= ra;
			IdlingWaitRand		= ri;
			ChargeTimeRand		= rc;
			DownTimeRand		= rd;
		}
	}

	/// <summary>
	/// Values double as indices into legs. Bit 2 is set only for R1 (2) and R2 (3); the walk events
	/// use it to tell right feet from left. Even values (L1, R1) are treated as arms in
	/// onCounterEvent.
	/// </summary>
	private enum LEG_ID
	{
		L1 = 0,
		L2 = 1,
		R1 = 2,
		R2 = 3,
	}

	/// <summary>
	/// Timing parameters read from the table row named by bossBase_.bossName_.
	/// </summary>
	public Boss02CordinateParam cordinateParam;

	//クランアタック位置検知用
	Vector3 mzlPosL = new Vector3();
	/// <summary>
	/// Muzzle and ground target positions recorded by onAttack2FlyEvent and read by the later
	/// fly_attack2_2 events of the same attack.
	/// </summary>
	Vector3 mzlPosR = new Vector3();
	Vector3 targetPosL = new Vector3();
	Vector3 targetPosR = new Vector3();
	/// <summary>
	/// Target marker effects from onAttack2FlyEvent. onAttack2FlyEvent_Center's completion
	/// callbacks stop each one and clear it.
	/// </summary>
	PoliticEffectBody lHandle;
	PoliticEffectBody rHandle;
	int counterCnt;

	/// <summary>
	/// Prevents a second broken-weak-point motion while one plays. breakWeakPoint also returns
	/// early while it is set.
	/// </summary>
	private bool isBroken_;
	/// <summary>
	/// While true, search checks short-circuit without calling serchTarget. waitSerch holds it for
	/// 0.5 s after a failed search, and after an attack it lasts until the next searching walk
	/// ends.
	/// </summary>
	private bool serchWait_;

	/// <summary>
	/// Starts as flying even though setup equips the ground attacks. onAppearance's switchMoveType
	/// call then takes the flying-to-ground branch, so the fight opens in ground mode with matching
	/// settings.
	/// </summary>
	private string moveMode_ = flying_g;
	/// <summary>
	/// Stop range for onMove1 in onWatchWalk. onAttackWalk nudges it randomly and resets it to
	/// walkRange_g (0).
	/// </summary>
	private float walkRange_v = 30;

	/// <summary>
	/// Duration of each onIdleWait loop; starts at the ground value.
	/// </summary>
	private float idleWait_ = idleWait_grd_g;
	private float switchWait_ = switchWait_grd_g;

	/// <summary>
	/// Set by onMove after two seconds of ground walking. It ends the searching walk, and
	/// onWalkSequence2 then plays a counter motion and clears it.
	/// </summary>
	private bool counter_;

	/// <summary>
	/// Target that serchTarget replaced, restored after an attack that does not chain.
	/// </summary>
	Vector2 prevTargetPosition_;
	/// <summary>
	/// Grid position of the found target. The watch walks turn the boss to face it.
	/// </summary>
	Vector2 enemyPosition_;
	//-----------------------------------------------------------
	//【関数】コンストラクタ
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public BossBehavior_01_0002X(BossBase bossBase) : base(bossBase)
	{
		// Cached map service, used for effect playback and camera projection.
		map_ = ServiceLocator<PoliticMap>.Instance;

		Boss_param_TableAccessor bpta =
			new Boss_param_TableAccessor("boss_param_02");
		// Argument order follows the constructor: four base times, then their four random ranges.
		cordinateParam = new Boss02CordinateParam(
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "after_action_wait")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "idling_wait")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "charge_time")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "down_time")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "after_action_wait_rand")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "idling_wait_rand")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "charge_time_rand")
			,
			bpta.getFloatParamByLabel(bossBase_.bossName_ , "down_time_rand"));

		counterAnimName_ = new Dictionary<BossBehavior_01_0002X.LEG_ID, string>(){
			{LEG_ID.L1, "counter_larm"},
			{LEG_ID.L2, "counter_lleg"},
			{LEG_ID.R1, "counter_rarm"},
			{LEG_ID.R2, "counter_rleg"},
		};

		// ゴールの設定
		const int halfLength = 24;
		// Scales the goal offsets before truncation: (int)(11*0.8)=8 and (int)(5*0.8)=4. The goals
		// become (32,32), (16,16), (20,28), (28,28), (28,20), (20,20) and (24,24) after the dummy.
		double mag = 0.8;
		goalList = new List<Vector2> {
			new Vector2(-1, -1),							// 地上から空中に行くためのダミーの目標値
			new Vector2(halfLength + (int)(11*mag), halfLength + (int)(11*mag)),
			new Vector2(halfLength - (int)(11*mag), halfLength - (int)(11*mag)),
			new Vector2(halfLength - (int)(5*mag), halfLength + (int)(5*mag)),
			new Vector2(halfLength + (int)(5*mag), halfLength + (int)(5*mag)),
			new Vector2(halfLength + (int)(5*mag), halfLength - (int)(5*mag)),
			new Vector2(halfLength - (int)(5*mag), halfLength - (int)(5*mag)),
			new Vector2(halfLength, halfLength),
		};

		// Starts the route. setNextGoal can raise isDoAction, which is forced off right after.
		goalIndex = 0;
		setNextGoal();

		isDoAction = false;
	}

	//-----------------------------------------------------------
	//【関数】初期動作設定
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】初期化直後の動作設定
	//-----------------------------------------------------------
	public override void setup()
	{
		// Each entry binds a callback to an animation name and a time, given by the table's action
		// wait or by FrameToSec. Several entries may share one animation; grd_attack3 fires three
		// callbacks around its action wait, and fly_attack2_2 fires Left, Right, then Center one
		// step apart.
		List<AnimationEventParam> animationEvent =
			new List<AnimationEventParam> {
				//遭遇イベント
				new AnimationEventParam("appearance",
					bossBase_.AnimationTable.getAction_wait("appearance"),
					onAppearanceEvent),
				//地上へ降りる
				new AnimationEventParam("fly_to_grd",
					bossBase_.AnimationTable.getAction_wait("fly_to_grd"),
					onAppearanceEvent),
				//空中へ上がる
				new AnimationEventParam("grd_to_fly",
					bossBase_.AnimationTable.getAction_wait("grd_to_fly"),
					onToFlyEvent),

				//地上移動
				new AnimationEventParam("grd_move1",
					FrameToSec(0, 20),
					onWalkLegGround_eventL1),
				new AnimationEventParam("grd_move1",
					FrameToSec(0,24),
					onWalkLegGround_eventR2),
				new AnimationEventParam("grd_move1",
					FrameToSec(1, 20),
					onWalkLegGround_eventR1),
				new AnimationEventParam("grd_move1",
					FrameToSec(1,24),
					onWalkLegGround_eventL2),
				new AnimationEventParam("grd_rotation_r",
					FrameToSec(0,20),
					onRotateLegGround_eventL1),
				new AnimationEventParam("grd_rotation_r",
					FrameToSec(0,24),
					onRotateLegGround_eventR2),
				new AnimationEventParam("grd_rotation_r",
					FrameToSec(1, 20),
					onRotateLegGround_eventR1),
				new AnimationEventParam("grd_rotation_r",
					FrameToSec(1,24),
					onRotateLegGround_eventL2),
				new AnimationEventParam("grd_rotation_l",
					FrameToSec(0, 20),
					onRotateLegGround_eventR1),
				new AnimationEventParam("grd_rotation_l",
					FrameToSec(0, 24),
					onRotateLegGround_eventL2),
				new AnimationEventParam("grd_rotation_l",
					FrameToSec(1, 20),
					onRotateLegGround_eventL1),
				new AnimationEventParam("grd_rotation_l",
					FrameToSec(1, 24),
					onRotateLegGround_eventR2),
				new AnimationEventParam("grd_counter_rarm",
					bossBase_.AnimationTable.getAction_wait("grd_counter_rarm"),
					onGroundCounter_EventR1),
				new AnimationEventParam("grd_counter_larm",
					bossBase_.AnimationTable.getAction_wait("grd_counter_larm"),
					onGroundCounter_EventL1),
				new AnimationEventParam("grd_counter_rleg",
					bossBase_.AnimationTable.getAction_wait("grd_counter_rleg"),
					onGroundCounter_EventR2),
				new AnimationEventParam("grd_counter_lleg",
					bossBase_.AnimationTable.getAction_wait("grd_counter_lleg"),
					onGroundCounter_EventL2),

				new AnimationEventParam("grd_attack1",
					bossBase_.AnimationTable.getAction_wait("grd_attack1"),
					onAttack1GrdEvent),
				new AnimationEventParam("grd_attack2_1",
					bossBase_.AnimationTable.getAction_wait("grd_attack2_1"),
					onAttack2GrdEvent),
				new AnimationEventParam("grd_attack3",
					bossBase_.AnimationTable.getAction_wait("grd_attack3")-1.04f,
					onAttack3_1Event),
				new AnimationEventParam("grd_attack3",
					bossBase_.AnimationTable.getAction_wait("grd_attack3"),
					onAttack3_2Event),
				new AnimationEventParam("grd_attack3",
					bossBase_.AnimationTable.getAction_wait("grd_attack3")+0.075f,
					onAttack3_3Event),

				//空中のwait
				// カメラ以外の演出はしない
				new AnimationEventParam("fly_idle",
					bossBase_.AnimationTable.getAction_wait("fly_idle"),
					onWaitFlyEvent),
				new AnimationEventParam("fly_move1",
					bossBase_.AnimationTable.getAction_wait("fly_move1"),
					onWaitFlyEvent),

				// カメラ以外の演出はしない
				new AnimationEventParam("fly_rotation_r",
					bossBase_.AnimationTable.getAction_wait("fly_rotation_r"),
					onWaitFlyEvent),

				// カメラ以外の演出はしない
				new AnimationEventParam("fly_rotation_l",
					bossBase_.AnimationTable.getAction_wait("fly_rotation_l"),
					onWaitFlyEvent),

				new AnimationEventParam("fly_attack1_2",
					bossBase_.AnimationTable.getAction_wait("fly_attack1_2"),
					onAttack1FlyEvent),
				new AnimationEventParam("fly_attack2_0",
					bossBase_.AnimationTable.getAction_wait("fly_attack2_0") + FrameToSec(0,1),
					onAttack2FlyEvent),
				new AnimationEventParam("fly_attack2_2",
					bossBase_.AnimationTable.getAction_wait("fly_attack2_2") + FrameToSec(0,1),
					onAttack2FlyEvent_Left),
				new AnimationEventParam("fly_attack2_2",
					bossBase_.AnimationTable.getAction_wait("fly_attack2_2") + FrameToSec(0,3),
					onAttack2FlyEvent_Right),
				new AnimationEventParam("fly_attack2_2",
					bossBase_.AnimationTable.getAction_wait("fly_attack2_2") + FrameToSec(0,5),
					onAttack2FlyEvent_Center),
				new AnimationEventParam("fly_attack3_2",
					bossBase_.AnimationTable.getAction_wait("fly_attack3_2"),
					onAttack3FlyEvent),

				//スタンイベント（地上、空中ともに使用）
				new AnimationEventParam("fly_stun",
					bossBase_.AnimationTable.getAction_wait("fly_stun"),
					onDamageEvent),

				//死亡イベント
				new AnimationEventParam("grd_dead",
					bossBase_.AnimationTable.getAction_wait("grd_dead"),
					onDead1_2Event),
				new AnimationEventParam("fly_dead",
					bossBase_.AnimationTable.getAction_wait("fly_dead"),
					onDead1_2Event),
			};

		// Assigned before setMotionEvents so the host holds the same list that is then registered.
		bossBase_.animationEvent = animationEvent;

		//初回戦闘前イベント
		bossBase_.ActivityController.play("onInitialWait", () => {
		});

		//ノード取得
		createBossNode();

		// Must exist before any walk or rotate event; the leg handlers look up the feet again if
		// an entry is null.
		legs = new List<Transform> {
				bossBase_.findNode("L_lega_3") ,
				bossBase_.findNode("L_legb_3") ,
				bossBase_.findNode("R_lega_3") ,
				bossBase_.findNode("R_legb_3") ,
		};

		//ステータス確定
		onAttack1 = onAttack1_grd_;
		// Ground attacks to match the starting setup; switchMoveType replaces them on each mode
		// change.
		onAttack2 = onAttack2_grd_;
		onAttack3 = onAttack3_grd_;

		//イベント作成
		setMotionEvents(animationEvent);

		//攻撃
		bossBase_.Range = PoliticRange.Ground | PoliticRange.Sky;
		// The first onWalkSequence2 pass starts with a searching walk rather than an attack.
		isSearching_ = false;

		grd_dp = DamageParameter.createFromMonster("monster99_0002");
		fly_dp = DamageParameter.createFromMonster("monster99_0003");

		// Both templates are marked as defense-side damage, the same as legDamage_ below.
		grd_dp.event_.attackerSide_ = Side.Type.Defense;
		fly_dp.event_.attackerSide_ = Side.Type.Defense;
		// damageParam is not read again in the shown code; mode values reach
		// bossBase_.DamageParameter through switchMoveType.
		damageParam = fly_dp;

		// attack2用のエフェクト作成
		createAttackEffect();

		// Initial facing: yaw of -135° about the up axis.
		bossBase_.Rotation = Quaternion.Euler(new Vector3(0, -135, 0));

		shakeRate_ = shakeRate_g;

		// Stun threshold is 10% of max HP, truncated; for example, MaxHp 12345 gives 1234.
		bossBase_.StunRemain = (int)( bossBase_.MaxHp * 0.1 );	// 10%で初期化

		// Flying shadow is 75% of the model's default scale, and the ground shadow is the default
		// scale.
		fly_shadowSize_ = bossBase_.Model.ShadowScale * 0.75f;
		grd_shadowSize_ = bossBase_.Model.ShadowScale;

		bossBase_.Model.ShadowScale = fly_shadowSize_;

		// Footstep damage hits both ground and sky ranges with an attack value of 1.
		legDamage_ = DamageParameter.createFromEffect("effect01_0010");
		legDamage_.event_.attackerSide_ = Side.Type.Defense;
		legDamage_.base_.range_ = (int)(PoliticRange.Ground | PoliticRange.Sky);
		legDamage_.attack_.attack_ = 1;

		bossBase_.isStunDamage_ = true;
		bossBase_.isStunState = false;

		// Idle motion the base class returns to; switchMoveType updates it with each mode change.
		endIdleMotion_ = "fly_idle";

		counterCnt = 0;

		//空中攻撃２ターゲットノード作成
		leftArmNode_ = bossBase_.findNode(LeftArmNode_g);
		// Arm emitters cached for the flying attacks and counters; onAttack1GrdEvent looks them up
		// again each time.
		rightArmNode_ = bossBase_.findNode(RightArmNode_g);
		flyAttack2Points_ = new List<PoliticMonsterTargetNode>();
		// Each node gets its own GameObject placed at the arm, starts inactive, and has
		// PoliticRange.None. The moveTarget coroutine drives it later.
		for( int i = 0 ; i < 2 ; i++ ){
			string name = "leftTarget" + i.ToString();
			GameObject go = new GameObject( name );
			go.transform.position = leftArmNode_.position;
			PoliticMonsterTargetNode targetNode = new PoliticMonsterTargetNode(bossBase_, name, PoliticRange.None, 100);
			targetNode.resetNode(go.transform);
			targetNode.IsActive = false;
			flyAttack2Points_.Add (targetNode);
		}
		for( int i = 0 ; i < 2 ; i++ ){
			string name = "rightTarget" + i.ToString();
			GameObject go = new GameObject( name );
			go.transform.position = rightArmNode_.position;
			PoliticMonsterTargetNode targetNode = new PoliticMonsterTargetNode(bossBase_, name, PoliticRange.None, 100);
			targetNode.resetNode(go.transform);
			targetNode.IsActive = false;
			flyAttack2Points_.Add (targetNode);
		}

		//強制行動の登録
		List<ForceMotionParam> forceMotion =
			new List<ForceMotionParam> {
				// 地上行動
				new ForceMotionParam("onWalkSequence2"),
				new ForceMotionParam("onCounter"),
				new ForceMotionParam("onWatchWalk"),
				new ForceMotionParam("onSerchingWalk"),
				new ForceMotionParam("onMove"),
				new ForceMotionParam("onAttackWalk"),
				new ForceMotionParam("onSwitchMoveType"),
				new ForceMotionParam("onStun"),
				new ForceMotionParam("onBackstep"),
				new ForceMotionParam("onAttack1_grd_"),
				new ForceMotionParam("onAttack2_grd_"),
				new ForceMotionParam("onAttack3_grd_"),
				// 空中行動
				new ForceMotionParam("onAttack1_fly_"),
				new ForceMotionParam("onAttack2_fly_"),
				new ForceMotionParam("onAttack3_fly_"),

				// 被ダメージ
				new ForceMotionParam("onDamage"),
				new ForceMotionParam("onDead"),
				new ForceMotionParam("onIdle"),

				new ForceMotionParam("onBrokenWeakPoint"),
			};

		// Names here must match the strings each coroutine passes to sendForceAction.
		createForceAction(forceMotion);

		// Starting idle action; setHostBehavior may replace it.
		bossBase_.ActivityController.setIdleAction("onIdleWait");
	}

	/// <summary>
	/// Only the host runs the decision loop (onIdle → onWalkSequence2); other clients loop the idle
	/// motion. Both use a looping idle action.
	/// </summary>
	public override void setHostBehavior(){
		if (bossBase_.getHost()) {
			bossBase_.ActivityController.setIdleAction("onIdle");
		} else {
			bossBase_.ActivityController.setIdleAction("onIdleWait");
		}
		bossBase_.ActivityController.setIdleLoop (true);
	}


	//-----------------------------------------------------------
	//【関数】初回接触
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public override IEnumerator onFirstContact()
	{
		// 再接触時のBGM復帰
		PoliticQuestSettings qs = Singleton<PoliticQuestSettings>.Instance;
		string bgmName = qs.BgmName;
		// Restarts the quest BGM when contact is made again.
		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmName, 0f, -1f, true, delegate { });

		// Tells onAppearance to skip its own entrance animation, which onFirstAppearance replaces.
		isFirstTime_ = true;
		IEnumerator e = onFirstAppearance();
		while(e.MoveNext()){
			yield return null;
		}
	}

	/// <summary>
	/// Scripted entrance timed with elapsedFrame_. The boss waits 2 s far above its spot while the
	/// camera focuses. A 3 s shake grows the shadow. It then drops from 200 units above and lands,
	/// playing the landing effect. Next comes grd_attack1, which shows the name and starts a white
	/// fade at 3 s. The sequence ends back in grd_idle with the fader cleared 1.5 s later.
	/// </summary>
	public IEnumerator onFirstAppearance(){
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;

		Boss_param_TableAccessor paramTbl =
			new Boss_param_TableAccessor(
				"boss_param_02"
			);

		Fader fader = ServiceLocator<Fader>.Instance;
		//ボスのidの取得

		string bynameId = paramTbl.getName(bossBase_.bossName_);
		string name = msgTable_.getMessage(bynameId);

		// ボス名演出用クラスを作る
		BossBehaviorBase.BossNameEffecter nameObj
			= new BossBehaviorBase.BossNameEffecter(name, "0.9,0.2,0.80,1");

		// Kept so the boss can be put back after being lifted out of view.
		Vector3 startPos = bossBase_.Position;

		bossBase_.AnimationController.play("grd_idle", bossBase_.TimeScale);

		// elapsedFrame_ is reset before each timed phase, so each loop below measures from the
		// start of its own phase.
		elapsedFrame_ = 0;
		//カメラフォーカス
		setCameraFocus(bossBase_.Position, 100.0f);
		bossBase_.Position = new Vector3(bossBase_.Position.x, bossBase_.Position.y + 30500, bossBase_.Position.z);	// fly_nullの高さ30500m

		// The shadow starts empty and grows during the shake, so the drop is foreshadowed on the
		// ground.
		bossBase_.Model.ShadowScale = 0f;

		//遭遇演出
		while(FixedFrameToSec(elapsedFrame_) < 2 ){
			yield return null;
		}

		int seq = 0;
		elapsedFrame_ = 0;
		float waitBeeTime = 3.0f;
		shakeCamera(8f,waitBeeTime);
		while(FixedFrameToSec(elapsedFrame_) < waitBeeTime ){
			// The shadow grows 0.02 per frame and is capped at the ground scale. For example, a
			// ground scale of 2 is reached after 100 frames, within the 3 s phase.
			bossBase_.Model.ShadowScale = Mathf.Min(bossBase_.Model.ShadowScale + 0.02f, grd_shadowSize_);
			yield return null;
		}
		elapsedFrame_ = 0;
		// Shown 200 units above the start for about 0.04 s of fixed frames before snapping onto
		// the ground.
		bossBase_.Position = new Vector3(startPos.x, startPos.y+200f, startPos.z);
		while(FixedFrameToSec(elapsedFrame_) < 0.04 ) {
			yield return null;
		}
		bossBase_.Position = startPos;
		shakeCamera(64f,1f);

		bossBase_.zoomCnt = 1;
		// Reuses the ground attack 3 impact, which shakes the camera and plays its effect at the
		// boss, as the landing effect.
		onAttack3_2Event();
		bossBase_.Model.ShadowScale = grd_shadowSize_;

		// elapsedFrame_ is not reset after the 0.04 s wait, so this 2.5 s counts from before the
		// landing.
		while (FixedFrameToSec(elapsedFrame_) < 2.5f) {
			yield return null;
		}
		bossBase_.AnimationController.play("grd_attack1", bossBase_.TimeScale);
		float animTime = bossBase_.AnimationController.getAnimLength("grd_attack1");
		elapsedFrame_ = 0;

		// seq moves 0→10→20 so the name display and the white fade each start only once, even
		// though the loop checks every frame.
		while(FixedFrameToSec(elapsedFrame_) < animTime){
			// ボスの名前表示
			if(FixedFrameToSec(elapsedFrame_) > 0.5f && seq == 0){
				nameObj.play();
				seq = 10;
			}
			if( FixedFrameToSec(elapsedFrame_) > 3f &&  seq == 10){
				fader.setColor(255.0F, 255.0F, 255.0F);
				fader.play(1.0F, 1.0F, true, null);
				seq = 20;
			}
			yield return null;
		}

		while(fader.IsRunning) yield return null;

		// Name text is removed only after the fader finishes.
		elapsedFrame_ = 0;
		nameObj.destroyFont();

		bossBase_.AnimationController.play("grd_idle", bossBase_.TimeScale);
		elapsedFrame_ = 0;

		// カメラが戻ってからフェードインさせると発光が残ることがあるため、戻る前からフェードインさせる
		while (FixedFrameToSec(elapsedFrame_) < 1.5f) {
			yield return null;
		}
		fader.play(0.0F, 0.0F, true, null);
	}


	/// <summary>
	/// Shared by "appearance" and "fly_to_grd": a heavy shake plus the landing impact effect.
	/// </summary>
	public void onAppearanceEvent()
	{
		shakeCamera(64f,1f);
		onAttack3_2Event();
	}

	/// <summary>
	/// Footprint effect placed on the ground plane (y = 0) under the foot. legDamage_ lets it deal
	/// the footstep damage.
	/// </summary>
	private void onWalkLFootGraundEffect( Transform node )
	{
		Vector3 position = node.position;
		position.y = 0;
		map_.EffectPlayer.play( "eff_bo01_0018"	, position, Quaternion.identity, legDamage_);
	}

	private void onWalkRFootGraundEffect( Transform node )
	{
		Vector3 position = node.position;
		position.y = 0;
		map_.EffectPlayer.play( "eff_bo01_0019"	, position, Quaternion.identity, legDamage_);
	}

	/// <summary>
	/// Shared by the grd_move1 timing callbacks. If the stored foot is null, all four feet are
	/// looked up again. The foot is then routed by bit 2 of the id; for example, R2 (3 = 0b11) goes
	/// to the right-foot effect and L2 (1) to the left one.
	/// </summary>
	private void onWalkLegGround_event( LEG_ID id )
	{
		shakeCamera(16f,0.5f);

		if( legs[(int)id] == null ){
			legs[0] = bossBase_.findNode("L_lega_3");
			legs[1] = bossBase_.findNode("L_legb_3");
			legs[2] = bossBase_.findNode("R_lega_3");
			legs[3] = bossBase_.findNode("R_legb_3");
		}

		if( (id & LEG_ID.R1) == LEG_ID.R1 ){
			onWalkRFootGraundEffect( legs[(int)id] );
		} else {
			onWalkLFootGraundEffect( legs[(int)id] );
		}
	}

	/// <summary>
	/// Same routing as the walk handler with a lighter shake. grd_rotation_l binds the feet in the
	/// mirrored order of grd_rotation_r.
	/// </summary>
	private void onRotateLegGround_event( LEG_ID id )
	{
		shakeCamera(10f,0.3f);

		if( legs[(int)id] == null ){
			legs[0] = bossBase_.findNode("L_lega_3");
			legs[1] = bossBase_.findNode("L_legb_3");
			legs[2] = bossBase_.findNode("R_lega_3");
			legs[3] = bossBase_.findNode("R_legb_3");
		}

		if( (id & LEG_ID.R1) == LEG_ID.R1 ){
			onWalkRFootGraundEffect( legs[(int)id] );
		} else {
			onWalkLFootGraundEffect( legs[(int)id] );
		}
	}

	/// <summary>
	/// Lift-off effect on the ground under the boss.
	/// </summary>
	public void onToFlyEvent()
	{
		Vector3 pos =  bossBase_.Position;
		pos.y = 0;
		map_.EffectPlayer.play("eff_bo01_0022",
							pos,
							Quaternion.identity);
	}

	private void onWalkLegGround_eventL1()
	{
		onWalkLegGround_event( LEG_ID.L1 );
	}

	private void onWalkLegGround_eventL2()
	{
		onWalkLegGround_event( LEG_ID.L2 );
	}

	private void onWalkLegGround_eventR1()
	{
		onWalkLegGround_event( LEG_ID.R1 );
	}

	private void onWalkLegGround_eventR2()
	{
		onWalkLegGround_event( LEG_ID.R2 );
	}


	private void onRotateLegGround_eventL1()
	{
		onRotateLegGround_event( LEG_ID.L1 );
	}

	private void onRotateLegGround_eventL2()
	{
		onRotateLegGround_event( LEG_ID.L2 );
	}

	private void onRotateLegGround_eventR1()
	{
		onRotateLegGround_event( LEG_ID.R1 );
	}

	private void onRotateLegGround_eventR2()
	{
		onRotateLegGround_event( LEG_ID.R2 );
	}

	/// <summary>
	/// Counter impact from the tail emitter.
	/// </summary>
	private void onCounter_TailGroundEffect( Transform node )
	{
		Vector3 position = node.position;
		map_.EffectPlayer.play( "eff_bo01_0033", position, Quaternion.identity);
	}

	private void onCounter_ArmGroundEffect( Transform node )
	{
		Vector3 position = node.position;
		map_.EffectPlayer.play( "eff_bo01_0032", position, Quaternion.identity);
	}

	/// <summary>
	/// Chooses the emitter from the id's arithmetic. Even ids (L1, R1) are arms, and id/2 == 0 (L1,
	/// L2) is the left side. For example, R1 (2) gives the right arm, and odd ids (L2, R2) use the
	/// tail node with the tail effect.
	/// </summary>
	private void onCounterEvent( LEG_ID leg )
	{
		bool isArm = (int)leg % 2 == 0;
		bool isLeft = (int)leg / 2 == 0;
		Transform node = bossBase_.transform;
		if( isArm ){
			if( isLeft ){
				node = leftArmNode_;
			} else {
				node = rightArmNode_;
			}
			onCounter_ArmGroundEffect(node);
		} else {
			node = bossBase_.findNode(TailNode_g);
			onCounter_TailGroundEffect(node);
		}
	}

	private void onGroundCounter_EventL1()
	{
		onCounterEvent(LEG_ID.L1);
	}

	private void onGroundCounter_EventL2()
	{
		onCounterEvent(LEG_ID.L2);
	}

	private void onGroundCounter_EventR1()
	{
		onCounterEvent(LEG_ID.R1);
	}

	private void onGroundCounter_EventR2()
	{
		onCounterEvent(LEG_ID.R2);
	}

	/// <summary>
	/// Plays the ground attack 1 effect at the midpoint of the two arm emitters. For example, arms
	/// at (0,0,0) and (10,0,0) give (5,0,0).
	/// </summary>
	public void onAttack1GrdEvent()
	{
		shakeCamera(32f,0.5f);

		Vector3 leftArmPos = bossBase_.findNode(LeftArmNode_g).position;
		Vector3 rightArmPos = bossBase_.findNode(RightArmNode_g).position;

		Vector3 mzlPos = leftArmPos + (rightArmPos - leftArmPos) * 0.5f;

		playAttackEffect("grd_attack1", mzlPos);
	}

	/// <summary>
	/// Tail sweep angle for the current ground attack 2 shot. onAttack2_grd_ sets it before each
	/// grd_attack2_1 motion, whose event reads it here.
	/// </summary>
	Quaternion grdAtk2_angleQua_ = Quaternion.identity;

	//バウンドしながら進む
	public void onAttack2GrdEvent()
	{
		// Fired once per grd_attack2_1 motion.
		shakeCamera(12f,0.5f);

		Transform tailNode = bossBase_.findNode(TailNode_g);
		Vector3 tailPos = tailNode.position;
		// Target is 1000 units from the tail along the tail angle, flattened to the ground.
		Vector3 targetPos = getForwardOffsetPosition(tailPos, grdAtk2_angleQua_, attack2Range_g);
		targetPos.y = 0;

		// The rotation is built in screen space. Both points are projected to the viewport,
		// viewport y is moved into z and y is zeroed, so the direction lies in the XZ plane. For
		// example, tail (0.5,0.4) and target (0.5,0.8) give direction (0,0,1), so the effect's up
		// axis is turned to forward.
		var screenTailPos = map_.MapCamera.camera.WorldToViewportPoint(tailPos);
		var screenTargetPos = map_.MapCamera.camera.WorldToViewportPoint(targetPos);
		screenTailPos.z = screenTailPos.y;
		screenTailPos.y = 0;
		screenTargetPos.z = screenTargetPos.y;
		screenTargetPos.y = 0;
		Vector3 dir = (screenTargetPos - screenTailPos).normalized;
		var effectRotation = Quaternion.FromToRotation(Vector3.up, dir);

		// ダメージ削除　直接ダメージに変更
		map_.EffectPlayer.ParticlePlayer.play("bos_particle_0023.bin"	, tailPos, Vector3.one , Color.white);

		// Effect and sound come from the grd_attack2 entry of atkEffectList. An empty id skips
		// that part.
		BossBehaviorBase.AttackEffectParam eff = atkEffectList["grd_attack2"];
		// エフェクトを生成する
		if (eff.effectId_ != string.Empty)
		{
			PoliticMap tmpMap = ServiceLocator<PoliticMap>.Instance;
			tmpMap.EffectPlayer.play(eff.effectId_, tailPos, effectRotation, targetPos, eff.dp_ , null);
		}

		// サウンドを再生する
		if (eff.soundId_ != string.Empty)
		{
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			soundPlayer.sePlay(eff.soundId_);
		}

	}

	/// <summary>
	/// Flying attack 1 strikes from the tail emitter.
	/// </summary>
	public void onAttack1FlyEvent()
	{
		shakeCamera(32f,0.5f);

		playAttackEffect("fly_attack1", bossBase_.findNode(TailNode_g).position);
	}

	/// <summary>
	/// Ground effect under the flying boss; bound to the idle, move and rotation motions in flight.
	/// </summary>
	public void onWaitFlyEvent()
	{
		Vector3 pos =  bossBase_.Position;
		pos.y = 0;
		map_.EffectPlayer.play("eff_bo01_0017",
							pos,
							Quaternion.identity);
	}

	/// <summary>
	/// Third shot: straight from each muzzle to its recorded ground target. Each completion
	/// callback stops that side's target marker and clears its handle.
	/// </summary>
	public void onAttack2FlyEvent_Center()
	{
		// The left marker is stopped through its own handle, and the right marker through the
		// effect player.
		playAttackEffect("fly_attack2", mzlPosL, targetPosL, () => {
			if( null != lHandle ){
				lHandle.stop();
				lHandle = null;
			}
		});
		playAttackEffect("fly_attack2", mzlPosR, targetPosR, () => {
			if( null != rHandle ){
				map_.EffectPlayer.stop( rHandle );
				rHandle = null;
			}
		});
	}

	/// <summary>
	/// First side shot: yaw -45° combined with the roll constant, offset 600 units from each muzzle
	/// and flattened. Each projectile's target node then slides from this point to the straight
	/// target.
	/// </summary>
	public void onAttack2FlyEvent_Left()
	{
		Quaternion quat =
			Quaternion.AngleAxis(-45f, Vector3.up) *
			Quaternion.AngleAxis(flyAtk2_bulletAngle_g, Vector3.forward);
		var lt = getForwardOffsetPosition( mzlPosL, quat, attack3Range_g );
		lt.y = 0;
		var rt = getForwardOffsetPosition( mzlPosR, quat, attack3Range_g );
		rt.y = 0;
		onAttackFly2Eff( flyAttack2Points_[0], mzlPosL, lt, targetPosL );
		onAttackFly2Eff( flyAttack2Points_[2], mzlPosR, rt, targetPosR );
	}

	/// <summary>
	/// Mirror of the Left shot with +45° yaw, using target nodes 1 and 3.
	/// </summary>
	public void onAttack2FlyEvent_Right()
	{
		Quaternion quat =
			Quaternion.AngleAxis(+45f, Vector3.up) *
			Quaternion.AngleAxis(flyAtk2_bulletAngle_g, Vector3.forward);
		var lt = getForwardOffsetPosition( mzlPosL, quat, attack3Range_g );
		lt.y = 0;
		var rt = getForwardOffsetPosition( mzlPosR, quat, attack3Range_g );
		rt.y = 0;
		onAttackFly2Eff( flyAttack2Points_[1], mzlPosL, lt, targetPosL );
		onAttackFly2Eff( flyAttack2Points_[3], mzlPosR, rt, targetPosR );
	}

	/// <summary>
	/// Runs at the start of fly_attack2_0. It records the muzzle and ground target positions that
	/// the three fly_attack2_2 events read, and it shows markers there, so it must fire before
	/// them.
	/// </summary>
	public void onAttack2FlyEvent()
	{
		shakeCamera(10f,0.5f);

		mzlPosL = leftArmNode_.position;
		mzlPosR = rightArmNode_.position;
		// Targets are 600 units ahead of each muzzle and flattened to the ground.
		targetPosL = getForwardOffsetPosition(mzlPosL, attack3Range_g);
		targetPosR = getForwardOffsetPosition(mzlPosR, attack3Range_g);
		targetPosL.y = 0;
		targetPosR.y = 0;

		lHandle = map_.EffectPlayer.play( "eff_bo01_0029"	, targetPosL, Quaternion.identity	);
		rHandle = map_.EffectPlayer.play( "eff_bo01_0029"	, targetPosR, Quaternion.identity	);
	}

	/// <summary>
	/// Launches a homing effect aimed at the target node. The node's movement runs as a coroutine
	/// on the effect, so it runs only while that effect is active.
	/// </summary>
	private void onAttackFly2Eff( PoliticMonsterTargetNode node, Vector3 mzlPos, Vector3 startTargetPos, Vector3 endTargetPos )
	{
		PoliticEffectBody peb = playAttackEffect( "fly_attack2"	, mzlPos, node, 0, null );
		peb.StartCoroutine( moveTarget( node.getNode(), peb, mzlPos.y, startTargetPos, endTargetPos ) );
	}

	/// <summary>
	/// Ties the target to the projectile's height. The ratio is current height over muzzle height,
	/// so at launch the target sits at the side point and it slides toward the straight target as
	/// the projectile falls. For example, a muzzle at 300 and a projectile at 150 put the target
	/// midway. Vector3.Lerp clamps the ratio to 0..1.
	/// </summary>
	private IEnumerator moveTarget( Transform target, PoliticEffectBody peb, float baseHeight, Vector3 startTargetPosition, Vector3 endTargetPosition )
	{
		Vector3 position = peb.Position;
		float ratio = position.y / baseHeight;
		while(peb.IsActive){
			position = peb.Position;
			ratio = position.y / baseHeight;
			target.position = Vector3.Lerp( endTargetPosition, startTargetPosition, ratio );
			yield return null;
		}
	}

	/// <summary>
	/// Strike counter for the chained flying attack 3; it is reset to 1 once the chain ends.
	/// </summary>
	int cnt = 1;

	/// <summary>
	/// Called by the fly_attack3_2 event and then passed as each effect's callback. With cnt at 1,
	/// 2, 3 and 4 the offsets are 120, 240, 360 and 480 units. The fourth call passes a null
	/// callback and resets cnt.
	/// </summary>
	public void onAttack3FlyEvent()
	{
		shakeCamera(32f,0.5f);
		System.Action act = onAttack3FlyEvent;
		if (cnt > flyAttack3Count_g) act = null;
		playAttackEffect("fly_attack3_2", getForwardOffsetPosition(flyAttack3Range_g*cnt),act);
		if (cnt > flyAttack3Count_g)
			cnt = 1;
		else
			cnt++;
	}

	/// <summary>
	/// Wind-up shake 1.04 s before grd_attack3's action wait.
	/// </summary>
	public void onAttack3_1Event()
	{
		shakeCamera(8f,0.3f);
	}

	/// <summary>
	/// Ground attack 3 impact at the boss. onAppearanceEvent and the scripted entrance reuse it as
	/// a landing effect.
	/// </summary>
	public void onAttack3_2Event()
	{
		shakeCamera(64f,0.5f);

		playAttackEffect("grd_attack3", bossBase_.Position);
	}

	/// <summary>
	/// Follow-up shake 0.075 s after the impact.
	/// </summary>
	public void onAttack3_3Event()
	{
		shakeCamera(16f,0.5f);
	}

	/// <summary>
	/// Bound to fly_stun, which plays in both modes. It adds a shake, an impact effect and a sound.
	/// </summary>
	public void onDamageEvent()
	{
		shakeCamera(24f,0.5f);

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.EffectPlayer.play( "effect01_0010", bossBase_.Position, Quaternion.identity);

		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		sound.sePlay("Boss_walk_00");
	}

	/// <summary>
	/// Not bound in setup; onDead1_2Event serves both death motions.
	/// </summary>
	public void onDead1_1Event()
	{
		shakeCamera(8f,0.3f);

		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		sound.sePlay("Boss_walk_01");
	}

	public void onDead1_2Event()
	{
		shakeCamera(64f,1f);

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.EffectPlayer.play( "effect01_0010", bossBase_.Position, Quaternion.identity);
		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		sound.sePlay("Boss_walk_01");
	}

	//-----------------------------------------------------------
	//【関数】戦闘前wait処理
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public IEnumerator onInitialWait()
	{
		//戦闘開始前から、ボスのセッティング（移動させる、回転させるなど）開始するならここから
		//戦闘開始前に、モーション再生して、ボスの外見調整などしたい場合はここから
		string animationName = "init_wait";
		// Holds init_wait until the clan gate reports the battle started, whether a local player
		// or another player started it.
		bossBase_.AnimationController.play( animationName, bossBase_.TimeScale);

		//戦闘開始まで待つ  他者がスタートさせた場合もその地点で、ローカルもスタートさせる
		while(!PoliticBrains.ClanGate.isStartBattle()){
			yield return null;
		}

		//開始時間は、"いつ戦闘が開始したか"で、常に同じ動きをさせたいのでこの時点から0フレームの数えはじめる
		elapsedFrame_ = 0;


		//出現
		IEnumerator e = onAppearance();
		// Runs the entrance as a sub-step so this coroutine ends when the entrance ends.
		while(e.MoveNext()){
			yield return null;
		}
	}

	//-----------------------------------------------------------
	//【関数】出現
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public IEnumerator onAppearance()
	{
		// After onFirstContact the entrance was already shown, so only the current weak point is
		// marked.
		if( isFirstTime_ ){
			nowWeak.CurrentWeak = true;
		} else {
			//初回戦闘前演出
			string animationName = "appearance";
			// Per-frame shadow step during the appearance motion. For example, from 1.0 toward 2.0
			// with fixedDeltaTime 0.02 gives 0.01 per frame, full after 100 frames.
			float shadowDef = (grd_shadowSize_ - bossBase_.Model.ShadowScale) * (Time.fixedDeltaTime / 2);

			bool isFinish = false;
			bossBase_.AnimationController.play( animationName, bossBase_.TimeScale, () => {
				isFinish = true;
			});

			while( isFinish == false ){ 	// モーションが終わるまで待つ
				bossBase_.Model.ShadowScale += shadowDef;
				yield return null;
			}
		}
		// Snaps to the exact ground scale in case the motion ends before or after the ramp.
		bossBase_.Model.ShadowScale = grd_shadowSize_;
		// Sets up ground mode; its motion name is not played here.
		switchMoveType();
		elapsedFrame_ = 0;
	}

	// As in BossBehavior_01_0002: the weak point is held at 1 HP, then onDamage (before the last one) or the broken reaction plays.
	public override void breakWeakPoint(PoliticMonsterTargetNode target) {
		// The weak point keeps 1 HP and stops counting as weak, so further hits cannot finish it
		// through this path.
		if (isBroken_ || nowWeak == null) return;
		nowWeak.HpL = 1; nowWeak.IsWeak = false; nowWeak.breakClear();
		ServiceLocator<PoliticMap>.Instance.EffectPlayer.play("eff_te01_0004", nowWeak.WorldPosition, Quaternion.identity, null);
		brokenMotion = nowWeak.brokenMotion_;
		// Chooses onDamage when the next weak point is the last or beyond. For example, with 4
		// weak points, weakIndex 2 gives 3 >= 3.
		if (weakIndex + 1 >= (WeakList.Count - 1)) bossBase_.ActivityController.play("onDamage", () => { setNextWeakPoint(); });
		else bossBase_.ActivityController.play("onBrokenWeakPoint", () => { });
		bossBase_.playWeakMotion("in", 0.0f);
		setNextWeakPoint();
	}

	//-----------------------------------------------------------
	//【関数】弱点破壊時処理
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public override IEnumerator onBrokenWeakPoint()
	{
		// Entered from breakWeakPoint or as a force action; the isBroken_ check below blocks a
		// second run while one motion plays.
		sendForceAction("onBrokenWeakPoint");

		if( isBroken_ )
			yield break;

		// The current weak point's own motion takes priority over the one breakWeakPoint stored;
		// an empty result skips the motion.
		string brokenMotinoName = brokenMotion;
		if( nowWeak != null && nowWeak.brokenMotion_ != string.Empty )
			brokenMotinoName = nowWeak.brokenMotion_;

		// ブロークンモーション再生
		if ( StringUtil.isNotEmpty(brokenMotinoName) )
		{
			isBroken_ = true;
			e_ = onMotionWait( brokenMotinoName );
			while (e_.MoveNext()) {
				yield return null;
			}
			isBroken_ = false;
		}
	}

	//-----------------------------------------------------------
	//【関数】えさ撒きで行く動作
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public override IEnumerator onIdle(){
		// Host idle action: runs the main decision loop.
		sendForceAction("onIdle");

		IEnumerator e = onWalkSequence2();
		while(e.MoveNext()){
			yield return null;
		}
	}

	/// <summary>
	/// Endless turn-then-advance loop over the goal route.
	/// </summary>
	public IEnumerator onRotation(){
		while (true) {
			IEnumerator e = onLookAt( moveMode_ + "rotation_l", moveMode_ + "rotation_r" );
			while(e.MoveNext()){
				yield return null;
			}

			setNextGoal();
		}
	}

	/// <summary>
	/// Endless idle in the current mode's motion, for idleWait_ per pass.
	/// </summary>
	public IEnumerator onIdleWait()
	{
		while( true )
		{
			IEnumerator e = onWait( moveMode_ + "idle" , idleWait_ );
			while(e.MoveNext()){
				yield return null;
			}
		}
	}

	/// <summary>
	/// Finds the goal nearest to the current TargetPosition, starting from the first entry because
	/// index is -1. If that goal equals goalIndex, the next one is taken instead. goalIndex is then
	/// set one past the chosen goal.
	/// </summary>
	void getNearGoal()
	{
		float dist = 0;
		int index = -1;

		for(int i = 0; i < goalList.Count; i++){
			float d = (goalList [i] - bossBase_.TargetPosition).sqrMagnitude;
			if (d < dist || index == -1) {
				index = i;
				dist = d;
			}
		}

		if (index == goalIndex) {
			index = (index + 1) % goalList.Count;
		}

		bossBase_.TargetPosition = goalList [index];
		goalIndex = (index + 1) % goalList.Count;
		targetPosition_ = bossBase_.TargetPosition;
	}

	/// <summary>
	/// Plays the counter motion for the current weak point's part. RaidPartsId 1–4 map to L2, L1,
	/// R2, R1. For example, id 2 gives L1, so on the ground "grd_counter_larm" plays, and its event
	/// spawns the left-arm effect. Ids above 4 play nothing.
	/// </summary>
	public IEnumerator onCounter(){
		sendForceAction("onCounter");

		PoliticMonsterTargetNode node = getNowWeakNode();
		if (node.RaidPartsId > nodeLegId.Length) {
			yield break;
		}
		LEG_ID	id = nodeLegId[ node.RaidPartsId - 1 ];
		string animName =
			moveMode_ +
			counterAnimName_[id];

		IEnumerator e = onMotionWait( animName );
		while(e.MoveNext()){
			yield return null;
		}
	}

	/// <summary>
	/// Walks toward the current route goal while facing the enemy.
	/// </summary>
	public IEnumerator onWatchWalk()
	{
		sendForceAction("onWatchWalk");
		Vector3 targetPos = bossBase_.getGrid2WorldPosition( targetPosition_ );
		return onWatchWalk( targetPos );
	}

	// 指定位置用
	public IEnumerator onWatchWalk( Vector3 walkTargetPos )
	{

		// Facing target is enemyPosition_, which onSerchingWalk or onAttack2_fly_ sets before
		// calling here.
		Vector3 targetPos = bossBase_.getGrid2WorldPosition( enemyPosition_ );

		// Turn speed always comes from the flying rotation motion.
		float speed = bossBase_.AnimationTable.getSpeed( flying_g + "rotation_l" );
		IEnumerator e = onMove1( walkTargetPos, walkRange_v, moveMode_ + "move1" );
		bool	stopRotate = false;
		// Continues until both the move is done and the turn reports finished, so the turn can
		// complete after the move stops.
		while( e.MoveNext() || !stopRotate )
		{							// 平行移動中
			if( !stopRotate ){		// 旋回停止指令が来た直後は、bossBase_の旋回が終わった状態になっている。一度だけしか呼ばないと、平行移動前の向きに合わせた状態で止まってしまう。
				Vector3 selfPos = bossBase_.Position;
				Vector3 direction = Vector3.Normalize(targetPos - selfPos);
				stopRotate = bossBase_.rotateFromVelocityXZ( direction, speed );
			}
			yield return null;
		}
	}

	/// <summary>
	/// One search step. It returns at once if serchTarget finds a target, which sets isSearching_
	/// so the next loop pass attacks. Otherwise it turns and walks toward the next route goal,
	/// checking the search each frame. On a full walk it advances the goal and clears serchWait_;
	/// it also stops early when counter_ is raised.
	/// </summary>
	public IEnumerator onSerchingWalk()
	{
		sendForceAction("onSerchingWalk");

		// serchWait_ is checked first, so serchTarget, which starts the 0.5 s cooldown when it
		// fails, is not called while the cooldown runs.
		if( !serchWait_ && serchTarget() )
			yield break;

		// 頭を向ける
		enemyPosition_ = findTarget();
		// The watch walk is used only in flight and only when findTarget gave a non-negative grid
		// position.
		bool	watchWalk = false;
		if( moveMode_ == flying_g &&
			0 <= enemyPosition_.x &&
			0 <= enemyPosition_.y ){
			watchWalk = true;
		}

		IEnumerator e;
		if( watchWalk )
		{
			// 地上から空中に行った直後にisSearching_ == trueにならないよう、方向をほんの少し変更
			Vector3 sPos = bossBase_.Position;
			sPos.y = 0;
			Vector3 tPos = bossBase_.getGrid2WorldPosition( enemyPosition_ );
			Vector3 direction = Vector3.Normalize( tPos - sPos );
			Quaternion q = Quaternion.LookRotation( direction );
			// Turns only halfway, by a 0.5 slerp between the current and enemy-facing rotations.
			direction = Quaternion.Lerp(bossBase_.Rotation, q, 0.5f) * Vector3.forward;

			e = onLookAt( moveMode_ + "rotation_l", moveMode_ + "rotation_r", direction );
			while( e.MoveNext() ){
				if( !serchWait_ && serchTarget() )
					yield break;
				yield return null;
			}
		}
		else
		{
			e = onLookAt( moveMode_ + "rotation_l", moveMode_ + "rotation_r" );
			while(e.MoveNext()){
				if( !serchWait_ && serchTarget() )
					yield break;
				yield return null;
			}
		}


		// 索敵移動
		if( watchWalk )
			e = onWatchWalk();
		else
			e = onMove();

		// Same exit checks as during the turn; the counter exit leaves the goal unchanged so the
		// route resumes later.
		while( e.MoveNext() )
		{
			if( !serchWait_ && serchTarget() )
				yield break;
			if( counter_ )
				yield break;

			yield return null;
		}

		setNextGoal();
		serchWait_= false;
	}

	/// <summary>
	/// Plain walk to the current goal with a stop range of 0.
	/// </summary>
	public IEnumerator onMove(){

		sendForceAction("onMove");

		BossAnimationController animController =
			bossBase_.AnimationController;

		// Two seconds in fixed frames, compared with the walk animation's play count.
		int counterFrame = SecToFixedFrame(2f);

		IEnumerator e = onMove1( 0f, moveMode_ + "move1" );
		while(e.MoveNext()){
			// Only in ground mode, and only once per walk; onSerchingWalk sees the flag and ends
			// the walk.
			if( !counter_ && moveMode_ == ground_g && animController.PlayCount > counterFrame ){
				counter_ = true;
			}

			yield return null;
		}
	}

	/// <summary>
	/// Locks onto findTarget's position if it is on the main grid and under 1500 world units away.
	/// The old TargetPosition is kept for restoring. A miss starts the 0.5 s search cooldown.
	/// </summary>
	bool serchTarget()
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBuildingGrid gridMap = map.Field.MainGrid;
		Vector2 target = findTarget();
		Vector3 vec = bossBase_.getGrid2WorldPosition(target) - bossBase_.Position;
		if( gridMap.isInside( target ) && vec.magnitude < 1500 ){
			prevTargetPosition_ = bossBase_.TargetPosition;
			targetPosition_ = target;
			bossBase_.TargetPosition = target;
			isSearching_ = true;
			return true;
		}


		// Runs on the host, so the cooldown continues after the calling coroutine ends.
		bossBase_.StartCoroutine( waitSerch( 0.5f ) );
		return false;
	}

	/// <summary>
	/// Raises serchWait_ for the given seconds, then clears it.
	/// </summary>
	IEnumerator waitSerch( float wait )
	{
		serchWait_ = true;
		IEnumerator e = onWait( wait );
		while(e.MoveNext()){
			yield return null;
		}
		serchWait_ = false;
	}

	/// <summary>
	/// Chooses and runs one attack. rands picks it, and a chain may keep the attack state for the
	/// next loop pass.
	/// </summary>
	public IEnumerator onAttackWalk()
	{
		sendForceAction("onAttackWalk");

		// For example, rands 550 with the target 800 units away gives attack 2. At 300 units the
		// same roll gives attack 1 and then checks for a chain, while 450 gives attack 3 and also
		// checks.
		int rands = bossBase_.brain_.Random.Range(0,1000);

		// Random small nudge to the watch-walk stop range for this attack, clamped to ±10 per
		// call.
		walkRange_v += Mathf.Clamp( bossBase_.brain_.Random.Range( 0, 5 ) - 2, -10, 10 );

		Vector3 targetWorldPos = bossBase_.getGrid2WorldPosition(targetPosition_);
		Vector3 dir = targetWorldPos - bossBase_.Position;

		IEnumerator e;
		//もし離れていたら、攻撃２を実行
		if( dir.magnitude > attack3Range_g && rands < 600 ){
			// The attack 2 branch never chains.
			e = onAttack2();
			while(e.MoveNext())
				yield return null;
		}else{
			if(rands > 500){
				e = onAttack1();
			} else {
				e = onAttack3();
			}
			while(e.MoveNext()) {
				yield return null;
			}
			// Rolls from 401 to 599 chain into another attack if findTarget is on the grid.
			// isSearching_ stays true and the range reset below is skipped.
			if( 400 < rands && rands < 600 ){
				PoliticMap map = ServiceLocator<PoliticMap>.Instance;
				PoliticBuildingGrid gridMap = map.Field.MainGrid;
				Vector2 target = findTarget();
				if( gridMap.isInside( target ) ){
					// 続けて攻撃を実行
					targetPosition_ = target;
					bossBase_.TargetPosition = target;
					isSearching_ = true;
					yield break;
				}
			}
		}
		// Ends the attack state; onWalkSequence2 then restores the pre-attack target.
		isSearching_ = false;
		walkRange_v = walkRange_g;
		// Yields the finished attack enumerator once.
		yield return e;
	}

	// 動作調整で生成したワーク
	public IEnumerator onWalkSequence2()
	{
		// Main host loop. Each pass handles stun first, then a pending counter, then a search walk
		// or attack, then a requested mode switch. A stun raised during any sub-step ends the
		// whole coroutine rather than just that step.
		sendForceAction("onWalkSequence2");

		while( true ){
			// After a stun the flag is cleared and the threshold reset here, not in onStun.
			if( bossBase_.isStunState ){
				IEnumerator e = onStun();
				while( e.MoveNext() ){
					yield return null;
				}
				// Clearing happens only after the stun coroutine completes.
				bossBase_.isStunState = false;
				bossBase_.resetStunRemain();
				continue;
			}
			// Raised by onMove; cleared only after the counter motion finishes.
			if( counter_ ){
				IEnumerator e = onCounter();
				while( e.MoveNext() ){
					if( bossBase_.isStunState )
						yield break;
					yield return null;
				}
				counter_ = false;
			}

			if( !isSearching_ ){
				// 索敵移動
				IEnumerator e = onSerchingWalk();
				while(e.MoveNext()){
					if( bossBase_.isStunState )
						yield break;
					yield return null;
				}
			} else {
				IEnumerator e = onAttackWalk();
				while(e.MoveNext()){
					if( bossBase_.isStunState )
						yield break;
					yield return null;
				}

				// Skips the search checks during the next searching walk, so the boss completes
				// one walk before it targets again.
				serchWait_ = true;
				walkRange_v = walkRange_g;

				// Without a chain, the target returns to the route goal that serchTarget replaced.
				if( !isSearching_ ){
					setTargetPosition( prevTargetPosition_ );
					bossBase_.TargetPosition = prevTargetPosition_;
				}
			}

			// isDoAction comes from reaching the dummy goal; the switch runs after the attack or
			// search step of this pass.
			if( isDoAction ){
				IEnumerator e = onSwitchMoveType();
				while(e.MoveNext()){
					if( bossBase_.isStunState )
						yield break;
					yield return null;
				}
				isDoAction = false;
				setNextGoal();
			}
			yield return null;
		}
	}

	// 地上 move_grd, idle_grd <-> 空中 move_fly, idle_fly
	string switchMoveType()
	{
		// Flips mode and returns the transition motion name for the caller to play.
		string switchMotion;
		// Ground to flying: flying attacks, idle 0.5 s, post-switch wait 5 s, flying attack and
		// defense values. Stun damage is allowed, and stun state and threshold are reset.
		if( moveMode_ == ground_g ){
			switchMotion = "grd_to_fly";
			moveMode_ = flying_g;

			onAttack1 = onAttack1_fly_;
			onAttack2 = onAttack2_fly_;
			onAttack3 = onAttack3_fly_;

			idleWait_ = idleWait_fly_g;
			switchWait_ = switchWait_fly_g;

			// The ground-to-fly branch copies fly_dp values and the fly-to-ground branch copies
			// grd_dp values, each into bossBase_.DamageParameter.
			bossBase_.DamageParameter.attack_.attack_ = fly_dp.attack_.attack_;
			bossBase_.DamageParameter.defense_.defense_ = fly_dp.defense_.defense_;

			// Shadow target for onSwitchMoveType's ramp.
			ori_shadowSize_ = fly_shadowSize_;

			bossBase_.isStunDamage_ = true;
			bossBase_.isStunState = false;
			bossBase_.resetStunRemain();
		} else {
			switchMotion = "fly_to_grd";
			moveMode_ = ground_g;

			onAttack1 = onAttack1_grd_;
			onAttack2 = onAttack2_grd_;
			onAttack3 = onAttack3_grd_;

			idleWait_ = idleWait_grd_g;
			switchWait_ = switchWait_grd_g;

			bossBase_.DamageParameter.attack_.attack_ = grd_dp.attack_.attack_;
			bossBase_.DamageParameter.defense_.defense_ = grd_dp.defense_.defense_;

			ori_shadowSize_ = grd_shadowSize_;

			// Stun damage is off on the ground.
			bossBase_.isStunDamage_ = false;
		}

		// PoliticRangeビット反転
		IList<PoliticTargetPoint> targetPoints =  bossBase_.TargetManager.TargetPoints;
		for (int i = 0; i < targetPoints.Count; ++i) {
			targetPoints[i].Range = targetPoints[i].Range ^ ( PoliticRange.Ground | PoliticRange.Sky );
		}
		bossBase_.recalcPoliticRange();

		// Keeps the base class idle motion in the new mode.
		endIdleMotion_ = moveMode_ + "idle";
		return switchMotion;
	}

	/// <summary>
	/// Switches mode, plays the transition while ramping the shadow, then idles for switchWait_. A
	/// stun ends the idle early.
	/// </summary>
	public IEnumerator onSwitchMoveType()
	{
		sendForceAction("onSwitchMoveType");

		string switchMotion = switchMoveType();

		// Step per frame so the shadow moves toward the new mode's scale during the transition.
		// The final assignment snaps it exactly.
		float shadowDef = (ori_shadowSize_ - bossBase_.Model.ShadowScale) * (Time.fixedDeltaTime / 2);

		e_ = onMotionWait( switchMotion );
		while(e_.MoveNext()){
			bossBase_.Model.ShadowScale += shadowDef;
			yield return null;
		}
		bossBase_.Model.ShadowScale = ori_shadowSize_;

		// The prefix here is already the new mode's.
		e_ = onWait(moveMode_ + "idle", switchWait_);
		while(e_.MoveNext()){
			if( bossBase_.isStunState )
				yield break;
			yield return null;
		}
		// Yields the finished wait enumerator once.
		yield return e_;
	}

	// スタン
	public IEnumerator onStun()
	{
		// Only the flying stun plays motions: the boss drops, is hittable from the ground for a
		// while, then recovers. In ground mode only isStun and the wall flag toggle.
		sendForceAction("onStun");

		isStun = true;
		bossBase_.isWallEnable_ = false;

		// isStunDamage_ is off while stunned so stun damage cannot retrigger it.
		if( moveMode_ == flying_g ){
			bossBase_.isStunDamage_ = false;

			// ダメージを受ける
			IEnumerator e = onMotionWait( "fly_stun" );
			while(e.MoveNext()){
				yield return null;
			}

			// From here until recovery, onDamage does not stun again and onDead uses the ground
			// death motion.
			isBroken = true;

			// PoliticRange変更
			{
				IList<PoliticTargetPoint> tp = bossBase_.TargetManager.TargetPoints;
				for (int i = 0; i < tp.Count; ++i) {
					// Ranges are saved into oriRange by index before every target point is set to
					// Ground, so the restore loop below needs the same point order.
					oriRange[ i ] = tp[i].Range;
					tp[i].Range = PoliticRange.Ground;
				}
			}
			bossBase_.recalcPoliticRange();

			// 到達待ち
			e = waitSec( bossBase_.AnimationTable.getAction_wait( "fly_stun_return" ) );
			// Wait length is fly_stun_return's action wait from the table.
			while(e.MoveNext()){
				yield return null;
			}
			isBroken = false;

			// 墜落モーション
			e = onMotionWait( "fly_stun_return" );
			while(e.MoveNext()){
				yield return null;
			}
			// Stun damage is allowed again after recovery in flight.
			bossBase_.isStunDamage_ = true;

			// PoliticRange手記に戻す
			{
				IList<PoliticTargetPoint> tp = bossBase_.TargetManager.TargetPoints;
				for (int i = 0; i < tp.Count; ++i) {
					tp[i].Range = oriRange[ i ];
				}
			}
			bossBase_.recalcPoliticRange();
		}

		// The wall flag was off for the whole stun.
		isStun = false;

		bossBase_.isWallEnable_ = true;
	}

	//バックステップで指定数下がる（判断のみで実行しない）
	public IEnumerator onBackstep()
	{
		// Force action version: a full-length backstep.
		sendForceAction("onBackstep");

		IEnumerator e = onBackstep(1);
		while(e.MoveNext()) yield return e;
	}

	//バックステップで指定数下がる
	public IEnumerator onBackstep( float lengthRatio )
	{
		// 後退準備
		string animName = "grd_backstep_in";
		// Three phases: the in motion, a move lerped by play count, then the end motion.
		IEnumerator e = onMotionWait( animName );
		while(e.MoveNext()) yield return e;

		// バックステップ
		animName = "grd_backstep_move";
		bossBase_.AnimationController.play( animName, bossBase_.TimeScale );
		float animLength = bossBase_.AnimationController.MotionLength;
		// Distance is animation length × lengthRatio × table animation speed × table speed. For
		// example, 2 × 0.5 × 1 × 100 = 100 units.
		float length = bossBase_.AnimationController.getAnimLength( animName ) * lengthRatio * bossBase_.AnimationTable.getAnimation_speed( animName ) * bossBase_.AnimationTable.getSpeed( animName );
		Vector3 selfPos = bossBase_.Position;
		// Moves along the boss's rotated +Z axis.
		Vector3 targetPos = selfPos + bossBase_.Rotation*Vector3.forward * length;	// ボスキャラ全般はZ軸方向に移動するべし
		float ratio = 0.0f;
		while (ratio < 1.0f)
		{
			// Progress is play count over MotionLength; the loop ends once it reaches 1, and the
			// position is then snapped.
			ratio = bossBase_.AnimationController.PlayCount / animLength;
			bossBase_.Position = Vector3.Lerp(selfPos, targetPos, ratio);
			yield return null;
		}
		bossBase_.Position = targetPos;

		// 後退後始末
		animName = "grd_backstep_end";
		e = onMotionWait( animName );
		while(e.MoveNext()) yield return e;
	}

	//-----------------------------------------------------------
	//【関数】地上攻撃１
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public IEnumerator onAttack1_grd_()
	{
		// Turn toward the target, half-length backstep, then grd_attack1, whose event fires the
		// arm shot.
		sendForceAction("onAttack1_grd_");

		// Reuses the shared e_ field for each sub-step.
		e_ = onLookAt( moveMode_ + "rotation_l", moveMode_ + "rotation_r" );
		while(e_.MoveNext()){
			yield return null;
		}

		// バックステップ
		e_ = onBackstep(0.5f);
		while(e_.MoveNext()) yield return null;


		//モーション再生
		string animationName = ground_g + "attack1";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return e_;
	}

	/// <summary>
	/// Turn, full backstep, wind-up, five tail shots each in its own grd_attack2_1 motion, then the
	/// end motion.
	/// </summary>
	public IEnumerator onAttack2_grd_()
	{
		sendForceAction("onAttack2_grd_");

		e_ = onLookAt( moveMode_ + "rotation_l", moveMode_ + "rotation_r" );
		while(e_.MoveNext()){
			yield return null;
		}

		// バックステップ
		e_ = onBackstep(1);
		while(e_.MoveNext()) yield return null;

		// バックステップ終了後に、ボスキャラの向き確定
		Transform tailRotateNode = bossBase_.findNode(TailRotateNode_g);
		// Base tail rotation taken after the backstep; each shot's angle is applied on top of it.
		Quaternion tailQua = tailRotateNode.rotation;

		//モーション再生
		var animationName = ground_g + "attack2_0";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = ground_g + "attack2_1";
		for(int i = 0 ; i < grdAtk2_bulletNum_g ; i++){
			// Angles from -30 to 30 in equal steps: -30, -15, 0, 15, 30. grdAtk2_angleQua_ is set
			// before each motion so that motion's event aims the matching shot.
			var angle = Mathf.Lerp( -30, grdAtk2_bulletAngle_g, (float)(i)/(grdAtk2_bulletNum_g-1) );
			grdAtk2_angleQua_ = Quaternion.AngleAxis( angle, Vector3.up );
			tailRotateNode.rotation = tailQua * grdAtk2_angleQua_;
			e_ = onMotionWait( animationName );
			while(e_.MoveNext()) yield return null;
		}

		// Puts the tail back before the end motion.
		tailRotateNode.rotation = tailQua;

		animationName = ground_g + "attack2_2";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;
	}

	public IEnumerator onAttack3_grd_()
	{
		sendForceAction("onAttack3_grd_");

		//モーション再生
		string animationName = ground_g + "attack3";

		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;
	}

	/// <summary>
	/// Three-part flying attack; fly_attack1_2's event strikes from the tail.
	/// </summary>
	public IEnumerator onAttack1_fly_()
	{
		sendForceAction("onAttack1_fly_");

		//モーション再生
		string animationName = flying_g + "attack1_0";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = flying_g + "attack1_1";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = flying_g + "attack1_2";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;
	}

	/// <summary>
	/// Backs off before firing. The boss walks to a point 400 units from its position on the side
	/// away from the enemy, facing the enemy, then plays the three motions whose events drive the
	/// arm shots.
	/// </summary>
	public IEnumerator onAttack2_fly_()
	{
		sendForceAction("onAttack2_fly_");

		enemyPosition_ = findTarget();
		// targetPosition_ is restored after the attack.
		Vector2 tmpPos = targetPosition_;
		Vector3 dir =
			Vector3.Normalize(
				bossBase_.getGrid2WorldPosition( enemyPosition_ ) -
				bossBase_.Position );
		// Opposite the direction to the enemy; for example, with the enemy along +X the point is
		// 400 units toward -X.
		Vector3 targetPos = bossBase_.Position - dir * attack1Range_g;

		e_ = onWatchWalk( targetPos );
		while(e_.MoveNext()) yield return null;

		//モーション再生
		string animationName = flying_g + "attack2_0";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = flying_g + "attack2_1";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = flying_g + "attack2_2";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;
		targetPosition_ = tmpPos;
	}

	/// <summary>
	/// Three-part flying attack; fly_attack3_2's event starts the chained strikes.
	/// </summary>
	public IEnumerator onAttack3_fly_()
	{
		sendForceAction("onAttack3_fly_");

		//モーション再生
		string animationName = flying_g + "attack3_0";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = flying_g + "attack3_1";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;

		animationName = flying_g + "attack3_2";
		e_ = onMotionWait( animationName );
		while(e_.MoveNext()) yield return null;
	}

	//-----------------------------------------------------------
	//【関数】被ダメージ
	//【引数】＜なし＞
	//【返値】＜なし＞
	//【補足・その他】
	//-----------------------------------------------------------
	public override IEnumerator onDamage()
	{
		// Damage reaction is a stun, except while isBroken is set during a flying stun.
		sendForceAction("onDamage");

		// 落下中はスタンさせない
		if( !isBroken ){

			e_ = onStun();
			while(e_.MoveNext()){
				yield return null;
			}
		}
	}

	// 撃破
	public override IEnumerator onDead()
	{
		// Death motion follows the mode, or the ground version while brought down by a flying
		// stun. Collisions are then removed.
		sendForceAction("onDead");


		string animationName = moveMode_ + "dead";
		if( isBroken )
			animationName = "grd_dead";

		// Marks the current weak point as no longer weak before the motion.
		nowWeak.IsWeak = false;
		//死亡モーション
		bossBase_.AnimationController.play( animationName, bossBase_.TimeScale);

		//当たった時の処理を削除
		bossBase_.deleteCollision();

		yield return null;
	}

	/// <summary>
	/// Deactivates the four flying attack 2 target nodes and parents their transforms to the boss,
	/// only when both transforms exist.
	/// </summary>
	public override void clearBoss()
	{
		for( int i = 0 ; i < flyAttack2Points_.Count ; i++ ){
			flyAttack2Points_[i].IsActive = false;
			Transform t = flyAttack2Points_[i].getNode();
			if( null != bossBase_.transform && null != t )
				t.parent = bossBase_.transform;
		}
	}
}
