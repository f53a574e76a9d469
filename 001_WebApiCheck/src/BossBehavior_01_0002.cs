/*
 * Runs one boss as a creature that switches between ground and flying modes. The constructor loads
 * AI rows and timing values from tables. setup registers animation-timed callbacks, force-action
 * names and helper target nodes, and onActionSequence then loops on the host, choosing weighted
 * actions. Each chosen row runs its move steps through onMoveAction, waits, dispatches its attack
 * by name through actionProcList, then waits again. Attack coroutines only play motions; effects,
 * damage and camera shake come from the animation callbacks, which read fields such as
 * grdAtk2_angleQua_, mzlPosL and targetPosL written by earlier steps. moveMode_, changed only by
 * switchMoveType, prefixes the idle, move, rotation, stun and dead motion names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Subclass of BossBehaviorBase; it reads inherited state such as nowWeak, WeakList, weakIndex,
/// isBroken_, oriRange, targetPosition_ and e_.
/// </summary>
public class BossBehavior_01_0002 : BossBehaviorBase {
	/// <summary>
	/// Transform names looked up with bossBase_.findNode; the two arm nodes are the muzzles and
	/// counter-effect anchors, and the tail node is used for tail shots.
	/// </summary>
	private const string LeftArmNode_g = "bos1_002_Emitter_01";
	private const string RightArmNode_g = "bos1_002_Emitter_02";
	private const string TailNode_g = "bos1_002_Emitter_03";
	private const string LeftCenterWingNode_g = "L_wingb";
	private const string RightCenterWingNode_g = "R_wingb";
	private const string TailRotateNode_g = "tail_pgm";
	/// <summary>
	/// Mode prefixes joined with suffixes such as "idle", "move1" or "rotation_l" to build motion
	/// names; moveMode_ always holds one of these two.
	/// </summary>
	private const string ground_g = "grd_";
	private const string flying_g = "fly_";

	/// <summary>
	/// attack2Range_g is how far ahead of the tail onAttack2GrdEvent ends its shot, and it is also
	/// the distance used by the "movefar" move step.
	/// </summary>
	private const float attack1Range_g = 400f;
	private const float attack2Range_g = 1000f;
	private const float attack3Range_g = 600f;
	private const float walkRange_g = 0f;

	private const float shakeRate_g = 0.5f;
	private const float idleWait_grd_g = 1.2f;
	private const float idleWait_fly_g = 0.5f;

	/// <summary>
	/// The ground tail volley fans grdAtk2_bulletNum_g shots evenly between -grdAtk2_bulletAngle_g
	/// and +grdAtk2_bulletAngle_g degrees of yaw.
	/// </summary>
	private const float grdAtk2_bulletAngle_g = 30f;
	private const int grdAtk2_bulletNum_g = 5;
	/// <summary>
	/// Used both as the yaw and as the roll angle of the side shots in onAttack2FlyEvent_Left and
	/// _Right.
	/// </summary>
	private const float flyAtk2_bulletAngle_g = 45f;

	/// <summary>
	/// onAttack3FlyEvent chains its effect until cnt passes this count, stepping flyAttack3Range_g
	/// farther ahead on each link.
	/// </summary>
	private const int flyAttack3Count_g = 3;
	private const float flyAttack3Range_g = 384f;
	/// <summary>
	/// Values index the legs list: L1 and L2 are the left legs, R1 and R2 the right ones. Bit 1 is
	/// set only for R1 (2) and R2 (3), and this is the bit the leg events test to pick the
	/// right-foot effect.
	/// </summary>
	private enum LEG_ID : int {
		L1,
		L2,
		R1,
		R2
	}

	#region ActionName
	private const string tailNodeName = "tail_4_Tip";
	/// <summary>
	/// Action names matched against the action column of the AI table; the constructor maps every
	/// name except go_near to a coroutine in actionProcList.
	/// </summary>
	private const string scissor1 = "scissor1";
	private const string scissor2 = "scissor2";
	private const string spinattack = "spinattack";
	private const string farattack = "farattack";
	/// <summary>
	/// movecenter is also accepted as a move step by onMoveAction.
	/// </summary>
	private const string movecenter = "movecenter";
	private const string tailattack_grd = "tailattack_grd";
	private const string switch_fly = "switch_fly";
	private const string tailattack_fly = "tailattack_fly";
	private const string shot = "shot";
	private const string pierce = "pierce";
	private const string switch_grd = "switch_grd";
	/// <summary>
	/// The AI row whose action is go_near is kept apart as nonTargetAiParam and controls the
	/// fallback approach in onLookAtMove.
	/// </summary>
	private const string go_near = "go_near";

	public class ActionParam {
		public ActionParam(string act, Vector2 pos) {
			targetAct = act;
			targetPos = pos;
		}
		public string targetAct {
			get;
			set;
		}
		public Vector2 targetPos {
			get;
			set;
		}
	}

	/// <summary>
	/// One AI table row. range &lt;= 0 means the row needs no opponent in range. place is checked
	/// by checkPlace and targetPosition by getTarget. free has several uses: the front cone
	/// half-angle for Target_Front, the minimum seconds since the last mode switch for switch rows,
	/// and the approach time limit for the go_near row.
	/// </summary>
	[Serializable]
	public class Boss02AiParam {
		private const int MoveMax = 3;
		public float range = 0f;
		/// <summary>
		/// Percent of max HP at or below which the row becomes usable; checkSwitch turns it into
		/// stateSwitchHpL.
		/// </summary>
		public int hpRate = 0;
		public int place = 0;
		public int targetPosition = 0;
		public float free = 0;

		/// <summary>
		/// Per-level tuning for a row; the label suffixes are appended to the action name to form
		/// the column names in the level table.
		/// </summary>
		[Serializable]
		public class AiLevel {
			public const string labelLot = "_lotrate";
			public const string labelMove = "_move_wait";
			public const string labelAction = "_action_wait";

			/// <summary>
			/// Lottery weight in onActionSequence, and the waits in seconds before and after the
			/// attack.
			/// </summary>
			public int lotrate = 0;
			public float moveWait = 0;
			public float actionWait = 0;
		}
		public AiLevel level = new AiLevel();
		/// <summary>
		/// Up to MoveMax move-step names; onMoveAction stops at the first empty string.
		/// </summary>
		public string[] move = new string[Boss02AiParam.MoveMax];
		public string action = string.Empty;
	}
	/// <summary>
	/// Timing values read per boss from the parameter table; onStun uses DownTime as the length of
	/// the stun loop.
	/// </summary>
	public class Boss02CordinateParam {
		public Boss02CordinateParam() { }
		public Boss02CordinateParam(float a, float i, float c, float d, float ra, float ri, float rc, float rd) {
			AfterActionWait = a;
			IdlingWait = i;
			ChargeTime = c;
			DownTime = d;
			AfterActionWaitRand = ra;
			IdlingWaitRand = ri;
			ChargeTimeRand = rc;
			DownTimeRand = rd;
		}
		public float AfterActionWait = 4.0f;
		public float IdlingWait = 10.0f;
		public float ChargeTime = 5.0f;
		public float DownTime = 10.0f;

		public float AfterActionWaitRand = 0.1f;
		public float IdlingWaitRand = 0.1f;
		public float ChargeTimeRand = 0.1f;
		public float DownTimeRand = 0.1f;      
	}

	/// <summary>
	/// These codes serve two uses: as place codes in checkPlace (0 ground, 1 airborne, 2 at map
	/// edge) and as target-position codes in getTarget.
	/// </summary>
	private const int Target_None = 0;
	private const int Target_Near = 1;
	private const int Target_Far = 2;
	private const int Target_Front = 3;
	private const int Target_Back = 4;
	private const int Target_Side = 5;
	#endregion

	private const float groundAtkTime_ = 2.0f;
	private const float flyAtkTime_ = 2.0f;

	private delegate IEnumerator ATTACK();

	/// <summary>
	/// Starts in flying mode so that the switchMoveType call at the end of setup puts the boss on
	/// the ground.
	/// </summary>
	private string moveMode_ = flying_g;
	private float idleWait_ = idleWait_grd_g;
	/// <summary>
	/// Yaw of the current tail shot, written by onAttack2_grd_ before each grd_attack2_1 motion and
	/// read by onAttack2GrdEvent when that motion's event fires.
	/// </summary>
	private Quaternion grdAtk2_angleQua_ = Quaternion.identity;
	private DamageParameter grd_dp;
	private DamageParameter fly_dp;
	private DamageParameter damageParam;
	private DamageParameter legDamage_;
	/// <summary>
	/// Mirrors moveMode_ and is what checkPlace tests.
	/// </summary>
	private bool isGround = true;
	/// <summary>
	/// MonsterOperator frame count at the end of the last mode switch; checkSwitch measures the
	/// cool-down of switch rows from it.
	/// </summary>
	private int stateChangeTime;
	private float grd_shadowSize_;
	private float fly_shadowSize_;
	private float ori_shadowSize_;
	/// <summary>
	/// Grid position, not world position, used as the movecenter destination.
	/// </summary>
	private Vector2 centerPosV2 = new Vector2(24.0f, 24.0f);
	/// <summary>
	/// Grid bounds used by isMapEnd and clampMapEndPos on both axes.
	/// </summary>
	private float mapEndMax = 38.0f;
	private float mapEndMin = 8.0f;
	private PoliticMap map_;
	/// <summary>
	/// Four helper target nodes for the flying shots: indices 0 and 1 start at the left arm, 2 and
	/// 3 at the right arm.
	/// </summary>
	private List<PoliticMonsterTargetNode> flyAttack2Points_;
	/// <summary>
	/// First and last entries of WeakList; stun moves the weak point to the last one and stun
	/// recovery returns it to the first.
	/// </summary>
	private PoliticMonsterTargetNode firstWeakNode_;
	private PoliticMonsterTargetNode lastWeakNode_;

	/// <summary>
	/// Restoration steps handed to setForceActCallback by onStun and onBrokenWeakPoint.
	/// </summary>
	private Action stunCallback_;
	private Action breakCallback_;
	private Action onBrokenCallback_;

	private Transform leftArmNode_;
	private Transform rightArmNode_;
	/// <summary>
	/// Leg tip transforms in LEG_ID order, used as footstep effect positions.
	/// </summary>
	private List<Transform> legs;
	int actionIndex;
	int coreShadowIndex;
	/// <summary>
	/// Index into aiParam of the row being run, or -1 when no row is chosen; getAiParam maps -1 to
	/// row 0.
	/// </summary>
	int currentAction = -1;
	public Boss02CordinateParam cordinateParam;

	/// <summary>
	/// Weighted lottery rows, the go_near row, and the name-to-coroutine table used by
	/// onAttackAction.
	/// </summary>
	List<Boss02AiParam> aiParam = new List<Boss02AiParam>();
	Boss02AiParam nonTargetAiParam = new Boss02AiParam();
	Dictionary<string, ATTACK> actionProcList = new Dictionary<string, ATTACK>();

	/// <summary>
	/// Link counter for the onAttack3FlyEvent chain; it runs from 1 to flyAttack3Count_g + 1 and
	/// then resets.
	/// </summary>
	int cnt = 1;
	public BossBehavior_01_0002(BossBase bossBase) : base(bossBase) {
		map_ = ServiceLocator<PoliticMap>.Instance;
		var paramTbl = new Boss_param_TableAccessor("boss_param_02");
		var aiTbl = new Boss_ai_02TableAccessor();
		var levelTbl = new Boss_level_02TableAccessor();

		// The AI level is stored as a float and floored; its string form is the row key in the
		// level table.
		var lv = Mathf.FloorToInt(paramTbl.getAiLevel(bossBase_.bossName_));
		// Each AI row is copied into a Boss02AiParam. A go_near row replaces nonTargetAiParam (the
		// last such row wins) and gets no level data; every other row is appended to aiParam with
		// its lottery weight and waits.
		foreach (var key in aiTbl.Keys) {
			var parm = new Boss02AiParam();
			parm.range = aiTbl.getRange(key);
			parm.place = Mathf.FloorToInt(aiTbl.getPlace(key));
			parm.targetPosition = Mathf.FloorToInt(aiTbl.getTargetPosition(key));
			parm.free = aiTbl.getFree(key);
			parm.move[0] = aiTbl.getMove1(key);
			parm.move[1] = aiTbl.getMove2(key);
			parm.move[2] = aiTbl.getMove3(key);
			parm.action = aiTbl.getAction(key);
			parm.hpRate = Mathf.FloorToInt(aiTbl.getHpRate(key));

			if (parm.action == go_near) {
				nonTargetAiParam = parm;
			} else {
				// Level columns are named action plus suffix, so an action "shot" reads the column
				// "shot_lotrate" at row lv.
				parm.level.lotrate = Mathf.FloorToInt(levelTbl.getFloatParamByLabel(
					lv.ToString(),
					parm.action + Boss02AiParam.AiLevel.labelLot
				));
				parm.level.moveWait = levelTbl.getFloatParamByLabel(
					lv.ToString(),
					parm.action + Boss02AiParam.AiLevel.labelMove
				);
				parm.level.actionWait = levelTbl.getFloatParamByLabel(
					lv.ToString(),
					parm.action + Boss02AiParam.AiLevel.labelAction
				);
				aiParam.Add(parm);
			}
		}

		// Two pairs of names share a coroutine: spinattack and tailattack_grd both run
		// onAttack3_grd_, and switch_fly and switch_grd both run onSwitchMoveType, which toggles
		// the mode whichever name it is reached through.
		actionProcList = new Dictionary<string, ATTACK>() {
			{ scissor1, onAttack1_grd_ },
			{ scissor2, onAttack1_2_grd_ },
			{ spinattack, onAttack3_grd_ },
			{ farattack, onAttack2_grd_ },
			{ movecenter, onActionCenterMove },
			{ tailattack_grd, onAttack3_grd_ },
			{ switch_fly, onSwitchMoveType },
			{ tailattack_fly, onAttack1_fly_ },
			{ shot, onAttack2_fly_ },
			{ pierce, onAttack3_fly_ },
			{ switch_grd, onSwitchMoveType },
		};

		{
			// Column names for the eight timing values, read from the parameter table row named
			// after this boss.
			var afterActionTimeKey = "after_action_wait";
			var idlingTimeKey = "idling_wait";
			var chargeTimeKey = "charge_time";
			var downTimeKey = "down_time";

			var afterActionTimeRandKey = "after_action_wait_rand";
			var idlingTimeRandKey = "idling_wait_rand";
			var chargeTimeRandKey = "charge_time_rand";
			var downTimeRandKey = "down_time_rand";

			cordinateParam = new Boss02CordinateParam(
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, afterActionTimeKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, idlingTimeKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, chargeTimeKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, downTimeKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, afterActionTimeRandKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, idlingTimeRandKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, chargeTimeRandKey),
				paramTbl.getFloatParamByLabel(bossBase_.bossName_, downTimeRandKey)
			);
		}
	}

	/// <summary>
	/// Out-of-range indexes, including the -1 that currentAction holds between choices, fall back
	/// to row 0.
	/// </summary>
	Boss02AiParam getAiParam(int actionIndex) {
		if (actionIndex < 0 || actionIndex >= aiParam.Count) {
			actionIndex = 0;
		}
		return aiParam[actionIndex];
	}

	/// <summary>
	/// Last HP threshold computed by checkSwitch.
	/// </summary>
	long stateSwitchHpL = 0;

	/// <summary>
	/// Runs once before the AI starts. It registers animation events and force actions, caches
	/// nodes, builds the flying-shot target nodes and finally calls switchMoveType to enter ground
	/// mode.
	/// </summary>
	public override void setup() {
		#region MotionEvents
		// Each entry fires a callback when the named motion reaches the given time. Walk events
		// alternate L1, R2, R1, L2 so the feet land in a diagonal gait, and the two rotation
		// motions use mirrored orders. The counter motions route arms to arm effects and legs to
		// the tail effect through onCounterEvent. grd_attack3 has three events placed around its
		// action wait.
		var motionEvents = new List<BossBehaviorBase.AnimationEventParam>() {
			new BossBehaviorBase.AnimationEventParam(
				"appearance", bossBase_.AnimationTable.getAction_wait("appearance"), 
				new Action(onAppearanceEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_to_grd", bossBase_.AnimationTable.getAction_wait("fly_to_grd"), 
				new Action(onAppearanceEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_to_fly", bossBase_.AnimationTable.getAction_wait("grd_to_fly"), 
				new Action(onToFlyEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_move1", FrameToSec(0, 20),
				new Action(onWalkLegGround_eventL1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_move1", FrameToSec(0, 24),
				new Action(onWalkLegGround_eventR2)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_move1", FrameToSec(1, 20),
				new Action(onWalkLegGround_eventR1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_move1", FrameToSec(1, 24),
				new Action(onWalkLegGround_eventL2)
			),

			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_r", FrameToSec(0, 20),
				new Action(onRotateLegGround_eventL1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_r", FrameToSec(0, 24),
				new Action(onRotateLegGround_eventR2)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_r", FrameToSec(1, 20),
				new Action(onRotateLegGround_eventR1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_r", FrameToSec(1, 24),
				new Action(onRotateLegGround_eventL2)
			),

			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_l", FrameToSec(0, 20),
				new Action(onRotateLegGround_eventR1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_l", FrameToSec(0, 24),
				new Action(onRotateLegGround_eventL2)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_l", FrameToSec(1, 20),
				new Action(onRotateLegGround_eventL1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_rotation_l", FrameToSec(1, 24),
				new Action(onRotateLegGround_eventR2)
			),

			new BossBehaviorBase.AnimationEventParam(
				"grd_counter_rarm", bossBase_.AnimationTable.getAction_wait("grd_counter_rarm"),
				new Action(onGroundCounter_EventR1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_counter_larm", bossBase_.AnimationTable.getAction_wait("grd_counter_larm"),
				new Action(onGroundCounter_EventL1)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_counter_rleg", bossBase_.AnimationTable.getAction_wait("grd_counter_rleg"),
				new Action(onGroundCounter_EventR2)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_counter_lleg", bossBase_.AnimationTable.getAction_wait("grd_counter_lleg"),
				new Action(onGroundCounter_EventL2)
			),

			new BossBehaviorBase.AnimationEventParam(
				"grd_attack1", FrameToSec(0, 14),
				new Action(onAttack1GrdShout)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_attack1", bossBase_.AnimationTable.getAction_wait("grd_attack1"),
				new Action(onAttack1GrdEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_attack2_1", bossBase_.AnimationTable.getAction_wait("grd_attack2_1"),
				new Action(onAttack2GrdEvent)
			),

			new BossBehaviorBase.AnimationEventParam(
				"grd_attack3", bossBase_.AnimationTable.getAction_wait("grd_attack3") - 1.04f,
				new Action(onAttack3_1Event)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_attack3", bossBase_.AnimationTable.getAction_wait("grd_attack3"),
				new Action(onAttack3_2Event)
			),
			new BossBehaviorBase.AnimationEventParam(
				"grd_attack3", bossBase_.AnimationTable.getAction_wait("grd_attack3") + 0.075f,
				new Action(onAttack3_3Event)
			),

			new BossBehaviorBase.AnimationEventParam(
				"fly_idle", bossBase_.AnimationTable.getAction_wait("fly_idle"),
				new Action(onWaitFlyEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_move1", bossBase_.AnimationTable.getAction_wait("fly_move1"),
				new Action(onWaitFlyEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_rotation_r", bossBase_.AnimationTable.getAction_wait("fly_rotation_r"),
				new Action(onWaitFlyEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_rotation_l", bossBase_.AnimationTable.getAction_wait("fly_rotation_l"),
				new Action(onWaitFlyEvent)
			),

			new BossBehaviorBase.AnimationEventParam(
				"fly_attack1_2", bossBase_.AnimationTable.getAction_wait("fly_attack1_2"),
				new Action(onAttack1FlyEvent)
			),
			
			new BossBehaviorBase.AnimationEventParam(
				"fly_attack2_0", bossBase_.AnimationTable.getAction_wait("fly_attack2_0") + FrameToSec(0, 1),
				new Action(onAttack2FlyEvent)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_attack2_2", bossBase_.AnimationTable.getAction_wait("fly_attack2_2") + FrameToSec(0, 1),
				new Action(onAttack2FlyEvent_Left)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_attack2_2", bossBase_.AnimationTable.getAction_wait("fly_attack2_2") + FrameToSec(0, 3),
				new Action(onAttack2FlyEvent_Right)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_attack2_2", bossBase_.AnimationTable.getAction_wait("fly_attack2_2") + FrameToSec(0, 5),
				new Action(onAttack2FlyEvent_Center)
			),

			new BossBehaviorBase.AnimationEventParam(
				"fly_attack3_2", bossBase_.AnimationTable.getAction_wait("fly_attack3_2"),
				new Action(onAttack3FlyEvent)
			),
			
			new BossBehaviorBase.AnimationEventParam(
				"fly_stun", bossBase_.AnimationTable.getAction_wait("fly_stun"),
				new Action(onDamageEvent)
			),

			new BossBehaviorBase.AnimationEventParam(
				"grd_dead", bossBase_.AnimationTable.getAction_wait("grd_dead"),
				new Action(onDead1_2Event)
			),
			new BossBehaviorBase.AnimationEventParam(
				"fly_dead", bossBase_.AnimationTable.getAction_wait("fly_dead"),
				new Action(onDead1_2Event)
			),
		};
		// The same list is also handed to setMotionEvents below.
		bossBase_.animationEvent = motionEvents;
		#endregion

		// Starts onInitialWait before the rest of setup runs, so the idle motion is showing while
		// the battle has not yet started.
		bossBase_.ActivityController.play("onInitialWait", () => { });
		createBossNode();
		// WeakList is indexed with 0 and Count - 1, which assumes at least one entry.
		firstWeakNode_ = findTargetNode( WeakList[0] );
		lastWeakNode_ = findTargetNode( WeakList[WeakList.Count - 1] );
		// Order must match LEG_ID, because the leg events index this list with the enum value.
		legs = new List<Transform>();
		legs.Add(bossBase_.findNode("L_lega_3"));
		legs.Add(bossBase_.findNode("L_legb_3"));
		legs.Add(bossBase_.findNode("R_lega_3"));
		legs.Add(bossBase_.findNode("R_legb_3"));
		setMotionEvents(motionEvents);
		bossBase_.Range = PoliticRange.Both;
		createAttackEffect();
		// Initial facing of the boss.
		bossBase_.Rotation = Quaternion.Euler(0, -135, 0);
		shakeRate_ = shakeRate_g;
		// Stun budget is ten percent of max HP; for MaxHpL 50000 it is 5000.
		bossBase_.StunRemainL = (long)(bossBase_.MaxHpL * 0.1);

		{
			// Clears the saved ranges so that onStun sees None as "not yet saved" for every target
			// point.
			var tp = bossBase_.TargetManager.TargetPoints;
			if (tp != null) {
				for (int i = 0; i < tp.Length; ++i) {
					oriRange[i] = PoliticRange.None;
				}
			}
		}

		// The flying shadow is 75 percent of the model's original shadow scale; the ground shadow
		// keeps it unchanged.
		fly_shadowSize_ = bossBase_.Model.ShadowScale * 0.75f;
		grd_shadowSize_ = bossBase_.Model.ShadowScale;

		// Starts with the smaller flying shadow; onInitialWait and the appearance routines raise
		// it to the ground size.
		bossBase_.Model.ShadowScale = fly_shadowSize_;

		// Damage attached to each footstep effect: defense side, range 3, attack 1 and no
		// knockback.
		legDamage_ = DamageParameter.createFromEffect("effect01_0010");
		legDamage_.event_.attackerSide_ = Side.Type.Defense;
		legDamage_.base_.range_ = 3;
		legDamage_.attack_.attack_ = 1;
		legDamage_.attack_.nockbackForce_ = 0;

		// Stun damage stays off while on the ground; switchMoveType turns it on only in flying
		// mode.
		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;
		// Motion played during the waits between AI steps, kept in step with moveMode_ by
		// switchMoveType.
		endIdleMotion_ = "grd_idle";

		leftArmNode_ = bossBase_.findNode(LeftArmNode_g);
		rightArmNode_ = bossBase_.findNode(RightArmNode_g);
		// Each helper node gets its own GameObject at an arm muzzle and starts inactive;
		// playAttackEffect and moveTarget later use it as the moving aim point of one shot.
		flyAttack2Points_ = new List<PoliticMonsterTargetNode>();
		for (int i = 0; i < 2; ++i) {
			var nodeName = "leftTarget" + i;
			var obj = new GameObject(nodeName);
			obj.transform.position = leftArmNode_.position;
			var node = new PoliticMonsterTargetNode(bossBase_, nodeName, PoliticRange.None, 100);
			node.resetNode(obj.transform);
			node.IsActive = false;
			flyAttack2Points_.Add(node);
		}
		for (int i = 0; i < 2; ++i) {
			var nodeName = "rightTarget" + i;
			var obj = new GameObject(nodeName);
			obj.transform.position = rightArmNode_.position;
			var node = new PoliticMonsterTargetNode(bossBase_, nodeName, PoliticRange.None, 100);
			node.resetNode(obj.transform);
			node.IsActive = false;
			flyAttack2Points_.Add(node);
		}

		#region ForceMotionEvents
		// Names that can be forced across the session; movement routines get PRIORITY_MAX - 1, the
		// rest use the default priority.
		var forceMotionEvents = new List<BossBehaviorBase.ForceMotionParam>() {
			new BossBehaviorBase.ForceMotionParam("onWalkSequence2", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onCounter", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onWatchWalk", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onMove", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),

			new BossBehaviorBase.ForceMotionParam("onSwitchMoveType", null),

			new BossBehaviorBase.ForceMotionParam("onStun", null),
			new BossBehaviorBase.ForceMotionParam("onBackstep", null),

			new BossBehaviorBase.ForceMotionParam("onAttack1_grd_", null),
			new BossBehaviorBase.ForceMotionParam("onAttack1_2_grd_", null),
			new BossBehaviorBase.ForceMotionParam("onAttack2_grd_", null),
			new BossBehaviorBase.ForceMotionParam("onAttack3_grd_", null),

			new BossBehaviorBase.ForceMotionParam("onAttack1_fly_", null),
			new BossBehaviorBase.ForceMotionParam("onAttack2_fly_", null),
			new BossBehaviorBase.ForceMotionParam("onAttack3_fly_", null),

			new BossBehaviorBase.ForceMotionParam("onDamage", null),
			new BossBehaviorBase.ForceMotionParam("onDead", null),

			new BossBehaviorBase.ForceMotionParam("onActionSequence", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onLookAtMove", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onActionNonStopMove", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onActionMove", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onActionCenterMove", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onActionRotate", null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1),
			new BossBehaviorBase.ForceMotionParam("onBrokenWeakPoint", null),
		};
		createForceAction(forceMotionEvents);
		#endregion
		// moveMode_ starts as flying_g, so this call enters ground mode and sets the ground idle
		// and stun flags.
		switchMoveType();
		// Same restoration as the tail of onStun: re-enable walls, reset weakIndex unless another
		// stun is pending, put back the saved target ranges, and return the weak point to the
		// first node.
		stunCallback_ = () => {
			isBroken_ = false;
			bossBase_.isWallEnable_ = true;
			if (!bossBase_.isStunState) {
				weakIndex = 0;
			}
			{
				var tp = bossBase_.TargetManager.TargetPoints;
				if (tp != null) {
					for (int i = 0; i < tp.Length; ++i) {
						tp[i].Range = oriRange[i];
						oriRange[i] = PoliticRange.None;
					}
					bossBase_.recalcPoliticRange();
				}
			}
			setWeakPoint(firstWeakNode_);
		};
		onBrokenCallback_ = () => {
			isBroken_ = false;
		};

		// Keeps the base class from changing the idle action on its own; setHostBehavior chooses
		// it.
		bossBase_.isCanSwitchIdle_ = false;
	}

	/// <summary>
	/// Only the host runs the AI through onIdle; other peers loop onIdleWait until they become
	/// host.
	/// </summary>
	public override void setHostBehavior() {

		if (bossBase_.getHost()) {
			bossBase_.ActivityController.setIdleAction("onIdle");
		} else {
			bossBase_.ActivityController.setIdleAction("onIdleWait");
		}
		bossBase_.ActivityController.setIdleLoop(true);
	}

	#region Event
	/// <summary>
	/// Starts the quest's BGM, marks the first appearance, and runs the intro sequence to its end.
	/// </summary>
	public override IEnumerator onFirstContact() {
		var setting = Singleton<PoliticQuestSettings>.Instance;
		var bgmName = setting.BgmName;
		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmName, 0.0f, -1.0f, true, delegate { });
		isFirstTime_ = true;
		var enm = onFirstAppearance();
		while (enm.MoveNext()) { yield return null; }
	}


	/// <summary>
	/// Intro sequence with a scripted camera: the boss waits far above the map, its shadow grows,
	/// it lands with a shake and a ground-attack effect, roars while its name is shown, and then
	/// the screen fades white and back.
	/// </summary>
	public IEnumerator onFirstAppearance() {
		var msgTable_ = Singleton<MessageTableAccessor>.Instance;
		var paramTbl = new Boss_param_TableAccessor("boss_param_02");
		var fader = ServiceLocator<Fader>.Instance;
		var bynameId = paramTbl.getName(bossBase_.bossName_);
		var name = msgTable_.getMessage(bynameId);
		var nameObj = new BossNameEffecter(name, "0.9,0.2,0.80,1");
		Vector3 startPos = bossBase_.Position;
		bossBase_.AnimationController.play("grd_idle", bossBase_.TimeScale);

		elapsedFrame_ = 0;

		setCameraFocus(bossBase_.Position, 100.0f, false);

		// Lifts the boss 30500 units above its start, far out of view, and hides its shadow until
		// the drop.
		bossBase_.Position = new Vector3(bossBase_.Position.x, bossBase_.Position.y + 30500, bossBase_.Position.z);
		bossBase_.Model.ShadowScale = 0;

		// Every wait in this routine compares FixedFrameToSec(elapsedFrame_) in seconds, so
		// elapsedFrame_ is reset before each timed phase.
		while (FixedFrameToSec(elapsedFrame_) < 2.0f) { yield return null; }

		var seq = 0;
		elapsedFrame_ = 0;
		var waitBeeTime = 3.0f;
		// The shake lasts 0.2 seconds longer than the wait so it is still running when the boss
		// lands.
		shakeCamera(8, waitBeeTime + 0.2f);
		while (FixedFrameToSec(elapsedFrame_) < waitBeeTime) {
			// Grows the shadow by 0.02 per frame, capped at the ground size, as the landing draws
			// near.
			bossBase_.Model.ShadowScale = Mathf.Min(bossBase_.Model.ShadowScale + 0.02f, grd_shadowSize_);
			yield return null;
		}
		elapsedFrame_ = 0;
		// Shows the boss 200 units above its start for 0.04 seconds, then places it at the start.
		bossBase_.Position = new Vector3(startPos.x, startPos.y + 200.0f, startPos.z);
		while (FixedFrameToSec(elapsedFrame_) < 0.04f) { yield return null; }
		bossBase_.Position = startPos;
		shakeCamera(64, 1.0f);

		bossBase_.zoomCnt = 1;
		// Reuses the grd_attack3 landing effect for the touchdown.
		onAttack3_2Event();
		bossBase_.Model.ShadowScale = grd_shadowSize_;
		// elapsedFrame_ was last reset before the 0.04-second hover, so this 2.5-second wait
		// counts from there.
		while (FixedFrameToSec(elapsedFrame_) < 2.5f) { yield return null; }

		bossBase_.AnimationController.play("grd_attack1", bossBase_.TimeScale);
		var animTime = bossBase_.AnimationController.getAnimLength("grd_attack1");
		elapsedFrame_ = 0;
		// seq moves from 0 to 10 to 20 so the name display and the fade each start once, at 0.5
		// and 3.0 seconds into the roar.
		while (FixedFrameToSec(elapsedFrame_) < animTime) {
			if (FixedFrameToSec(elapsedFrame_) > 0.5f
				  && seq == 0) {
				nameObj.play();
				seq = 10;
			}
			if (FixedFrameToSec(elapsedFrame_) > 3.0f
				  && seq == 10) {
				fader.setColor(255, 255, 255);
				fader.play(1.0f, 1.0f, true, null);
				seq = 20;
			}
			yield return null;
		}
		// Holds until the white fade ends, then removes the name and shows 1.5 seconds of idle
		// before the fade back.
		while (fader.IsRunning) { yield return null; }
		elapsedFrame_ = 0;
		nameObj.destroyFont();
		bossBase_.AnimationController.play("grd_idle", bossBase_.TimeScale);
		elapsedFrame_ = 0;
		while (FixedFrameToSec(elapsedFrame_) < 1.5f) { yield return null; }

		fader.play(0, 0, true, null);
	}

	/// <summary>
	/// Landing event for the appearance and fly_to_grd motions: a large shake and an effect at the
	/// boss position.
	/// </summary>
	public void onAppearanceEvent() {
		shakeCamera(64, 1.0f);
		map_.EffectPlayer.play(
		  "eff_bo01_0016",
		  bossBase_.Position,
		  Quaternion.identity,
		  null
		);
	}

	/// <summary>
	/// Footstep effect at ground level under the given leg node, carrying legDamage_ so the step
	/// can hurt nearby units.
	/// </summary>
	void onWalkLFootGraundEffect(Transform node) {
		var pos = node.position;
		pos.y = 0;
		map_.EffectPlayer.play(
			"eff_bo01_0018",
			pos,
			Quaternion.identity,
			legDamage_
		);
	}

	void onWalkRFootGraundEffect(Transform node) {
		var pos = node.position;
		pos.y = 0;
		map_.EffectPlayer.play(
			"eff_bo01_0019",
			pos,
			Quaternion.identity,
			legDamage_
		);
	}

	/// <summary>
	/// Walk footstep handler. If the indexed leg transform compares equal to null, all four are
	/// looked up again before use.
	/// </summary>
	void onWalkLegGround_event(LEG_ID id) {
		shakeCamera(16, 0.5f);
		if (legs[(int)id] == null) {
			legs[0] = bossBase_.findNode("L_lega_3");
			legs[1] = bossBase_.findNode("L_legb_3");
			legs[2] = bossBase_.findNode("R_lega_3");
			legs[3] = bossBase_.findNode("R_legb_3");
		}
		// Only R1 and R2 have bit 1 set, so they get the right-foot effect and L1 and L2 the left
		// one.
		if ((id & LEG_ID.R1) == LEG_ID.R1) {
			onWalkRFootGraundEffect(legs[(int)id]);
		} else {
			onWalkLFootGraundEffect(legs[(int)id]);
		}
	}

	/// <summary>
	/// Same as the walk handler but with a lighter shake, for the rotation motions.
	/// </summary>
	void onRotateLegGround_event(LEG_ID id) {
		shakeCamera(10, 0.3f);
		if (legs[(int)id] == null) {
			legs[0] = bossBase_.findNode("L_lega_3");
			legs[1] = bossBase_.findNode("L_legb_3");
			legs[2] = bossBase_.findNode("R_lega_3");
			legs[3] = bossBase_.findNode("R_legb_3");
		}
		if ((id & LEG_ID.R1) == LEG_ID.R1) {
			onWalkRFootGraundEffect(legs[(int)id]);
		} else {
			onWalkLFootGraundEffect(legs[(int)id]);
		}
	}

	/// <summary>
	/// Lift-off dust at ground level under the boss during grd_to_fly.
	/// </summary>
	public void onToFlyEvent() {
		var pos = bossBase_.Position;
		pos.y = 0;
		map_.EffectPlayer.play(
			"eff_bo01_0022",
			pos,
			Quaternion.identity,
			null
		);
	}

	/// <summary>
	/// One-line adapters, because the animation events take parameterless actions.
	/// </summary>
	void onWalkLegGround_eventL1() {
		onWalkLegGround_event(LEG_ID.L1);
	}

	void onWalkLegGround_eventL2() {
		onWalkLegGround_event(LEG_ID.L2);
	}

	void onWalkLegGround_eventR1() {
		onWalkLegGround_event(LEG_ID.R1);
	}

	void onWalkLegGround_eventR2() {
		onWalkLegGround_event(LEG_ID.R2);
	}

	void onRotateLegGround_eventL1() {
		onRotateLegGround_event(LEG_ID.L1);
	}

	void onRotateLegGround_eventL2() {
		onRotateLegGround_event(LEG_ID.L2);
	}

	void onRotateLegGround_eventR1() {
		onRotateLegGround_event(LEG_ID.R1);
	}

	void onRotateLegGround_eventR2() {
		onRotateLegGround_event(LEG_ID.R2);
	}

	/// <summary>
	/// Counter effects: the tail version marks the tail node, and the arm version marks the node
	/// passed in.
	/// </summary>
	void onCounter_TailGroundEffect(Transform node) {
		var targetPos = node.position;
		map_.EffectPlayer.play(
			"eff_bo01_0033",
			targetPos,
			Quaternion.identity,
			null
		);
	}

	void onCounter_ArmGroundEffect(Transform node) {
		var targetPos = node.position;
		map_.EffectPlayer.play(
			"eff_bo01_0032",
			targetPos,
			Quaternion.identity,
			null
		);
	}

	/// <summary>
	/// Maps the counter motion to its effect anchor. isFront holds for L1 and R1 and isLeft for L1
	/// and L2, so L1 uses the left arm, R1 the right arm, and L2 and R2 the tail.
	/// </summary>
	void onCounterEvent(LEG_ID leg) {
		bool isFront = ((int)leg % 2) == 0;
		bool isLeft = ((int)leg / 2) == 0;
		Transform node = bossBase_.transform;
		if (isFront) {
			if (isLeft) {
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

	void onGroundCounter_EventL1() {
		onCounterEvent(LEG_ID.L1);
	}

	void onGroundCounter_EventL2() {
		onCounterEvent(LEG_ID.L2);
	}

	void onGroundCounter_EventR1() {
		onCounterEvent(LEG_ID.R1);
	}

	void onGroundCounter_EventR2() {
		onCounterEvent(LEG_ID.R2);
	}

	/// <summary>
	/// Roar sound, fired early in grd_attack1.
	/// </summary>
	public void onAttack1GrdShout() {
		var player = ServiceLocator<SoundPlayer>.Instance;
		player.sePlay("nt_bat_053");
	}

	/// <summary>
	/// The scissor effect is placed midway between the two arm nodes.
	/// </summary>
	public void onAttack1GrdEvent() {
		shakeCamera(32, 0.5f);
		var leftArm = bossBase_.findNode(LeftArmNode_g);
		var rightArm = bossBase_.findNode(RightArmNode_g);
		var linePos = leftArm.position + (rightArm.position - leftArm.position) * 0.5f;
		playAttackEffect("grd_attack1", linePos);
	}

	/// <summary>
	/// Fires one tail shot of the ground volley, using the yaw that onAttack2_grd_ stored in
	/// grdAtk2_angleQua_.
	/// </summary>
	public void onAttack2GrdEvent() {
		shakeCamera(12, 0.5f);
		var tail = bossBase_.findNode(TailNode_g);
		var startPos = tail.position;
		// The end point lies attack2Range_g ahead of the tail at that yaw and is dropped to ground
		// level.
		var endPos = getForwardOffsetPosition(
			startPos,
			grdAtk2_angleQua_,
			attack2Range_g
		);
		endPos.y = 0;
		// The effect's rotation comes from the shot direction in viewport space. Viewport y is
		// moved into z and y is zeroed, so FromToRotation turns the up axis toward the on-screen
		// direction of the shot.
		var camera = map_.MapCamera.GetComponent<Camera>();
		var startScr = camera.WorldToViewportPoint(startPos);
		var endScr = camera.WorldToViewportPoint(endPos);
		startScr.z = startScr.y;
		startScr.y = 0;
		endScr.z = endScr.y;
		endScr.y = 0;
		var dir = (endScr - startScr).normalized;
		var qua = Quaternion.FromToRotation(Vector3.up, dir);
		map_.EffectPlayer.ParticlePlayer.play("bos_particle_0023.bin", startPos, Vector3.one, Color.white);
		// Looks up the grd_attack2 entry from the attack effect list; an empty effect id or sound
		// id skips that part.
		var effect = atkEffectList["grd_attack2"];
		if (effect.effectId_ != string.Empty) {
			map_.EffectPlayer.play(
				effect.effectId_,
				startPos,
				qua,
				endPos,
				effect.dp_
			);
		}
		if (effect.soundId_ != string.Empty) {
			var player = ServiceLocator<SoundPlayer>.Instance;
			player.sePlay(effect.soundId_);
		}
	}

	/// <summary>
	/// Tail strike at the end of the flying tail attack.
	/// </summary>
	public void onAttack1FlyEvent() {
		shakeCamera(32, 0.5f);
		var tail = bossBase_.findNode(TailNode_g);
		playAttackEffect("fly_attack1", tail.position);
	}
	/// <summary>
	/// Downwash effect under the boss, used by several flying motions.
	/// </summary>
	public void onWaitFlyEvent() {
		var pos = bossBase_.Position;
		pos.y = 0;
		map_.EffectPlayer.play(
			"eff_bo01_0017",
			pos,
			Quaternion.identity,
			null
		);
	}

	/// <summary>
	/// Muzzle and landing positions are set by onAttack2FlyEvent at the start of fly_attack2 and
	/// read by the later _Left, _Right and _Center events of fly_attack2_2.
	/// </summary>
	Vector3 mzlPosL; //アームノードの座標
	Vector3 mzlPosR; //アームノードの座標
	Vector3 targetPosL; //着弾座標
	Vector3 targetPosR; //着弾座標
	/// <summary>
	/// Handles of the landing marker effects; the center shots stop them when they end.
	/// </summary>
	PoliticEffectBody lHandle;
	PoliticEffectBody rHandle;
	Vector2 prevTargetPosition_;

	/// <summary>
	/// Fires the two straight shots last; each one's callback stops its landing marker and clears
	/// the handle.
	/// </summary>
	public void onAttack2FlyEvent_Center() {
		playAttackEffect("fly_attack2", mzlPosL, targetPosL, () => {
			if (null != lHandle) {
				lHandle.stop();
				lHandle = null;
			}
		});
		playAttackEffect("fly_attack2", mzlPosR, targetPosR, () => {
			if (null != rHandle) {
				map_.EffectPlayer.stop(rHandle);
				rHandle = null;
			}
		});
	}

	/// <summary>
	/// Left-sweeping side shots from both muzzles: the offset is rotated by -45 degrees of yaw and
	/// 45 of roll, then dropped to the ground. The aim node moves from that offset point to the
	/// shared landing point as the shot falls.
	/// </summary>
	public void onAttack2FlyEvent_Left() {
		var range = getAttack2Range();
		var qua = Quaternion.AngleAxis(-flyAtk2_bulletAngle_g, Vector3.up)
			* Quaternion.AngleAxis(flyAtk2_bulletAngle_g, Vector3.forward);
		var posL = getForwardOffsetPosition(mzlPosL, qua, range);
		posL.y = 0;
		var posR = getForwardOffsetPosition(mzlPosR, qua, range);
		posR.y = 0;
		onAttackFly2Eff(flyAttack2Points_[0], mzlPosL, posL, targetPosL);
		onAttackFly2Eff(flyAttack2Points_[2], mzlPosR, posR, targetPosR);
	}

	/// <summary>
	/// Mirror of the left shots with +45 degrees of yaw, using helper nodes 1 and 3.
	/// </summary>
	public void onAttack2FlyEvent_Right() {
		var range = getAttack2Range();
		var qua = Quaternion.AngleAxis(flyAtk2_bulletAngle_g, Vector3.up)
			* Quaternion.AngleAxis(flyAtk2_bulletAngle_g, Vector3.forward);
		var posL = getForwardOffsetPosition(mzlPosL, qua, range);
		posL.y = 0;
		var posR = getForwardOffsetPosition(mzlPosR, qua, range);
		posR.y = 0;
		onAttackFly2Eff(flyAttack2Points_[1], mzlPosL, posL, targetPosL);
		onAttackFly2Eff(flyAttack2Points_[3], mzlPosR, posR, targetPosR);
	}

	/// <summary>
	/// World distance from the boss to the grid cell in targetPosition_.
	/// </summary>
	public float getAttack2Range() {
		return (bossBase_.Position - bossBase_.getGrid2WorldPosition(targetPosition_)).magnitude;
	}

	/// <summary>
	/// Runs at the start of fly_attack2. It stores the muzzles, computes one landing point per arm
	/// and marks each with an effect.
	/// </summary>
	public void onAttack2FlyEvent() {
		var range = getAttack2Range();
		shakeCamera(10, 0.5f);
		mzlPosL = leftArmNode_.position;
		mzlPosR = rightArmNode_.position;
		var distSubL = bossBase_.Position - mzlPosL;
		var distSubR = bossBase_.Position - mzlPosR;
		// Each muzzle is pulled back along its arm's forward axis by 70 percent of its distance
		// from the boss, then offset by the target range through getForwardOffsetPosition.
		var subPosL = leftArmNode_.transform.forward * (distSubL.magnitude * 0.7f);
		var subPosR = rightArmNode_.transform.forward * (distSubR.magnitude * 0.7f);

		targetPosL = getForwardOffsetPosition(mzlPosL - subPosL, range);
		targetPosR = getForwardOffsetPosition(mzlPosR - subPosR, range);
		targetPosL.y = 0;
		targetPosR.y = 0;
		lHandle = map_.EffectPlayer.play(
			"eff_bo01_0029",
			targetPosL,
			Quaternion.identity,
			null
		);
		rHandle = map_.EffectPlayer.play(
			"eff_bo01_0029",
			targetPosR,
			Quaternion.identity,
			null
		);
	}

	/// <summary>
	/// Launches one aimed shot at a helper node and starts a coroutine on the effect that steers
	/// that node while the shot flies.
	/// </summary>
	void onAttackFly2Eff(
		PoliticMonsterTargetNode node,
		Vector3 mzlPos, Vector3 startTargetPos, Vector3 endTargetPos
		) {
		var effHandle = playAttackEffect("fly_attack2", mzlPos, node, 0, null);

		effHandle.StartCoroutine(
			moveTarget(
				node.getNode(),
				effHandle,
				mzlPos.y,
				startTargetPos,
				endTargetPos
			)
		);
	}

	/// <summary>
	/// Steers an aim node from startTargetPosition to endTargetPosition as the shot loses height:
	/// ratio is the shot's height over the muzzle height, 1 at the muzzle and 0 at the ground. At
	/// half height the node sits halfway; Lerp clamps ratios above 1.
	/// </summary>
	IEnumerator moveTarget(Transform target, PoliticEffectBody peb, float baseHeight, Vector3 startTargetPosition, Vector3 endTargetPosition) {
		var startEffPos = peb.Position;
		var ratio = startEffPos.y / baseHeight;
		while (peb.IsActive) {
			ratio = peb.Position.y / baseHeight;
			target.position = Vector3.Lerp(
				endTargetPosition,
				startTargetPosition,
				ratio
			);
			yield return null;
		}
	}

	/// <summary>
	/// Chained flying strike. The callback passed to playAttackEffect is this method again until
	/// cnt exceeds flyAttack3Count_g. If each link calls it, effects land at 384, 768, 1152 and
	/// 1536 units ahead, and cnt then goes back to 1.
	/// </summary>
	public void onAttack3FlyEvent() {
		shakeCamera(32, 0.5f);
		Action cb = onAttack3FlyEvent;
		if (cnt > flyAttack3Count_g) {
			cb = null;
		}
		playAttackEffect(
		  "fly_attack3_2",
		  getForwardOffsetPosition(flyAttack3Range_g * cnt),
		  cb
		);
		if (cnt > flyAttack3Count_g) {
			cnt = 1;
		} else {
			cnt++;
		}
	}

	/// <summary>
	/// Shake-only events around the grd_attack3 impact; the middle one plays the effect at the boss
	/// position.
	/// </summary>
	public void onAttack3_1Event() {
		shakeCamera(8, 0.3f);
	}

	public void onAttack3_2Event() {
		shakeCamera(64, 0.5f);
		playAttackEffect( "grd_attack3", bossBase_.Position );
	}
	public void onAttack3_3Event() {
		shakeCamera(16, 0.5f);
	}

	/// <summary>
	/// Stun landing: shake, effect and sound at the boss position.
	/// </summary>
	public void onDamageEvent() {
		shakeCamera(24, 0.5f);
		map_.EffectPlayer.play(
		  "effect01_0010",
		  bossBase_.Position,
		  Quaternion.identity,
		  null
		);
		var player = ServiceLocator<SoundPlayer>.Instance;
		player.sePlay("Boss_walk_00");
	}

	/// <summary>
	/// onDead1_2Event is registered for both dead motions and adds a heavy shake and an effect to
	/// the sound.
	/// </summary>
	public void onDead1_1Event() {
		shakeCamera(8, 0.3f);
		var player = ServiceLocator<SoundPlayer>.Instance;
		player.sePlay("Boss_walk_01");
	}

	public void onDead1_2Event() {
		shakeCamera( 64, 1.0f );
		map_.EffectPlayer.play(
		  "effect01_0010",
		  bossBase_.Position,
		  Quaternion.identity,
		  null
		);
		var player = ServiceLocator<SoundPlayer>.Instance;
		player.sePlay("Boss_walk_01");
	}
	#endregion
	#region Action
	/// <summary>
	/// Holds the idle motion until the battle starts, then turns off forced animation updates,
	/// plays the initial weak motion and gives the boss its ground shadow.
	/// </summary>
	public IEnumerator onInitialWait() {
		var animationName = moveMode_ + "idle";
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		while (!PoliticBrains.ClanGate.isStartBattle()) {
			yield return null;
		}
		bossBase_.AnimationController.ForceUpdate = false;
		bossBase_.playWeakMotion( "in_init", 0.0f);
		elapsedFrame_ = 0;
		bossBase_.Model.ShadowScale = grd_shadowSize_;
		elapsedFrame_ = 0;
	}

	/// <summary>
	/// The first time in, the current weak point is only marked. Later runs play the appearance
	/// motion while the shadow eases toward the ground size, then switch mode.
	/// </summary>
	public IEnumerator onAppearance() {
		if (isFirstTime_) {
			nowWeak.CurrentWeak = true;
		} else {
			var animationName = "appearance";
			// Step per fixed frame that closes the gap over about two seconds; with fixedDeltaTime
			// 0.02 each frame adds one hundredth of the gap.
			var shadowDef = (grd_shadowSize_ - bossBase_.Model.ShadowScale) * ( Time.fixedDeltaTime / 2.0f );
			var isFinish = false;
			bossBase_.AnimationController.play(animationName, bossBase_.TimeScale, () => { isFinish = true; });

			while (!isFinish) {
				bossBase_.Model.ShadowScale += shadowDef;
				yield return null;
			}
		}
		bossBase_.Model.ShadowScale = grd_shadowSize_;
		// Toggles the mode after landing; the same call runs in both branches.
		switchMoveType();
		elapsedFrame_ = 0;
	}

	/// <summary>
	/// Breaks the current weak point without killing it (HP is left at 1) and plays its break
	/// effect. Near the end of WeakList it forces onDamage, which stuns the boss; otherwise it
	/// plays the broken-weak-point reaction. Ignored while isBroken_ is set.
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target) {
		if (isBroken_) {
			return;
		}
		if (nowWeak != null) {
			nowWeak.HpL = 1;
			nowWeak.IsWeak = false;
			nowWeak.breakClear();
			var mng = ServiceLocator<PoliticMap>.Instance;
			mng.EffectPlayer.play(
			  "eff_te01_0004",
			  nowWeak.WorldPosition,
			  Quaternion.identity,
			  null
			);
			brokenMotion = nowWeak.brokenMotion_;
			// With five weak points the stun branch is taken once weakIndex reaches 3.
			if (weakIndex + 1 >= (WeakList.Count - 1)) {
				bossBase_.ActivityController.play("onDamage", () => {
					setNextWeakPoint();
				});
			} else {
				bossBase_.ActivityController.play("onBrokenWeakPoint", () => { });
			}
			bossBase_.playWeakMotion( "in", 0.0f);
			setNextWeakPoint();
		}
	}

	/// <summary>
	/// Plays the broken part's motion while holding isBroken_, and revives the part to HP 1
	/// whenever it dies mid-motion so it cannot be destroyed during the reaction.
	/// </summary>
	public override IEnumerator onBrokenWeakPoint() {
		// Registered before the early exit, so the flag reset in onBrokenCallback_ is in place on
		// both paths.
		setForceActCallback(onBrokenCallback_);
		if (isBroken_) {
			yield break;
		}

		var brokenMotinoName = brokenMotion;
		if (!string.IsNullOrEmpty(brokenMotinoName)) {
			isBroken_ = true;
			nowWeak.isCanTransitBroken_ = false;
			nowWeak.setNodeChainParam();
			e_ = onMotionWait(brokenMotinoName);
			while (e_.MoveNext()) {
				if (nowWeak.IsDead) {
					nowWeak.HpL = 1;
					nowWeak.setNodeChainParam();
				}
				yield return null;
			}
			// Lets the part accept the next break transition only after its motion ends.
			isBroken_ = false;
			nowWeak.isCanTransitBroken_ = true;
			nowWeak.setNodeChainParam();
		}
	}

	/// <summary>
	/// Switches the weak point to the hit node when no break is running and the node differs.
	/// Otherwise the current weak point is marked active again.
	/// </summary>
	public override void actWeakReaction(PoliticMonsterTargetNode node, PoliticMonsterTargetNode parentNode, bool isDefeatNow) {
		if (!isBroken_
		  && nowWeak != node) {
			// script 側の「奥にある」の判定が不正確なのでCSでも止める.
			if (PoliticBrains.ClanGate.isStartBattle() && nowWeak != null && node != null)
			{
				// Nodes in another raid part make the old weak point play its break action before
				// the switch.
				if (nowWeak.RaidPartsId != node.RaidPartsId)
				{
					nowWeak.playBreakAction();
				}
			}
			setWeakPoint(node);
			if (node != null) {
				// Keeps weakIndex in step by finding the WeakList key whose name matches the new
				// node.
				foreach (var index in WeakList.Keys) {
					if (WeakList[index] == node.nodeName_) {
						weakIndex = index;
						break;
					}
				}
			}
		} else if (nowWeak != null) {
			nowWeak.CurrentWeak = true;
			nowWeak.IsWeak = true;
			nowWeak.setNodeChainParam();
		}
	}

	/// <summary>
	/// Advances the weak point only when no NestPhotonManager instance exists and the current weak
	/// point is at HP 1 or below.
	/// </summary>
	public override void setNextWeakPoint() {
		var nestManager = Singleton<NestPhotonManager>.InstanceOrNull;
		if (nestManager == null && nowWeak != null && nowWeak.HpL <= 1L) {
			base.setNextWeakPoint();
		}
	}

	/// <summary>
	/// Host idle: the endless AI loop.
	/// </summary>
	public override IEnumerator onIdle() {
		var enm = onActionSequence();
		while (enm.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Non-host idle: waits one idle cycle at a time and returns once this peer becomes host.
	/// </summary>
	public IEnumerator onIdleWait() {
		while (true) {
			var enm = onWait(moveMode_ + "idle", idleWait_);
			while (enm.MoveNext()) { yield return null; }
			if (bossBase_.getHost()) {
				break;
			}
		}
	}

	public IEnumerator onMove() {
		//zeroを入れることで移動中一切の停止をしない
		var enm = onMove1(0, moveMode_ + "move1");
		while (enm.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Returns the position of a living opponent whose bearing from the boss's forward axis is
	/// strictly between morethan and lessthan degrees on either side. Atan2(x, z) in local space
	/// gives 0 straight ahead and ±180 behind. The last match wins, and Vector3.zero means none.
	/// </summary>
	Vector3 getTargetFromSideDegree(float morethan, float lessthan) {
		var targetlist = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (targetlist.Count == 0) {
			return Vector3.zero;
		}
		var pos = Vector3.zero;
		foreach (var target in targetlist) {
			if (target.IsDead) {
				continue;
			}
			var trgDir = bossBase_.transform.InverseTransformPoint(target.Position);
			var deg = Mathf.Atan2(trgDir.x, trgDir.z) * Mathf.Rad2Deg;
			if (Mathf.Abs(deg) > morethan && Mathf.Abs(deg) < lessthan) {
				pos = target.Position;
			}
		}
		return pos;
	}

	/// <summary>
	/// Same scan for the front cone: bearing under degree on either side.
	/// </summary>
	Vector3 getTargetFromFrontDegree(float degree) {
		var targetlist = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (targetlist.Count == 0) {
			return Vector3.zero;
		}
		var pos = Vector3.zero;
		foreach (var target in targetlist) {
			if (target.IsDead) {
				continue;
			}
			var trgDir = bossBase_.transform.InverseTransformPoint(target.Position);
			var deg = Mathf.Atan2(trgDir.x, trgDir.z) * Mathf.Rad2Deg;
			if (Mathf.Abs(deg) < degree) {
				pos = target.Position;
			}
		}
		return pos;
	}

	/// <summary>
	/// Nearest living opponent within range, or Vector3.zero when none is in range. Callers treat
	/// zero as "no target".
	/// </summary>
	Vector3 getTargetFromRange(float range) {
		var targetlist = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (targetlist.Count == 0) {
			return Vector3.zero;
		}
		var dis = Vector3.zero;
		var pos = Vector3.zero;
		foreach (var target in targetlist) {
			if (target.IsDead) {
				continue;
			}
			dis = target.Position - bossBase_.Position;
			if (dis.magnitude <= range) {
				if (pos == Vector3.zero || dis.magnitude < (pos - bossBase_.Position).magnitude) {
					pos = target.Position;
				}
			}
		}
		return pos;
	}

	/// <summary>
	/// Clamps a world position into grid cells mapEndMin to mapEndMax on both axes and converts it
	/// back to world space.
	/// </summary>
	Vector3 clampMapEndPos(Vector3 pos) {
		var gridpos = map_.Field.MainGrid.getWorldToGridPosition(pos);
		if (gridpos.x < mapEndMin) {
			gridpos.x = mapEndMin;
		}
		if (gridpos.x > mapEndMax) {
			gridpos.x = mapEndMax;
		}
		if (gridpos.y < mapEndMin) {
			gridpos.y = mapEndMin;
		}
		if (gridpos.y > mapEndMax) {
			gridpos.y = mapEndMax;
		}
		return bossBase_.getGrid2WorldPosition(gridpos);
	}

	bool isMapEnd() {
		return isMapEnd(bossBase_.Position);
	}

	/// <summary>
	/// True when the position's grid cell is on or outside the bounds; the boundary cells 8 and 38
	/// count as the edge.
	/// </summary>
	bool isMapEnd(Vector3 position) {
		var gridpos = map_.Field.MainGrid.getWorldToGridPosition(position);
		if (gridpos.x <= mapEndMin
		   || gridpos.x >= mapEndMax
		   || gridpos.y <= mapEndMin
		   || gridpos.y >= mapEndMax) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Place rule of an AI row: 0 only on the ground, 1 only in the air, 2 only at the map edge,
	/// and any other value never.
	/// </summary>
	bool checkPlace(int place) {
		if (place == Target_None) { //グランドにいる際に実行
			return isGround;
		} else if (place == Target_Near) { //空にいる際に実行可
			return !isGround;
		} else if (place == Target_Far) {
			return isMapEnd();
		}
		return false;
	}

	/// <summary>
	/// Resolves a row's target-position code into a world point, with Vector3.zero for none. Near
	/// and far use grid results checked against NullTarget; front uses the current row's free as
	/// the cone angle; back covers 120 to 180 degrees and side 50 to 120.
	/// </summary>
	public Vector3 getTarget(int idx, int targetPlace) {
		var target = Vector3.zero;
		switch (targetPlace) {
		case Target_None:
			break;
		case Target_Near:
		{
			var dis = findNearTargetMonster();
			if (dis != NullTarget) { target = bossBase_.getGrid2WorldPosition(dis); }
		}
		break;
		case Target_Far:
		{
			var dis = findFarTargetMonster();
			if (dis != NullTarget) { target = bossBase_.getGrid2WorldPosition(dis); }
		}
		break;
		case Target_Front:
			target = getTargetFromFrontDegree(getAiParam(currentAction).free);
			break;
		case Target_Back:
			target = getTargetFromSideDegree(120.0f, 180.0f);
			break;
		case Target_Side:
			target = getTargetFromSideDegree(50.0f, 120.0f);
			break;
		}

		return target;
	}

	/// <summary>
	/// HP gate for the current row. A non-switch row with hpRate 0 always passes. Otherwise HP must
	/// be at or below the threshold, and switch rows also need free seconds since the last mode
	/// change.
	/// </summary>
	public bool checkSwitch() {
		if (getAiParam(currentAction).hpRate == 0
		  && getAiParam(currentAction).action != switch_fly
		  && getAiParam(currentAction).action != switch_grd) {
			return true;
		}

		// For MaxHpL 10000 and hpRate 40 the threshold is 4000. A switch row with hpRate 0 gets a
		// threshold of 0, so it passes only once HpL is 0 or below.
		stateSwitchHpL = (long)Math.Floor(bossBase_.MaxHpL * getAiParam(currentAction).hpRate / 100.0d);
		if (bossBase_.HpL > stateSwitchHpL) {
			return false;
		}

		if (getAiParam(currentAction).action != switch_fly
		   && getAiParam(currentAction).action != switch_grd) {
			return true;
		}
		// Seconds since onSwitchMoveType last recorded stateChangeTime.
		var changeSec = FrameToSec(map_.Battle.MonsterOperator.FrameCount - stateChangeTime);
		if (changeSec < getAiParam(currentAction).free) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Endless host AI loop. Each pass runs a pending stun, then draws a weighted lottery over
	/// aiParam. A confirmed row runs move steps, moveWait, attack and actionWait. With no confirmed
	/// row the boss approaches the target from findTargetMonster instead.
	/// </summary>
	public IEnumerator onActionSequence() {
		var indexList = new List<int>();

		// The total weight and the index list are fixed for the life of the loop.
		int TotalRotRate = 0;
		foreach (var prm in aiParam) {
			TotalRotRate += prm.level.lotrate;
		}

		for (int listIdx = 0; listIdx < aiParam.Count; ++listIdx) {
			indexList.Add(listIdx);
		}

		while (true) {
			IEnumerator coroutine = null;

			currentAction = -1;
			// A stun flagged elsewhere is played before the next choice, then the flag is cleared
			// and the stun budget refilled.
			if (bossBase_.isStunState) {
				coroutine = onStun();
				while (coroutine.MoveNext()) { yield return null; }
				bossBase_.isStunState = false;
				bossBase_.resetStunRemain();
				yield return null;
			}

			var totalRate = TotalRotRate;
			var currentWeight = totalRate;
			var target = Vector3.zero;
			// currentPattern holds the rows not yet drawn in this round; nextCurrentPattern holds
			// the rows not yet rejected in this pass.
			var currentPattern = new List<int>(indexList);
			var nextCurrentPattern = new List<int>(indexList);
			var monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
			var confirmed = false;
			for (int i = 0; i < aiParam.Count; ++i) {

				// Without opponents the weight is zeroed so the fallback branch runs.
				if (monsters.Count == 0) {
					currentWeight = 0;
					break;
				}

				// Picks a random remaining row and removes it from this round.
				int idx = bossBase_.brain_.Random.Range(0, currentPattern.Count - 1);
				int currentIdx = currentPattern[idx];
				currentPattern.RemoveAt(idx);
				// Sequential weighted draw: the roll covers the weight of the rows still eligible,
				// and a non-chosen row's weight is then subtracted. With weights 50, 30 and 20, a
				// first pick of the 30 row wins on a roll under 30 out of 100; if it loses, later
				// rolls cover 70.
				if (bossBase_.brain_.Random.Range(0, currentWeight) < aiParam[currentIdx].level.lotrate) {
					//同じアクションを続けることがない
					idx = nextCurrentPattern.IndexOf(currentIdx);
					nextCurrentPattern.RemoveAt(idx);
					currentAction = currentIdx;
					// A drawn row is used only if its place rule, HP gate and target search all
					// succeed. Rows without a target code need an opponent only when their range
					// is positive.
					if (checkPlace(aiParam[currentIdx].place) && checkSwitch()) {
						if (aiParam[currentIdx].targetPosition == Target_None) {
							//攻撃がレンジを無視する場合は攻撃相手がいなくても
							//全てのアクションが選択されてしまう
							if (aiParam[currentIdx].range <= 0) {
								confirmed = true;
								break;
							} else {
								target = getTargetFromRange(aiParam[currentIdx].range);
								if (target != Vector3.zero) {
									confirmed = true;
									break;
								}
							}
						} else {
							// Rows with a target code need an opponent in range first, and then a
							// non-zero point from getTarget.
							target = getTargetFromRange(aiParam[currentIdx].range);
							if (target != Vector3.zero) {
								target = getTarget(currentIdx, aiParam[currentIdx].targetPosition);
								if (target != Vector3.zero) {
									confirmed = true;
									break;
								}
							}
						}
					}
					// A drawn row that fails is dropped for the rest of this pass: the round
					// restarts over the remaining rows, and the weight is cut to their total by
					// this reset plus the subtraction below.
					currentPattern = new List<int>(nextCurrentPattern);
					currentWeight = totalRate;
					totalRate -= aiParam[currentIdx].level.lotrate;
					// After ++i the loop runs once per remaining row; with four rows and one
					// dropped, i becomes 0 and the loop runs for i = 1 to 3.
					i = aiParam.Count - 1 - nextCurrentPattern.Count;
				}
				currentWeight -= aiParam[currentIdx].level.lotrate;
			}

			// Fallback when nothing was confirmed: the boss heads for the grid target from
			// findTargetMonster through onLookAtMove.
			if (currentWeight <= 0 || confirmed == false) {
				currentAction = -1;
				var targetGrid = findTargetMonster();
				if (targetGrid != NullTarget) {
					var dis = targetGrid;
					bossBase_.TargetPosition = dis;
					targetPosition_ = dis;
					coroutine = onLookAtMove();
					while (coroutine.MoveNext()) { yield return null; }
				}
			} else if (confirmed == true) {
				var dis = map_.Field.MainGrid.getWorldToGridPosition(target);
				bossBase_.TargetPosition = dis;
				targetPosition_ = dis;
				coroutine = onMoveAction(getAiParam(currentAction).move);
				while (coroutine.MoveNext()) { yield return null; }
				coroutine = onWait(endIdleMotion_, getAiParam(currentAction).level.moveWait);
				while (coroutine.MoveNext()) { yield return null; }
				coroutine = onAttackAction(getAiParam(currentAction).action);
				while (coroutine.MoveNext()) { yield return null; }
				coroutine = onWait(endIdleMotion_, getAiParam(currentAction).level.actionWait);
				while (coroutine.MoveNext()) { yield return null; }
			}
			yield return null;
		}
	}

	/// <summary>
	/// Approach used when no row fits: turn, then walk, stopping early once an opponent enters the
	/// go_near row's range or after its free seconds when free is non-zero.
	/// </summary>
	public IEnumerator onLookAtMove() {
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		e_ = onMove();
		elapsedFrame_ = 0;
		while (e_.MoveNext()) {
			if (
			  Vector3.zero != getTargetFromRange(nonTargetAiParam.range)
			) {
				yield break;
			}
			if (
			  nonTargetAiParam.free != 0
			  && FixedFrameToSec(elapsedFrame_) > nonTargetAiParam.free
			) {
				yield break;
			}
			yield return null;
		}
	}

	/// <summary>
	/// Flips between ground and flying and returns the transition motion to play. Flying turns stun
	/// damage on and resets the stun state; ground turns stun damage off. Each target point's range
	/// is XORed with PoliticRange.Both, and saved stun ranges are flipped too, so a later restore
	/// matches the new mode.
	/// </summary>
	string switchMoveType() {
		string switchMotion;
		if (moveMode_ == ground_g) {
			switchMotion = "grd_to_fly";
			moveMode_ = flying_g;
			idleWait_ = idleWait_fly_g;
			ori_shadowSize_ = fly_shadowSize_;
			bossBase_.isStunDamage_ = true;
			bossBase_.isStunState = false;
			bossBase_.resetStunRemain();
			isGround = false;
		} else {
			switchMotion = "fly_to_grd";
			moveMode_ = ground_g;
			idleWait_ = idleWait_grd_g;
			ori_shadowSize_ = grd_shadowSize_;
			bossBase_.isStunDamage_ = false;
			isGround = true;
		}

		{
			var tp = bossBase_.TargetManager.TargetPoints;
			if (tp != null) {
				for (int i = 0; i < tp.Length; ++i) {
					tp[i].Range = tp[i].Range ^ PoliticRange.Both;
					if (oriRange[i] != PoliticRange.None) {
						oriRange[i] = oriRange[i] ^ PoliticRange.Both;
					}
				}
				bossBase_.recalcPoliticRange();
			}
		}

		// Keeps the idle motion used between AI steps in step with the new mode.
		endIdleMotion_ = moveMode_ + "idle";
		return switchMotion;
	}

	/// <summary>
	/// Runs a row's move steps in order until the first empty slot. An unknown name leaves
	/// coroutine as it was, either null or an enumerator that has already ended, so that step does
	/// nothing.
	/// </summary>
	public IEnumerator onMoveAction(string[] action) {
		IEnumerator coroutine = null;
		var cnt = 0;
		while (cnt < action.Length && action[cnt] != string.Empty) {
			var name = action[cnt];
			switch (name) {
			case "move":
				coroutine = onActionNonStopMove();
				break;
			case "movetarget":
				coroutine = onActionMove();
				break;
			case "backstep":
				coroutine = onActionBackStep();
				break;
			case movecenter:
				coroutine = onActionCenterMove();
				break;
			case "rotate":
				coroutine = onActionRotate();
				break;
			case "movefar":
				coroutine = onActionMoveFar(attack2Range_g);
				break;
			case "movefar1500":
				coroutine = onActionMoveFar(1500.0f);
				break;
			case "movefar2000":
				coroutine = onActionMoveFar(2000.0f);
				break;
			}
			while (coroutine != null && coroutine.MoveNext()) { yield return null; }
			++cnt;
		}
	}

	/// <summary>
	/// Moves to a point dest units from the boss, on the far side from the target, clamped to the
	/// map bounds. It then restores the original target and turns to face it.
	/// </summary>
	public IEnumerator onActionMoveFar(float dest) {
		var oriTargetPos = bossBase_.TargetPosition;
		// sub points from the target to the boss, so adding dest along it moves away from the
		// target; with dest 1000 the point lies 1000 units farther out.
		var sub = bossBase_.Position - bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition);
		var farRange = (dest * sub.normalized);
		var farPoint = bossBase_.Position + farRange;
		targetPosition_ = bossBase_.TargetPosition = map_.Field.MainGrid.getWorldToGridPosition(clampMapEndPos(farPoint));
		var coroutine = onActionNonStopMove();
		while (coroutine.MoveNext()) { yield return null; }
		targetPosition_ = bossBase_.TargetPosition = oriTargetPos;
		coroutine = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (coroutine.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Turns toward targetPosition_ and walks the whole way.
	/// </summary>
	public IEnumerator onActionNonStopMove() {
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		e_ = onMove();
		while (e_.MoveNext()) {
			yield return null;
		}
	}

	/// <summary>
	/// Like the non-stop move, but stops as soon as an opponent is within the current row's range.
	/// </summary>
	public IEnumerator onActionMove() {
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		e_ = onMove();
		while (e_.MoveNext()) {
			var target = getTargetFromRange(getAiParam(currentAction).range);
			if (target != Vector3.zero) {
				yield break;
			}
			yield return null;
		}
	}

	/// <summary>
	/// Walks to the map center, then restores the previous target so the following attack still
	/// aims at it.
	/// </summary>
	public IEnumerator onActionCenterMove() {
		var oriTargetPos = targetPosition_;
		var targetPos = centerPosV2;
		bossBase_.TargetPosition = targetPos;
		targetPosition_ = targetPos;
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		e_ = onMove();
		while (e_.MoveNext()) {
			yield return null;
		}
		targetPos = oriTargetPos;
		bossBase_.TargetPosition = targetPos;
		targetPosition_ = targetPos;
	}

	/// <summary>
	/// Move-step wrappers around the backstep and turn-in-place routines.
	/// </summary>
	public IEnumerator onActionBackStep() {
		e_ = onBackstep();
		while (e_.MoveNext()) { yield return null; }
	}

	public IEnumerator onActionRotate() {
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Plays the mode transition motion while moving the shadow toward the new mode's size, snaps
	/// it to that size, and records the frame so checkSwitch can time the next switch.
	/// </summary>
	public IEnumerator onSwitchMoveType() {
		var switchMotion = switchMoveType();
		// Same per-frame step as in onAppearance: the gap shrinks over about two seconds of fixed
		// frames.
		var shadowDef = (ori_shadowSize_ - bossBase_.Model.ShadowScale) * (Time.fixedDeltaTime / 2.0f);
		e_ = onMotionWait(switchMotion);
		while (e_.MoveNext()) {
			bossBase_.Model.ShadowScale += shadowDef;
			yield return null;
		}
		bossBase_.Model.ShadowScale = ori_shadowSize_;
		stateChangeTime = map_.Battle.MonsterOperator.FrameCount;
		yield return e_;
	}

	/// <summary>
	/// Full stun cycle. The boss is forced to the ground, its weak point moves to the last node,
	/// its target points become ground-only for DownTime seconds, and then it recovers. isBroken_
	/// stays set throughout so breaks and damage reactions are ignored.
	/// </summary>
	public IEnumerator onStun() {
		sendForceAction("onStun");
		// stunCallback_ repeats the recovery steps at the end of this routine.
		setForceActCallback(stunCallback_);
		isBroken_ = true;
		bossBase_.isWallEnable_ = false;

		// 当該フラグはStun中のみに判定させる.
		bossBase_.isStunDamage_ = false;
		setWeakPoint(lastWeakNode_);
		var enme = onMotionWait(moveMode_ + "stun");
		while (enme.MoveNext()) { yield return null; }

		{
			// Saves only ranges not already saved, so a repeated call does not overwrite the
			// originals with Ground.
			var tp = bossBase_.TargetManager.TargetPoints;
			if (tp != null) {
				for (int i = 0; i < tp.Length; ++i) {
					if (oriRange[i] == PoliticRange.None) {
						oriRange[i] = tp[i].Range;
						tp[i].Range = PoliticRange.Ground;
					}
				}
				bossBase_.recalcPoliticRange();
			}
		}
		enme = onWait("stun_loop", cordinateParam.DownTime);
		while (enme.MoveNext()) {
			yield return null;
		}

		// A flying boss is switched to ground mode before the return motion, which then plays
		// under the grd_ prefix.
		if (moveMode_ == flying_g) {
			switchMoveType();
		}
		enme = onMotionWait(moveMode_ + "stun_return");
		while (enme.MoveNext()) {
			yield return null;
		}

		isBroken_ = false;
		bossBase_.isWallEnable_ = true;
		if (!bossBase_.isStunState) {
			weakIndex = 0;
		}
		{
			var tp = bossBase_.TargetManager.TargetPoints;
			if (tp != null) {
				for (int i = 0; i < tp.Length; ++i) {
					tp[i].Range = oriRange[i];
					oriRange[i] = PoliticRange.None;
				}
				bossBase_.recalcPoliticRange();
			}
		}

		// Only the host moves the weak point back to the first node, and only when no new stun is
		// pending.
		if (bossBase_.getHost()
		  && !bossBase_.isStunState) {
			//ダメージを受けていなかった場合は暴発し,もっともHPの高い部位に攻撃がいく
			setWeakPoint(firstWeakNode_);
		}
	}

	/// <summary>
	/// Forced backstep over the full distance of the move motion.
	/// </summary>
	public IEnumerator onBackstep() {
		sendForceAction("onBackstep");
		var enme = onBackstep(1.0f);
		while (enme.MoveNext()) {
			yield return enme;
		}
	}

	/// <summary>
	/// Three-part backstep. The travel distance is the move motion's length times lengthRatio times
	/// both speed factors from the animation table. Position is interpolated by play progress along
	/// the boss's forward vector and clamped at the map edge.
	/// </summary>
	public IEnumerator onBackstep(float lengthRatio) {
		var animName = "grd_backstep_in";

		var e = onMotionWait(animName);
		while (e.MoveNext()) {
			yield return e;
		}

		animName = "grd_backstep_move";
		bossBase_.AnimationController.play(animName, bossBase_.TimeScale);
		var animLength = bossBase_.AnimationController.MotionLength;
		var length = bossBase_.AnimationController.getAnimLength(animName)
		  * lengthRatio
		  * bossBase_.AnimationTable.getAnimation_speed(animName)
		  * bossBase_.AnimationTable.getSpeed(animName);
		var selfPos = bossBase_.Position;
		var targetPos = selfPos + bossBase_.Rotation * Vector3.forward * length;

		if (isMapEnd(targetPos)) {
			targetPos = clampMapEndPos(targetPos);
		}
		var ratio = 0.0f;
		while (ratio < 1.0f) {
			// Progress is PlayCount over the motion length read right after play; the final Lerp
			// value is then pinned exactly to targetPos.
			ratio = bossBase_.AnimationController.PlayCount / animLength;
			bossBase_.Position = Vector3.Lerp(
			  selfPos,
			  targetPos,
			  ratio
			);
			yield return null;
		}

		bossBase_.Position = targetPos;

		animName = "grd_backstep_end";

		e = onMotionWait(animName);
		while (e.MoveNext()) {
			yield return e;
		}
	}

	/// <summary>
	/// Runs the coroutine registered for actionName and does nothing when the name has no entry.
	/// </summary>
	public IEnumerator onAttackAction(string actionName) {
		ATTACK action;
		if (actionProcList.TryGetValue(actionName, out action)) {
			var coroutine = action();
			while (coroutine != null && coroutine.MoveNext()) {
				yield return null;
			}
		}
	}

	/// <summary>
	/// Scissor attack variants: scissor2 turns to the target first, scissor1 strikes in the current
	/// facing.
	/// </summary>
	public IEnumerator onAttack1_2_grd_() {
		sendForceAction("onAttack1_2_grd_");
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		var animationName = "grd_attack1";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return e_; }
	}

	public IEnumerator onAttack1_grd_() {
		sendForceAction("onAttack1_grd_");
		var animationName = "grd_attack1";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return e_; }
	}

	/// <summary>
	/// Ground tail volley: turn, wind up, fire grdAtk2_bulletNum_g shots with the tail node rotated
	/// per shot, restore the tail, then recover.
	/// </summary>
	public IEnumerator onAttack2_grd_() {
		sendForceAction("onAttack2_grd_");
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		var tailRotateNode = bossBase_.findNode(TailRotateNode_g);
		var tailQua = tailRotateNode.rotation;
		var animationName = "grd_attack2_0";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "grd_attack2_1";

		for (int i = 0; i < grdAtk2_bulletNum_g; ++i) {
			// Angles are spread evenly: with 5 shots over ±30 degrees they are -30, -15, 0, 15 and
			// 30.
			var angle = Mathf.Lerp(-grdAtk2_bulletAngle_g, grdAtk2_bulletAngle_g, i / (float)(grdAtk2_bulletNum_g - 1));
			// Stored before the motion so the grd_attack2_1 event for this shot reads this yaw.
			grdAtk2_angleQua_ = Quaternion.AngleAxis(angle, Vector3.up);
			tailRotateNode.rotation = tailQua * grdAtk2_angleQua_;
			e_ = onMotionWait(animationName);
			while (e_.MoveNext()) { yield return null; }
		}

		tailRotateNode.rotation = tailQua;
		animationName = "grd_attack2_2";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Single-motion spin or tail slam; its effects come from the grd_attack3 events.
	/// </summary>
	public IEnumerator onAttack3_grd_() {
		sendForceAction("onAttack3_grd_");
		var animationName = "grd_attack3";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Turns so the target lies behind the boss before the three-part tail strike.
	/// </summary>
	public IEnumerator onAttack1_fly_() {
		sendForceAction("onAttack1_fly_");
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r", -bossBase_.transform.forward);
		while (e_.MoveNext()) { yield return null; }
		var animationName = "fly_attack1_0";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "fly_attack1_1";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "fly_attack1_2";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Turns, then plays the three fly_attack2 motions; their events place the markers and fire the
	/// side and center shots.
	/// </summary>
	public IEnumerator onAttack2_fly_() {
		sendForceAction("onAttack2_fly_");
		e_ = onLookAt(moveMode_ + "rotation_l", moveMode_ + "rotation_r");
		while (e_.MoveNext()) { yield return null; }
		var animationName = "fly_attack2_0";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "fly_attack2_1";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "fly_attack2_2";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Three-part piercing attack; the fly_attack3_2 event starts the chained strikes.
	/// </summary>
	public IEnumerator onAttack3_fly_() {
		sendForceAction("onAttack3_fly_");
		var animationName = "fly_attack3_0";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "fly_attack3_1";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
		animationName = "fly_attack3_2";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext()) { yield return null; }
	}

	/// <summary>
	/// Damage reaction is the stun cycle, skipped while a break or stun is already running.
	/// </summary>
	public override IEnumerator onDamage() {
		if (isBroken_) {
			yield break;
		}
		e_ = onStun();
		while (e_.MoveNext()) {
			yield return null;
		}
	}

	/// <summary>
	/// Death: clears the weak point, plays the dead motion and sound, and removes the boss's
	/// collision.
	/// </summary>
	public override IEnumerator onDead() {
		sendForceAction("onDead");
		bossBase_.playWeakMotion( "out", 0f);
		isBroken_ = true;
		if (nowWeak != null) {
			nowWeak.IsWeak = false;
			nowWeak.CurrentWeak = false;
			nowWeak = null;
		}
		var animationName = moveMode_ + "dead";
		if (isBroken_) {
			animationName = "grd_dead";
		}
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		var soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay("nt_bat_057");
		bossBase_.deleteCollision();
		yield return null;
	}
	#endregion
	/// <summary>
	/// Deactivates the helper target nodes and places their transforms under the boss transform
	/// when both exist.
	/// </summary>
	public override void clearBoss() {
		for (int i = 0; i < flyAttack2Points_.Count; ++i) {
			flyAttack2Points_[i].IsActive = false;
			var targetNode = flyAttack2Points_[i].getNode();
			if (bossBase_.transform != null && targetNode != null) {
				targetNode.parent = bossBase_.transform;
			}
		}
	}

	/// <summary>
	/// No behaviour beyond the base class.
	/// </summary>
	public override void updateSyncObj() {
		base.updateSyncObj();
	}
}
