/*
 * Runs one boss from intro to death. The constructor builds effect objects, burn lanes and the AI
 * table, and setup registers animation events, forced actions and lightning patterns. On the host,
 * onIdle drives onActionSequence: it lands the boss from air to ground, then repeatedly draws a
 * weighted row of aiParam, runs up to three move steps, waits, then starts the attack coroutine
 * that actionProcList maps to the row's action. Coroutines share moveMode_, currentAction,
 * targetPosition_ and e_. Each updateSyncObj call fills energy_ toward specialChargeTime_, which
 * forces the special. In co-op the host sends random choices that forceActionExt stores for other
 * clients.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;
using Hashtable = System.Collections.Hashtable;
using ArrayList = System.Collections.ArrayList;
using Random = UnityEngine.Random;
using System.Linq;

/*********************************************************************
 *　サンドレイク(Boss Behavior)  
 *********************************************************************/
public class BossBehavior_01_0019 : BossBehaviorBase
{
	/// <summary>
	/// One row of the AI table plus its level tuning; the constructor builds one per table key, in
	/// key order.
	/// </summary>
	[System.Serializable]
	public class Boss19AiParam
	{
		/// <summary>
		/// Fixes the size of move; onMoveAction stops at the first null or empty entry, so a row
		/// may use fewer than three steps.
		/// </summary>
		private const int MoveMax = 3;

		/// <summary>
		/// Radius in world units handed to getTargetFromRange; with targetPosition 0, a value of
		/// zero or less lets the row run with no monster nearby.
		/// </summary>
		public float range;
		/// <summary>
		/// Percent of MaxHpL; checkHpRate allows the row only at or below it. Example: MaxHpL 10000
		/// and hpRate 40 give 4000, so HP 4001 rejects the row.
		/// </summary>
		public int hpRate;
		/// <summary>
		/// Read by checkPlace; any value other than 0, 1 or 2 makes the row fail.
		/// </summary>
		public int place; // 0:ground 1:air 2:mapend
		/// <summary>
		/// Decoded by getTarget's switch on these literal numbers; the Target_ constants mirror
		/// them.
		/// </summary>
		public int targetPosition; // 0:no target 1:near 2:far 3:FF 4:back 5:side
		/// <summary>
		/// Reused per case: half-angle in degrees for front targeting, minimum seconds since the
		/// last special for lightning and burn rows, and a time limit for the go_near row in
		/// onLookAtIdle and onLookAtMove.
		/// </summary>
		public float free;	// 範囲外移動＆召喚時の実行条件


		/// <summary>
		/// Step names matched by the switch in onMoveAction.
		/// </summary>
		public string[] move = new string[MoveMax];
		/// <summary>
		/// Key into actionProcList and lookupAction, and the prefix of this row's level-table
		/// labels.
		/// </summary>
		public string action = string.Empty;

		/// <summary>
		/// Per-level tuning, read from the level table for the boss's AI level.
		/// </summary>
		[System.Serializable]
		public class AiLevel
		{
			// インスペクタの設定欄を分かりやすくするための以下略
			public const string labelLot = "_lotrate"; // N_moveX_actionのランダム枠
			public const string labelMove = "_move_wait";
			public const string labelAction = "_action_wait";
			public const string labelLoop = "_loop_wait";

			/// <summary>
			/// Weight of this row in the draw of onActionSequence; all rows' weights are summed
			/// into TotalRotRate.
			/// </summary>
			public int lotrate;
			/// <summary>
			/// Seconds of idle after the move steps, before the attack starts.
			/// </summary>
			public float moveWait;
			/// <summary>
			/// Seconds of idle after the attack, before the next round.
			/// </summary>
			public float actionWait;
			/// <summary>
			/// Length of the charge loop phase of tail and breath attacks, and the tornado duration
			/// of the special.
			/// </summary>
			public float loopWait;
		}
		public AiLevel level = new AiLevel();
	}
	/// <summary>
	/// Index order matches table key order; lookupAction keeps the first index of each action name.
	/// </summary>
	private List<Boss19AiParam> aiParam = new List<Boss19AiParam>();
	/// <summary>
	/// Set to the last row whose action is go_near; with no such row it keeps range 0 and free 0,
	/// which disables both early exits in onLookAtIdle and onLookAtMove that depend on it.
	/// </summary>
	private Boss19AiParam nonTargetAiParam = new Boss19AiParam();


	/// <summary>
	/// Parameterless coroutine factory used for attack entries.
	/// </summary>
	delegate IEnumerator ATTACK();
	/// <summary>
	/// Maps a table action name to its coroutine; onAttackAction does nothing for names missing
	/// here.
	/// </summary>
	Dictionary<string, ATTACK> actionProcList = new Dictionary<string, ATTACK>();
	/// <summary>
	/// Maps a coroutine name, as sent through sendForceAction, to an aiParam index;
	/// checkCurrentActionIndex reads it.
	/// </summary>
	Dictionary<string, int> actionIndexList = new Dictionary<string, int>();

	/// <summary>
	/// Node names looked up on the model; the bit names are also compared with target node names to
	/// exclude bits from range changes and to pick HpL in breakWeakPoint.
	/// </summary>
	const string TailNodeName = "bos1_019_Trail_01_Base";
	const string TailTipNodeName = "bos1_019_Trail_01_Tip";
	const string MouthNodeName = "mouth";
	const string LFanNodeName = "L_fan01";
	const string FFanNodeName = "F_fan01";
	const string RFanNodeName = "R_fan01";
	const string RBitNodeName = "bitR";
	const string LBitNodeName = "bitL";

	/// <summary>
	/// Cached nodes; effects are parented to them or spawned at their positions.
	/// </summary>
	Transform tailNode_ = null;
	Transform mouthNode_ = null;
	Transform lfanNode_ = null;
	Transform ffanNode_ = null;
	Transform rfanNode_ = null;
	Transform lbitNode_ = null;
	Transform rbitNode_ = null;
	/// <summary>
	/// Its localScale is copied onto every effect so effects match the body's size.
	/// </summary>
	Transform scaleNode;

	/// <summary>
	/// GRD and AIR are prefixes of animation names, as in moveMode_ + "idle", and with SPECIAL are
	/// the inputs of changeTargetPoint.
	/// </summary>
	const string GRD = "grd_";
	const string AIR = "air_";
	const string SPECIAL = "SPECIAL";

	/// <summary>
	/// Action keys; they must equal the action column of the AI table, since lookupAction is
	/// indexed with them.
	/// </summary>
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
	private const string burnattack = "burnattack";

	/// <summary>
	/// Named copies of the targetPosition codes.
	/// </summary>
	private const int Target_None = 0;
	private const int Target_Near = 1;
	private const int Target_Far = 2;
	private const int Target_Front = 3;
	private const int Target_Back = 4;
	private const int Target_Side = 5;

	/// <summary>
	/// Turn animations passed to onLookAt; both carry a foot-stamp event at 0.6 s.
	/// </summary>
	private string rot_l = "grd_rotation_l";
	private string rot_r = "grd_rotation_r";

	PoliticQuestSettings questSetting;
	SoundPlayer sound;
	DamageParameter nonDamageParam_;
	/// <summary>
	/// Shadow scales: air uses 75% of the model's original ShadowScale, ground uses the full value.
	/// </summary>
	float grd_shadowSize_;
	float air_shadowSize_;
	/// <summary>
	/// Set to true only by switchMoveType; checkPlace reads it to accept ground or air rows.
	/// </summary>
	bool isGround = false;
	/// <summary>
	/// Set by onAttackBurn and consumed by the shout animation event, so that one shout spawns burn
	/// lanes instead of the shout particle.
	/// </summary>
	bool isBurn_;
	/// <summary>
	/// Ends the draw loop and the look-at idle early; cleared after the landing in
	/// onSwitchMoveType.
	/// </summary>
	bool isFalling;
	/// <summary>
	/// Together with deleteWeakTime, steps the air-phase timer in updateSyncObj.
	/// </summary>
	bool isDisableWeak;
	int coreShadowIndex;

	/// <summary>
	/// State names played on the Charge effect's animator by onChargeStart and onChargeEnd.
	/// </summary>
	string chargeStartAnimName = "bos1_004_ef09A";
	string chargeEndAnimName = "bos1_004_ef09B";

	/// <summary>
	/// Starts in the air; the first round of onActionSequence lands the boss before any action
	/// runs.
	/// </summary>
	string moveMode_ = AIR;

	/// <summary>
	/// Grid coordinates: centerPosV2 is the destination of onActionCenterMove, lookatBottomPosV2
	/// the facing point for the special and after a broken weak point.
	/// </summary>
	Vector2 centerPosV2 = new Vector2(24, 24);
	Vector2 lookatBottomPosV2 = new Vector2(4, 43);
	PoliticMap map_;
	/// <summary>
	/// -1 means no row chosen; getAiParam turns any out-of-range index into row 0.
	/// </summary>
	private int currentAction = -1;
	/// <summary>
	/// Grid bounds: clampMapEndPos clamps each axis into [8, 38], and isMapEnd is true on or beyond
	/// them.
	/// </summary>
	private float mapEndMax = 38;
	private float mapEndMin = 8;

	#region エフェクト関係
	/// <summary>
	/// Integer keys shared by the particle, model and animator dictionaries; LBit and RBit are
	/// reached through bitsList_.
	/// </summary>
	public class EnumEffect
	{
		public const int Shout = 1;
		public const int Down = 2;

		public const int Wing = 3;
		public const int Tornado = 5;
		public const int Tail = 6;

		public const int LBreath = 7;
		public const int CBreath = 8;

		public const int Charge = 9;

		public const int Move = 11;
		public const int CBreathLR = 13;

		public const int BreathCharge = 14;
		public const int TailCharge = 15;

		public const int LightningAura = 16;
		public const int LightningCharge = 17;

		public const int LBit = 200;
		public const int RBit = 201;
	}
	/// <summary>
	/// Names of one-shot effects: Wing and Tail go through playDamageEffect, Down, Move and Shout
	/// through playParticle.
	/// </summary>
	Dictionary<int, string> particleNameList_ = new Dictionary<int, string>()
	{
		{EnumEffect.Shout, "bos_particle_0042.bin"},
		{EnumEffect.Down, "bos_particle_0043.bin"},
		{EnumEffect.Wing, "eff_bo01_19_04"},
		{EnumEffect.Tornado, "eff_bo01_19_06"},
		{EnumEffect.Tail, "eff_bo01_19_01"},
		{EnumEffect.LBreath, "eff_bo01_19_02"},
		{EnumEffect.CBreath, "eff_bo01_19_02"},
		{EnumEffect.CBreathLR, "eff_bo01_19_02"},
		{EnumEffect.Move, "bos_particle_0051.bin"},
	};


	/// <summary>
	/// One instance per key of effectModelNameList_, created in the constructor; only Charge gets
	/// an entry in effectAnimatorList_.
	/// </summary>
	Dictionary<int, GameObject> effectModelList_ = new Dictionary<int, GameObject>();
	Dictionary<int, Animator> effectAnimatorList_ = new Dictionary<int, Animator>();

	/// <summary>
	/// Each key is instantiated once; LBit and RBit share a prefab but get separate instances.
	/// </summary>
	Dictionary<int, string> effectModelNameList_ = new Dictionary<int, string>()
	{
		{EnumEffect.Tornado, "bos1_019_ef05"},
		{EnumEffect.LBreath, "bos1_019_ef01"},
		{EnumEffect.CBreath, "bos1_019_ef04"},
		{EnumEffect.CBreathLR, "bos1_019_ef03"},
		{EnumEffect.Charge, "bos1_004_ef09"},
		{EnumEffect.BreathCharge, "bos1_019_ef06"},
		{EnumEffect.TailCharge, "bos1_004_ef16"},
		{EnumEffect.LightningAura, "bos1_004_ef17"},
		{EnumEffect.LBit, "bos1_019_ef02" },
		{EnumEffect.RBit, "bos1_019_ef02" },
	};
	// 雷の弱点
	Dictionary<string, GameObject> effectLightningChargeModel_ = new Dictionary<string, GameObject>();

	/// <summary>
	/// Handles of the fan particles started by onChargeStart; stopChargeEffect force-stops and
	/// clears them.
	/// </summary>
	List<ParticlePlayer.Handle> lightningChargeEff_ = new List<ParticlePlayer.Handle>();

	/// <summary>
	/// Four burn objects made in the constructor; onBurnStart spreads them by angle, so their count
	/// sets the spacing.
	/// </summary>
	List<Boss0019Burn> burnList_ = new List<Boss0019Burn>();
	#endregion

	/// <summary>
	/// Defaults that the constructor overwrites from the parameter table; downTime_ is floored to
	/// whole seconds there.
	/// </summary>
	float downTime_ = 5.0f;
	float tornadoRPS_ = 1.0f;
	float tornadoRadius_ = 1000;
	float burnAttackTime_ = 5;
	/// <summary>
	/// Seconds of energy_ that updateSyncObj must accumulate before the special is forced.
	/// </summary>
	float specialChargeTime_ = 30;

	/// <summary>
	/// Action name to the first aiParam index holding it, plus movecenter.
	/// </summary>
	Dictionary<string, int> lookupAction = new Dictionary<string, int>();
	/// <summary>
	/// Lightning offset patterns, filled by setLightningPos and chosen by currentLightNum.
	/// </summary>
	List<List<Vector3>> LightningPos = new List<List<Vector3>>();

	/// <summary>
	/// World units per frame by which the intro camera distance shrinks.
	/// </summary>
	public int camSpeed = 2;

	/// <summary>
	/// Builds three patterns around a center offset, with r = 1000: four diagonals, four axis
	/// points, and an eight-point ring. setLightningGuide consumes one offset per call.
	/// </summary>
	private void setLightningPos()
	{
		float r = 1000;
		LightningPos.Add(new List<Vector3>()
		{
			new Vector3(0, 0, 0),
			new Vector3(-r, 0, r),
			new Vector3(-r, 0, -r),
			new Vector3(r, 0, -r),
			new Vector3(r, 0, r),
		});

		LightningPos.Add(new List<Vector3>()
		{
			new Vector3(0, 0, 0),
			new Vector3(-r, 0, 0),
			new Vector3(0, 0, -r),
			new Vector3(r, 0, 0),
			new Vector3(0, 0, r),
		});

		LightningPos.Add(new List<Vector3>()
		{
			new Vector3(0, 0, 0),
			new Vector3(-r, 0, r),
			new Vector3(-r, 0, 0),
			new Vector3(-r, 0, -r),
			new Vector3(0, 0, -r),
			new Vector3(r, 0, -r),
			new Vector3(r, 0, 0),
			new Vector3(r, 0, r),
			new Vector3(0, 0, r),
		});

	}
	/// <summary>
	/// Index of the pattern in LightningPos used for the current special.
	/// </summary>
	private int currentLightNum = 0;
	const int LightningNum = 8;
	const int TornadoNum = 5;
	List<PoliticEffectBody> guideEffect = new List<PoliticEffectBody>();
	private int currentLightningCount = 0;
	Vector3 lightningTarget = new Vector3();
	float moveRange = 500;
	private bool isCharging = false;

	/// <summary>
	/// Builds the time-triggered callbacks per animation; setup stores them and passes them to
	/// setMotionEvents. grd_attack1_end fires both onTailStart and, at frame 17, onTailImpact;
	/// grd_attack2 fires three wing hits.
	/// </summary>
	private List<BossBehaviorBase.AnimationEventParam> animationEventData()
	{
		var retList = new List<BossBehaviorBase.AnimationEventParam>();

		retList.Add(new AnimationEventParam("appearance", 1.6f, onSandEffect));

		retList.Add(new AnimationEventParam("air_shout", 1.3f, onShoutStart));
		retList.Add(new AnimationEventParam("grd_shout", 1.1f, onShoutStart));

		retList.Add(new AnimationEventParam("grd_downstart", 1.3f, onDownStart));
		retList.Add(new AnimationEventParam("grd_downend", 3.0f, onDownEndShout));

		retList.Add(new AnimationEventParam(rot_r, 0.6f, onFootStamp));
		retList.Add(new AnimationEventParam(rot_l, 0.6f, onFootStamp));

		retList.Add(new AnimationEventParam("dead", 3.2f, onDownStart));

		// 尻尾
		retList.Add(new AnimationEventParam("grd_attack1_end", 0.1f, onTailStart));
		retList.Add(new AnimationEventParam("grd_attack1_end", BossBehaviorBase.FrameToSec(17), onTailImpact));

		retList.Add(new AnimationEventParam("grd_attack2", 1.5f, onWingAttack));
		retList.Add(new AnimationEventParam("grd_attack2", 2.1f, onWingAttack));
		retList.Add(new AnimationEventParam("grd_attack2", 3.1f, onWingAttack));

		retList.Add(new AnimationEventParam("grd_linebreath_attack", 2.2f, onStopBreath));
		retList.Add(new AnimationEventParam("grd_circlebreath_attack", 3.0f, onStopBreath));
		retList.Add(new AnimationEventParam("grd_circlebreath_lr_attack", 3.0f, onStopBreath));

		return retList;
	}

	/// <summary>
	/// Caches nodes and effects, builds burn lanes, reads the parameter, AI and level tables, and
	/// links action names to indices; the lookups at the end need every listed action in the AI
	/// table.
	/// </summary>
	public BossBehavior_01_0019(BossBase bossBase) : base(bossBase)
	{
		map_ = ServiceLocator<PoliticMap>.Instance;
		bossBase_.isCanSwitchIdle_ = false;

		tailNode_ = bossBase_.findNode(TailNodeName);
		mouthNode_ = bossBase_.findNode(MouthNodeName);
		lfanNode_ = bossBase_.findNode(LFanNodeName);
		ffanNode_ = bossBase_.findNode(FFanNodeName);
		rfanNode_ = bossBase_.findNode(RFanNodeName);
		lbitNode_ = bossBase_.findNode(LBitNodeName);
		rbitNode_ = bossBase_.findNode(RBitNodeName);
		// Searches only the direct children of the body model's transform for "Scale".
		scaleNode = bossBase.BodyModel.transform.Find("Scale");

		// <<様々なエフェクトを生成し、格納する  (ModelをbossBase_の子に持つので追加の必要なし)
		foreach (int index in effectModelNameList_.Keys)
		{
			var prefab = SceneResources.load<GameObject>(effectModelNameList_[index]);
			var effect = UnityEngine.Object.Instantiate(prefab) as GameObject;
			// Parenting to the boss moves the effects with it, so they need no separate update.
			effect.transform.parent = bossBase_.transform;
			effect.transform.localScale = scaleNode.localScale; // スケールはBodyに準拠させる
			effect.transform.localPosition = Vector3.zero;
			effectModelList_.Add(index, effect);

			// Effects with a BossObjectBase component are bound to this boss.
			var obj = effect.GetComponent<BossObjectBase>();
			if (obj != null)
			{
				obj.initialize(bossBase_);
			}
		}

		// Only the Charge effect has its animator cached; onChargeStart and onChargeEnd index it
		// directly.
		effectAnimatorList_[EnumEffect.Charge] = effectModelList_[EnumEffect.Charge].gameObject.GetComponent<Animator>();

		// The breath charge sits 70 units along the mouth's local z.
		effectModelList_[EnumEffect.BreathCharge].transform.parent = mouthNode_;
		effectModelList_[EnumEffect.BreathCharge].transform.localPosition = new Vector3(0f, 0f, 70f);

		// The tail charge rides the tail tip and stays hidden until onAttackTail shows it.
		effectModelList_[EnumEffect.TailCharge].transform.parent = bossBase_.findNode(TailTipNodeName);
		effectModelList_[EnumEffect.TailCharge].transform.localPosition = Vector3.zero;
		effectModelList_[EnumEffect.TailCharge].SetActive(false);
		// >>

		for (int i = 0; i < 4; ++i)
		{
			var go = new GameObject("Burn");
			go.transform.parent = bossBase_.transform;
			var burn = go.AddComponent<Boss0019Burn>();
			burn.initialize(bossBase_);
			go.SetActive(false);
			burnList_.Add(burn);
		}
		#region すべて非活性化 + Bit位置移動
		// Every model except the two bits and the tail charge (already hidden) is hidden here; the
		// bits stay active and are shown or hidden by message instead.
		effectModelList_[EnumEffect.Tornado].SetActive(false);
		effectModelList_[EnumEffect.LBreath].SetActive(false);
		effectModelList_[EnumEffect.CBreath].SetActive(false);
		effectModelList_[EnumEffect.CBreathLR].SetActive(false);
		effectModelList_[EnumEffect.Charge].SetActive(false);
		effectModelList_[EnumEffect.BreathCharge].SetActive(false);
		effectModelList_[EnumEffect.LightningAura].SetActive(false);

		// Parents each bit to its bit node, so setBitRange can find the target node by the
		// parent's name.
		setupBits(BitSide.Left, lbitNode_);
		setupBits(BitSide.Right, rbitNode_);
		#endregion

		#region AI関連
		// AIパラメータ取得処理
		#region bossVisc関連取得
		Boss_param_TableAccessor bossParamTable = new Boss_param_TableAccessor("boss_param_19");
		// Table values arrive as floats; the down time is floored.
		downTime_ = Mathf.FloorToInt(bossParamTable.getFloatParamByLabel(base.bossBase_.bossName_, "down_time"));
		tornadoRPS_ = bossParamTable.getFloatParamByLabel(base.bossBase_.bossName_, "tornado_rps");
		tornadoRadius_ = bossParamTable.getFloatParamByLabel(base.bossBase_.bossName_, "tornado_radius");
		burnAttackTime_ = bossParamTable.getFloatParamByLabel(base.bossBase_.bossName_, "burnattack_time");
		specialChargeTime_ = bossParamTable.getFloatParamByLabel(base.bossBase_.bossName_, "special_charge_time");
		#endregion

		Boss_ai_19TableAccessor bossAiTable = new Boss_ai_19TableAccessor();
		Boss_level_19TableAccessor bossLevelTable = new Boss_level_19TableAccessor();
		// The AI level selects the row of the level table read below.
		int bossLevel = Mathf.FloorToInt(bossParamTable.getAiLevel(base.bossBase_.bossName_));

		// アクション配列生成
		actionProcList = new Dictionary<string, ATTACK>()
				{
					{tailattack, onAttackTail},
					{linebreath, onAttackLineBreath},
					{circlebreath, onAttackCircleBreath},
					{circlebreath_lr, onAttackCircleBreathLR},
					{movecenter, onActionCenterMove},
					{wingattack, onAttackWing},
					{shout_air, onShout_air},
					{shout_grd, onShout_grd},
					{lightning, onAttackSpecial},
					{burnattack, onAttackBurn}
				};

		// AIパラメータリスト生成
		foreach (string key in bossAiTable.Keys)
		{
			Boss19AiParam param = new Boss19AiParam();
			param.range = bossAiTable.getRange(key);
			// Floored to an integer code for checkPlace.
			param.place = Mathf.FloorToInt(bossAiTable.getPlace(key)); // 0,1のみだがエディタの並び兼ね
			param.targetPosition = Mathf.FloorToInt(bossAiTable.getTargetPosition(key));
			param.free = bossAiTable.getFree(key);
			param.move[0] = (bossAiTable.getMove1(key));
			param.move[1] = (bossAiTable.getMove2(key));
			param.move[2] = (bossAiTable.getMove3(key));
			param.action = (bossAiTable.getAction(key));
			param.hpRate = Mathf.FloorToInt(bossAiTable.getHpRate(key));

			// If several rows have go_near, the last one wins.
			if (param.action == go_near)
			{
				nonTargetAiParam = param;
			}

			//整数が欲しい時はFloorToIntすること
			param.level.lotrate = Mathf.FloorToInt(bossLevelTable.getFloatParamByLabel(bossLevel.ToString(), param.action + Boss19AiParam.AiLevel.labelLot));
			param.level.moveWait = bossLevelTable.getFloatParamByLabel(bossLevel.ToString(), param.action + Boss19AiParam.AiLevel.labelMove);
			param.level.actionWait = bossLevelTable.getFloatParamByLabel(bossLevel.ToString(), param.action + Boss19AiParam.AiLevel.labelAction);
			param.level.loopWait = bossLevelTable.getFloatParamByLabel(bossLevel.ToString(), param.action + Boss19AiParam.AiLevel.labelLoop);

			// 管理名とListのIndexを記録
			if (!lookupAction.ContainsKey(param.action))
			{
				lookupAction.Add(param.action, aiParam.Count);
			}

			aiParam.Add(param);
		}
		// movecenter is mapped to aiParam.Count, one past the last row; getAiParam maps such an
		// index to row 0.
		lookupAction.Add(movecenter, aiParam.Count);

		// ActionName , aiParamIndexの紐付け
		actionIndexList = new Dictionary<string, int>()
				{
					{"onAttackTail", lookupAction[tailattack]},
					{"onAttackLineBreath", lookupAction[linebreath]},
					{"onAttackCircleBreath", lookupAction[circlebreath]},
					{"onAttackCircleBreathLR", lookupAction[circlebreath_lr]},
					{"onActionCenterMove", lookupAction[movecenter]},
					{"onAttackWing", lookupAction[wingattack]},
					{"onShout_air", lookupAction[shout_air]},
					{"onShout_grd", lookupAction[shout_grd]},
					{"onAttackSpecial", lookupAction[lightning]},
					{"onAttackBurn", lookupAction[burnattack]},
				};

		// Air shadow is three quarters of the ground size, and the boss starts airborne.
		air_shadowSize_ = bossBase_.Model.ShadowScale * 0.75f;
		grd_shadowSize_ = bossBase_.Model.ShadowScale;

		// 空中時は影を小さくする
		bossBase_.Model.ShadowScale = air_shadowSize_;

		// 汎用ダメージパラメータ生成
		nonDamageParam_ = DamageParameter.createFromEffect("effect01_0010");
		nonDamageParam_.event_.attackerSide_ = Side.Type.Defense;
		nonDamageParam_.base_.range_ = 3;
		nonDamageParam_.attack_.attack_ = 1;
		nonDamageParam_.attack_.nockbackForce_ = 0f;
		#endregion
	}
	/**
	 *  起動時イベント(ミッション開始直後に実行される)
	 */
	public override void setup()
	{
		sound = ServiceLocator<SoundPlayer>.Instance;
		questSetting = Singleton<PoliticQuestSettings>.Instance;
		if (questSetting.IsUsingPhotonQuest)
		{
			NestPhotonManager nestPhotonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (nestPhotonManager != null)
			{
			}
		}

		// The event list is stored on bossBase_ and then bound to the animations.
		bossBase_.animationEvent = animationEventData();
		bossBase_.ActivityController.play("onInitialWait", () => { });
		createBossNode();
		setMotionEvents(bossBase_.animationEvent);

		// Range is reset and then changeTargetPoint(GRD) sets every non-bit target point and the
		// boss to Both.
		bossBase_.Range = PoliticRange.None;
		changeTargetPoint(GRD);
		bossBase_.recalcPoliticRange();

		createAttackEffect();

		// Initial facing is yaw -135 degrees.
		bossBase_.Rotation = Quaternion.Euler(0, -135f, 0);

		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;

		// Wait motions use air_idle until switchMoveType changes this to grd_idle.
		endIdleMotion_ = "air_idle";

		// Names match the strings given to sendForceAction; movement, the special, broken weak
		// point and death get PRIORITY_MAX - 1, while ordinary attacks use the default.
		List<ForceMotionParam> list = new List<ForceMotionParam>
            {
                new ForceMotionParam("onMove", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onMoveBack", null,ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onLMove", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onRMove", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onSwitchMoveType", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onActionSequence", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onLookAtIdle", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onActionNonStopMove", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onActionMove", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onActionCenterMove", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onActionRotate", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onAttackWing", null),
				new ForceMotionParam("onAttackTail", null),
                new ForceMotionParam("onAttackLineBreath", null),
                new ForceMotionParam("onAttackCircleBreath", null),
				new ForceMotionParam("onAttackCircleBreathLR", null),
				new ForceMotionParam("onAttackBurn", null),
                new ForceMotionParam("onShout_air", null),
                new ForceMotionParam("onShout_grd", null),
                new ForceMotionParam("onAttackSpecial", null, ForceMotionParam.PRIORITY_MAX - 1),
                new ForceMotionParam("onBrokenWeakPoint", null, ForceMotionParam.PRIORITY_MAX - 1),
				new ForceMotionParam("onDamage", null),
				new ForceMotionParam("onDead", null, ForceMotionParam.PRIORITY_MAX - 1),
            };
		createForceAction(list);

		// Called after the forced actions exist; lightning patterns are only needed once an attack
		// runs.
		setLightningPos();
	}

	/// <summary>
	/// When the received array has an eleventh element, it is stored as the co-op choice used by
	/// onBurnStart and onAttackSpecial.
	/// </summary>
	public override void forceActionExt(int[] param)
	{
		if (param.Length > 10)
		{
			coopSpecialAttackType = param[10];
		}
	}

	int coopSpecialAttackType = 0;
	/// <summary>
	/// The host runs onIdle, which drives the AI loop; other clients run onIdleWait until they
	/// become host.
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

	// <<ボス登場演出
	public override IEnumerator onFirstContact()
	{
		// BGM再生
		string bgmName = questSetting.BgmName;
		// The BGM loops from 0 with no end point; the completion callback is empty.
		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmName, 0.0f, -1.0f, true, delegate
		{
		});

		isFirstTime_ = true;

		// Steps the intro by hand and yields null each step, so yielded values inside it are not
		// passed up.
		IEnumerator e = onFirstAppearance();
		while (e.MoveNext())
		{
			yield return null;
		}
	}

	// <<Boss前半初回演出
	public IEnumerator onFirstAppearance()
	{
		// Intro timeline: the boss starts 30500 units up with no shadow, drops to 2300 and
		// descends to its start position over 8 s while the camera pans for 5 s. It then shouts,
		// shows the bits and name, fades to white and returns to idle.
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_19");
		Fader fader = ServiceLocator<Fader>.Instance;
		string bynameId = paramTbl.getName(bossBase_.bossName_);
		string name = msgTable_.getMessage(bynameId);
		var nameObj = new BossBehaviorBase.BossNameEffecter(name, "0.9,0.2,0.80,1");
		var startPos = bossBase_.Position;
		var rootPos = bossBase_.TargetManager.TargetPoints[0].WorldPosition;
		float startCamera = 1550f;

		bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
		elapsedFrame_ = 0;
		// Lifts the boss out of view; it is brought back to 2300 after the fade and the 2-second
		// wait.
		bossBase_.Position = new Vector3(bossBase_.Position.x, bossBase_.Position.y + 30500f, bossBase_.Position.z);
		bossBase_.Model.ShadowScale = 0.0f;
		Vector3 secondPos = new Vector3(-1000.0f, 0f, -2172f);
		setCameraFocus(secondPos, startCamera);

		bossBase_.AnimationController.play("appearance", 1.5f);
		while (fader.IsRunning)
		{
			// フェード演出待ち
			yield return null;
		}

		// FixedFrameToSec converts elapsedFrame_ to seconds; the appearance plays for 2 s before
		// the bits are hidden.
		while (BossBehaviorBase.FixedFrameToSec(elapsedFrame_) < 2.0f)
		{
			// 出現待ち
			yield return null;
		}

		disappearBits(BitSide.Left);
		disappearBits(BitSide.Right);
		int shoutFrame = 0;
		int seq = 0;
		float camRatio = 0;
		// panSec covers the camera pan, qpanSec the descent of the boss.
		float panSec = 5;
		float panTime = 0;

		float qRatio = 0.0f;
		float qpanSec = 8.0f;
		float qpanTime = 0.0f;

		bool playedshout = false; 

		bossBase_.Position = new Vector3(bossBase_.Position.x, 2300, bossBase_.Position.z);
		Vector3 BossSecondPos = bossBase_.Position;

		// Runs until the camera distance, starting at 1550, falls to 1000 or below.
		while (startCamera > 1000)
		{
			if (panTime < panSec)
			{
				// Ratio clamped to 1, so the camera stops at rootPos once 5 s have passed.
				camRatio = Mathf.Min(panTime / panSec, 1.0f);
				setCameraFocus(Vector3.Lerp(secondPos, rootPos, camRatio), startCamera);
				panTime += Time.fixedDeltaTime;
			}
			if (qpanTime < qpanSec)
			{
				qRatio = Mathf.Min(qpanTime / qpanSec, 1.0f);
				bossBase_.Position = Vector3.Lerp(BossSecondPos, startPos, qRatio);

				// Shadow grows 0.02 per frame, capped at the ground size.
				bossBase_.Model.ShadowScale = Mathf.Min(bossBase_.Model.ShadowScale + 0.02f, grd_shadowSize_);
			}

			// Shout starts once the distance drops below 1100, so it plays before the loop ends.
			if (!playedshout && startCamera < 1100f)
			{
				bossBase_.AnimationController.play("air_shout", bossBase_.TimeScale);
				shoutFrame = elapsedFrame_;
				playedshout = true;
			}

			// Distance only shrinks once the descent is within 1 s of its end. Example: camSpeed 2
			// takes 225 frames from 1550 to below 1100 and 275 frames to reach 1000.
			if (qpanTime > qpanSec - 1.0f)
            {
				startCamera -= camSpeed;
				setCameraFocus(rootPos, startCamera);
            }

			// seq moves to 5 once the shout has played for 0.5 s.
			if (seq == 0)
			{
				if (playedshout && FixedFrameToSec(elapsedFrame_ - shoutFrame) >= 0.5f)
				{
					seq = 5;
				}
			}
			if (seq == 5)
			{
			}
			qpanTime += Time.fixedDeltaTime;
			yield return null;
		}
		// Let the Shout play 

		if (seq == 0 && FixedFrameToSec(elapsedFrame_ - shoutFrame) >= 0.5f)
		{
			seq = 5;
		}
		// Frames already spent in the shout, so the next loop compares total shout time with the
		// animation length.
		int firstFrame = elapsedFrame_ - shoutFrame;
		// Snaps the boss and shadow to the final values the descent was approaching.
		bossBase_.Position = startPos;
		bossBase_.Model.ShadowScale = grd_shadowSize_;
		float animTime = bossBase_.AnimationController.getAnimLength("air_shout");
		elapsedFrame_ = 0;
		string motionName = "shout";
		// Second phase lasts 10 s: after the shout, appearance plays, the right bit appears at 4.5
		// s, the left at 5 s and the name at 6 s.
		while (FixedFrameToSec(elapsedFrame_) < 10)
		{
			// Switches to appearance once the air_shout length is reached.
			if (FixedFrameToSec(elapsedFrame_ + firstFrame) >= animTime && motionName == "shout")
			{
				motionName = "appearance";
				bossBase_.AnimationController.play("appearance", bossBase_.TimeScale);
			}
			if (seq == 5)
			{
			} 
			if (FixedFrameToSec(elapsedFrame_) > 4f && seq == 5)
			{
				// Restarts the shout timer used by the check that moves seq to 25.
				shoutFrame = elapsedFrame_;
				bossBase_.zoomCnt = 1;
				seq = 10;
			}
			if (FixedFrameToSec(elapsedFrame_) > 4.5 && seq == 10)
			{
				appearBits(BitSide.Right);
				seq = 11;
			}
			if (FixedFrameToSec(elapsedFrame_) > 5 && seq == 11)
			{
				appearBits(BitSide.Left);
				seq = 15;
			}

			if (FixedFrameToSec(elapsedFrame_) > 6 && seq == 15)
			{
				nameObj.play();
				seq = 20;
			}

			// seq reaches 25 after an animation length measured from the 4 s mark.
			if (seq >= 15 && seq < 25 && FixedFrameToSec(elapsedFrame_ - shoutFrame) >= animTime)
			{
				seq = 25;
			}
			yield return null;

		}
		// White fade in, hold, then 1.5 s of idle before fading back.
		fader.setColor(255f, 255f, 255f);

		fader.play(1f, 1f, true);
		while (fader.IsRunning)
		{
			// フェード演出待ち	
			yield return null;
		}
		bossBase_.zoomCnt = 1;
		elapsedFrame_ = 0;

		nameObj.destroyFont();
		bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
		elapsedFrame_ = 0;
		while (FixedFrameToSec(elapsedFrame_) < 1.5f)
		{
			yield return null;
		}
		fader.play(0, 0, true);
	}

	// パーティクル再生
	ParticlePlayer.Handle playParticle(string name, Vector3 position)
	{
		// Fire-and-forget particle at unit scale in white; the handle is kept only for lightning
		// charge.
		return map_.ParticlePlayer.play (name, position, Vector3.one, ColorTmp.White);
	}


	/// <summary>
	/// Unlike playParticle, this attaches a damage parameter from createAttackEffectParam, so the
	/// effect can hit.
	/// </summary>
	public PoliticEffectBody playDamageEffect(string name, Vector3 position, System.Action callback = null)
	{
		return map_.EffectPlayer.play(name, position, Quaternion.identity, createAttackEffectParam(name), callback);
	}

	#region 各パーティクルのトリガー部分
	/// <summary>
	/// Also bound to the dead animation at 3.2 s.
	/// </summary>
	private void onDownStart()
	{
		playParticle(particleNameList_[EnumEffect.Down], bossBase_.Position);
		shakeCamera(32.0f, 1.0f);
	}
	private void onDownEndShout()
	{
		// 鳴き声
		sound.sePlay("nt_bat_070");
	}
	/// <summary>
	/// Bound to the end of each breath attack animation and called by stopAllEffect; each breath
	/// coroutine also hides its own breath after the animation.
	/// </summary>
	private void onStopBreath()
	{
		effectModelList_[EnumEffect.LBreath].SetActive(false);
		effectModelList_[EnumEffect.CBreath].SetActive(false);
		effectModelList_[EnumEffect.CBreathLR].SetActive(false);
	}

	/// <summary>
	/// Spawns the wing effect at ground height below the boss.
	/// </summary>
	private void onSandEffect()
	{
		sound.sePlay("nt_bat_071");
		playDamageEffect(particleNameList_[EnumEffect.Wing], new Vector3(bossBase_.Position.x, 0, bossBase_.Position.z));
	}
	private void onWingAttack()
	{
		sound.sePlay("nt_bat_071");
		// Spawns the wing effect 200 units ahead of the boss.
		playDamageEffect(particleNameList_[EnumEffect.Wing], getForwardOffsetPosition(bossBase_.Position, 200f));
	}
	private void onFootStamp()
	{
		sound.sePlay("nt_bat_074");
		playParticle(particleNameList_[EnumEffect.Move], bossBase_.Position);
	}

	/// <summary>
	/// Shared by the air and ground shout animations; the burn flag is cleared once used.
	/// </summary>
	private void onShoutStart()
	{
		sound.sePlay("nt_bat_070");
		if (isBurn_)
		{
			onBurnStart();
			isBurn_ = false;
		}
		else
		{
			playParticle(particleNameList_[EnumEffect.Shout], mouthNode_.position);
		}

	}
	#endregion

	/// <summary>
	/// Spreads the four burn lanes around the boss. rate makes a lane cross 2 x dist within
	/// burnAttackTime_: with 5 s, rate is 600 units/s and interval 200/600 = 0.333 s, the time to
	/// travel 200 units.
	/// </summary>
	void onBurnStart()
	{
		float dist = 1500.0f;
		float rate = (dist * 2.0f) / burnAttackTime_;
		float interval = 200.0f / rate;

		// The integer Range of brain_.Random includes its max, so offline Range(0, 1) starts the
		// lanes at angle 0 or at a 45-degree offset. In co-op the host's value is used instead.
		int radialDist = bossBase_.brain_.Random.Range(0, 1);
		// In co-op the burn offset comes from the host, not from a local roll, so all clients
		// match.
		if (questSetting.IsActiveSyncPhoton)
		{
			radialDist = coopSpecialAttackType;
		}
		float radial = radialDist == 0 ? 0 : Mathf.PI * 0.25f;

		sound.sePlay("nt_bat_079");

		Vector3 basePos = bossBase_.Position;
		for (int i = 0; i < burnList_.Count; ++i)
		{
			// Lane i sits at 90 x i degrees plus the optional 45-degree offset, starts 1500 units
			// on the opposite side and moves along (sin, 0, cos) through the boss's position.
			float deg = Mathf.PI * 2 * i / burnList_.Count + radial;
			Vector3 pos = new Vector3(Mathf.Sin(deg), 0, Mathf.Cos(deg));
			var burn = burnList_[i];
			burn.setup(burnAttackTime_, interval, basePos - pos * dist, pos * rate);
		}
	}
	/// <summary>
	/// Called from stopAllEffect, so downs and death end active lanes.
	/// </summary>
	void stopBurnAttack()
	{
		for (int i = 0; i < burnList_.Count; ++i)
		{
			burnList_[i].stop();
		}
	}

	private void onTailStart()
	{
	}

	/// <summary>
	/// Tail impact at frame 17 of grd_attack1_end: camera shake, sound and a damaging effect at the
	/// tail base.
	/// </summary>
	private void onTailImpact()
	{
		shakeCamera(30.0f, 0.5f);
		sound.sePlay("nt_bat_075");
		playDamageEffect(particleNameList_[EnumEffect.Tail], tailNode_.position);
	}

    #region Lightning関連
    /// <summary>
    /// Restarts the charge visual, picks the lightning pattern offline, resets the guide counter
    /// and adds particles at the three fan nodes.
    /// </summary>
    private void onChargeStart()
	{
		// Clears particles from an earlier charge before adding new ones.
		stopChargeEffect();
		effectModelList_[EnumEffect.Charge].SetActive(true);
		effectAnimatorList_[EnumEffect.Charge].Play(chargeStartAnimName, -1, 0.0f);
		if (!questSetting.IsActiveSyncPhoton)
		{
			// Offline the pattern is chosen here, from all three (the integer Range includes
			// Count - 1). In co-op, currentLightNum is set from the synced value in onAttackSpecial.
			currentLightNum = bossBase_.brain_.Random.Range(0, LightningPos.Count - 1);
		}

		isCharging = true;
		currentLightningCount = 0;
        // ファン付近にエフェクトを付ける
		lightningChargeEff_.Add(playParticle("bos_particle_0049.bin", lfanNode_.position));
		lightningChargeEff_.Add(playParticle("bos_particle_0049.bin", ffanNode_.position));
		lightningChargeEff_.Add(playParticle("bos_particle_0049.bin", rfanNode_.position));

		sound.sePlay("nt_bat_068");
	}
	/// <summary>
	/// Each call places the next guide of the current pattern at lightningTarget plus its offset;
	/// once the pattern is used up, further calls do nothing.
	/// </summary>
	public void setLightningGuide()
	{
		if (currentLightningCount < LightningPos[currentLightNum].Count)
		{
			guideEffect.Add(playDamageEffect("eff_bo01_0037", lightningTarget + LightningPos[currentLightNum][currentLightningCount]));
			++currentLightningCount;
		}
	}

	/// <summary>
	/// The end animation plays only if a charge is active; guides, charge particles and looping
	/// sound are always stopped.
	/// </summary>
	private void onChargeEnd()
	{
		if (isCharging)
		{
			effectAnimatorList_[EnumEffect.Charge].Play(chargeEndAnimName, -1, 0.0f);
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
	/// With isSp true (the special's own finish), the lightning aura and lightning charge models
	/// stay as they are; tornado and burn lanes stop in both cases.
	/// </summary>
	public void stopAllEffect(bool isSp = false)
	{
		#region 全非活性化
		onChargeEnd();      // Lightning関連
		stopChargeEffect(); // ブレス前チャージ
		onStopBreath();		// すべてのブレス

		effectModelList_[EnumEffect.Charge].SetActive(false);
		effectModelList_[EnumEffect.BreathCharge].SetActive(false);
		effectModelList_[EnumEffect.TailCharge].SetActive(false);

		//ビットエフェクトは常時表示しているので消さない

		if (!isSp)
		{
			effectModelList_[EnumEffect.LightningAura].SetActive(false);
			foreach (string key in effectLightningChargeModel_.Keys)
			{
				effectLightningChargeModel_[key].SetActive(false);
			}
		}

		#endregion

		#region　動的な明示的消滅処理

		stopSpecialAttack();
		stopBurnAttack();

		#endregion
	}
	#endregion
	/**
	 *  待機
	 */
	public IEnumerator onInitialWait()
	{
		displayBits();
		string animationName = moveMode_ + "idle";
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		sound.sePlay("nt_bat_068");
		while (!map_.Battle.isStartBattle())
		{
			yield return null;
		}
		bossBase_.playWeakMotion("in_init", 0.0f);
		elapsedFrame_ = 0;
		isInReleasingEnergy_ = false;
	}
	/**
	 *  待機
	 */
	public IEnumerator onIdleWait()
	{
		setForceActCallback(null);
		while (true)
		{
			// A looping animation is left running; otherwise idle is played for 1 s.
			if (bossBase_.AnimationController.isLoop)
			{
				for (int frames = 0;
					FixedFrameToSec(frames) < 1.0f;
					++frames)
				{
					yield return null;
				}
			}
			else
			{
				IEnumerator e = onWait(moveMode_ + "idle", 1.0f);
				while (e.MoveNext())
				{
					yield return null;
				}
			}

			if (bossBase_.getHost())
			{
				break;
			}
		}
	}
	/**
	 *  起き上がり状態からの復帰処理(必要に応じて上書き)
	 */
	public override void breakWeakPoint(PoliticMonsterTargetNode target)
	{
		if (isBroken_)
		{ // ダウン中は発生しない
			return;
		}
		if (nowWeak != null)
		{
			bool isBit = (target.nodeName_ == LBitNodeName || target.nodeName_ == RBitNodeName);
			nowWeak.HpL = isBit ? 0 : 1;
			nowWeak.IsWeak = false;
			nowWeak.breakClear();
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			map.EffectPlayer.play("eff_te01_0004", nowWeak.WorldPosition, Quaternion.identity, null, null);
			// Stored before setNextWeakPoint replaces nowWeak.
			brokenMotion = nowWeak.brokenMotion_;

			if (weakIndex + 1 >= WeakList.Count - 1)
			{
				bossBase_.ActivityController.play("onDamage", delegate
				{
				});
			}
			else
			{
				bossBase_.ActivityController.play("onBrokenWeakPoint", delegate
				{
				});
			}

			sound.sePlay("nt_bat_185");

			setNextWeakPoint();
		}
	}
	/**
	 * 起き上がり処理
	 */
	public override IEnumerator onBrokenWeakPoint()
	{
		setForceActCallback(finishBrokenWeakPoint);
		if (isBroken_ == true)
		{
			yield break;
		}
		isBroken_ = true;
		stopAllEffect(); //着弾エフェクトの抹消
		e_ = onMotionWait("damage");
		while (e_.MoveNext())
		{
			yield return e_;
		}

		IEnumerator e = null;
		// Turns toward lookatBottomPosV2 before returning to idle.
		targetPosition_ = lookatBottomPosV2;
		e = onLookAt(rot_l, rot_r);
		while (e.MoveNext())
		{
			yield return null;
		}
		//待機へ移行
		sendForceParam();

		// In a raid the boss holds its idle motion until the battle restarts.
		if (questSetting.QType == PoliticQuestSettings.QuestType.Raid)
		{
			while (!map_.Battle.isStartBattle())
			{
				bossBase_.AnimationController.play(endIdleMotion_, bossBase_.TimeScale);
				yield return null;
			}
		}
		finishBrokenWeakPoint();
	}
	void finishBrokenWeakPoint()
	{
		isBroken_ = false;
	}
	/**
	 *  棒立ち状態(必要に応じて上書き)
	 */
	public override IEnumerator onIdle()
	{
		var e = onActionSequence();
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	/**
	 * 後ろに下がる
	 */
	public IEnumerator onMoveBack()
	{
		// The action is announced before moving so other clients replay it; the destination is 500
		// units behind, clamped to the map bounds.
		sendForceAction("onMoveBack");
		Vector3 target = bossBase_.Position + bossBase_.transform.forward * -moveRange;
		target = clampMapEndPos(target);
		sound.sePlay("nt_bat_072");
		IEnumerator e = onMove1(target, 0, "moveback");
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	/**
	 * 左に回り込む
	 */
	public IEnumerator onLMove()
	{
		sendForceAction("onLMove");
		// Sidesteps use the boss's local right axis, negated for left, 500 units, clamped.
		Vector3 target = bossBase_.Position + bossBase_.transform.right * -moveRange;
		target = clampMapEndPos(target);
		sound.sePlay("nt_bat_072");
		IEnumerator e = onMove1(target, 0, "moveleft");
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	public IEnumerator onRMove()
	{
		sendForceAction("onRMove");
		Vector3 target = bossBase_.Position + bossBase_.transform.right * moveRange;
		target = clampMapEndPos(target);
		sound.sePlay("nt_bat_072");
		IEnumerator e = onMove1(target, 0, "moveright");
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	/**
	 * 真っ直ぐ進む
	 */
	public IEnumerator onMove()
	{
		sendForceAction("onMove");
		sound.sePlay("nt_bat_072");
		// Unlike the sidesteps, no explicit destination is passed here.
		IEnumerator e = onMove1(0, "movefront");
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	/**
	 * 指定の角度範囲内にいるターゲットを見つける
	 */
	Vector3 getTargetFromSideDegree(float morethan, float lessthan)
	{
		List<PoliticMonster> monsterList = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (monsterList.Count == 0)
		{
			return Vector3.zero;
		}
		Vector3 findPosition = Vector3.zero;

		foreach (var monster in monsterList)
		{
			if (monster.IsDead)
			{
				continue;
			}
			Vector3 pos = bossBase_.transform.InverseTransformPoint(monster.Position);
			float yaw = Mathf.Atan2(pos.x, pos.z) * Mathf.Rad2Deg;
			if (Mathf.Abs(yaw) > morethan && Mathf.Abs(yaw) < lessthan)
			{
				findPosition = monster.Position;
			}
		}
		return findPosition;
	}
	/**
	 * FFから指定の範囲内にいるターゲットを見つける
	 */
	Vector3 getTargetFromFrontDegree(float degree)
	{
		List<PoliticMonster> monsterList = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (monsterList.Count == 0)
		{
			return Vector3.zero;
		}
		Vector3 findPosition = Vector3.zero;

		foreach (var monster in monsterList)
		{
			if (monster.IsDead)
			{
				continue;
			}
			Vector3 pos = bossBase_.transform.InverseTransformPoint(monster.Position);
			float yaw = Mathf.Atan2(pos.x, pos.z) * Mathf.Rad2Deg;
			if (Mathf.Abs(yaw) < degree)
			{
				findPosition = monster.Position;
			}
		}
		return findPosition;
	}
	/**
	 * 指定の範囲内にいるターゲットを見つける
	 */
	Vector3 getTargetFromRange(float range)
	{
		List<PoliticMonster> monsterList = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (monsterList.Count == 0)
		{
			return Vector3.zero;
		}
		Vector3 length = Vector3.zero;
		Vector3 findPosition = Vector3.zero;

		foreach (var monster in monsterList)
		{
			if (monster.IsDead)
			{
				continue;
			}
			length = monster.Position - bossBase_.Position;
			if (length.magnitude <= range)
			{
				if (findPosition == Vector3.zero || length.magnitude < (findPosition - bossBase_.Position).magnitude)
				{
					findPosition = monster.Position;
				}
			}
		}
		return findPosition;
	}

	/**
	 * 座標とマップの端との当たり判定。
	 */
	Vector3 clampMapEndPos(Vector3 pos)
	{
		Vector2 gridPos = map_.Field.MainGrid.getWorldToGridPosition(pos);
		if (gridPos.x < mapEndMin)
		{
			gridPos.x = mapEndMin;
		}
		if (gridPos.x > mapEndMax)
		{
			gridPos.x = mapEndMax;
		}
		if (gridPos.y < mapEndMin)
		{
			gridPos.y = mapEndMin;
		}
		if (gridPos.y > mapEndMax)
		{
			gridPos.y = mapEndMax;
		}


		return bossBase_.getGrid2WorldPosition(gridPos);
	}

	/**
	 * 画面端かどうかの判定
	 * 引数がなければ現在位置で判定
	 */
	private bool isMapEnd()
	{
		return isMapEnd(bossBase_.Position);
	}
	/// <summary>
	/// Bounds are inclusive here, so a position clamped to 8 or 38 counts as a map end.
	/// </summary>
	private bool isMapEnd(Vector3 position)
	{
		Vector2 gridPos = map_.Field.MainGrid.getWorldToGridPosition(position);
		if (gridPos.x <= mapEndMin ||
			gridPos.x >= mapEndMax ||
			gridPos.y <= mapEndMin ||
			gridPos.y >= mapEndMax)
		{
			return true;
		}
		return false;
	}

	/**
	 * Placeに対して行うべき更新を行う
	 */
	bool checkPlace(int place)
	{
		if (place == 0)
		{ //地上
			return isGround;
		}
		else if (place == 1)
		{ // 空
			return !isGround;
		}
		else if (place == 2)
		{ //端　現在位置が画面端であることを求められる
			return isMapEnd();
		}
		return false;
	}
	/**
	 * targetPositionの処理取得
	 */
	public Vector3 getTarget(int idx, int targetPlace)
	{
		Vector3 targetPosition = Vector3.zero;
		switch (targetPlace)
		{
		case 0: // no target
			break;
		case 1: // near
			Vector2 nearPos = findNearTargetMonster();
			if (nearPos != BossBehaviorBase.NullTarget)
			{
				targetPosition = bossBase_.getGrid2WorldPosition(nearPos);
			}
			break;
		case 2: // far
			Vector2 farPos = findFarTargetMonster();
			if (farPos != BossBehaviorBase.NullTarget)
			{
				targetPosition = bossBase_.getGrid2WorldPosition(farPos);
			}
			break;
		case 3: // ff
			targetPosition = getTargetFromFrontDegree(aiParam[currentAction].free);
			break;
		case 4: //back
			targetPosition = getTargetFromSideDegree(120, 180);
			break;
		case 5: //side
			targetPosition = getTargetFromSideDegree(50, 120);
			break;
		default:
			break;
		}
		return targetPosition;
	}

	/**
	 * 行動パラメータの取得
	 */
	private Boss19AiParam getAiParam(int actionIndex)
	{
		if (actionIndex < 0 || actionIndex >= aiParam.Count)
		{
			actionIndex = 0;
		}
		return aiParam[actionIndex];
	}
	/**
	 * アクションを実行するHP割合の判定を行う
	 */
	public bool checkHpRate()
	{
		if (getAiParam(currentAction/*このアクション*/).hpRate == 0 && getAiParam(currentAction).action != lightning)
		{
			return true;
		}

		long actionStandardHp = (long)Math.Floor(((double)bossBase_.MaxHpL * getAiParam(currentAction).hpRate) / 100.0d);

		if (bossBase_.HpL > actionStandardHp)
		{ // ナンカ不実行条件
			return false;
		}
		else if (getAiParam(currentAction).action != lightning/*稲妻*/ && getAiParam(currentAction).action != burnattack/*地獄の炎*/)
		{ // 攻撃なら実行
			return true;
		}

		// enableLightningTime starts at 0, so before any special the gap counts from frame 0.
		float limitedTimeSec = FrameToSec(map_.Battle.MonsterOperator.FrameCount - enableLightningTime);

		if (limitedTimeSec < getAiParam(currentAction).free)
		{ // ナンカ不実行条件
			return false;
		}

		// 上記のナンカ不実行条件が成立しない場合は成功判定になる
		return true;
	}
	/**
	 *　通常時の行動シーケンス
	 */
    public IEnumerator onActionSequence()
	{
		// After death this coroutine spins so no new action starts.
		if (isDead)
		{
			// 死亡時に他の行動を挿してこないように、死んでいたら何もしない
			while (true)
			{
				yield return null;
			}
		}

		List<int> indexList = new List<int>();
		int TotalRotRate = 0;
		foreach (var prm in aiParam)
		{
			TotalRotRate += prm.level.lotrate;
		}
		for (int listIdx = 0; listIdx < aiParam.Count; ++listIdx)
		{
			indexList.Add(listIdx);
		}
		while (true)
		{
			IEnumerator e = null;
			// Each round starts with no row and the full pool.
			currentAction = -1;
			int totalRate = TotalRotRate;
			int currentWeight = totalRate;
			Vector3 target = Vector3.zero;
			List<int> currentPattern = new List<int>(indexList);
			List<int> nextCurrentPattern = new List<int>(indexList);
			List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
			bool confirmed = false;

			for (int i = 0;
				i < aiParam.Count;
				++i)
			{
				if (isFalling)
				{
					break;
				}
				// With no opposing monsters, currentWeight 0 sends the round to the wander branch.
				if (monsters.Count == 0)
				{
					// いまターゲットがいないのでテキトー歩き遷移
					currentWeight = 0;
					break;
				}
				// Full energy overrides the draw and selects the special.
				if (energy_ >= specialChargeTime_)
				{	// チャージ達成！
					currentAction = actionIndexList["onAttackSpecial"];
					confirmed = true;
					break;
				}

				// The integer Range of brain_.Random includes its max, Count - 1, so any entry of
				// currentPattern may be drawn first in a pass.
				int idx = bossBase_.brain_.Random.Range(0, currentPattern.Count - 1);
				int currentIdx = currentPattern[idx];
				currentPattern.RemoveAt(idx);
				

				// Example: weights 50, 30 and 20 give a pool of 100; if the 30-row is drawn first,
				// it is accepted when the roll is below 30, otherwise the pool drops to 70 for the
				// next row.
				if (bossBase_.brain_.Random.Range(0, currentWeight) < aiParam[currentIdx].level.lotrate)
				{
					// An accepted row is consumed whether or not its checks pass.
					idx = nextCurrentPattern.IndexOf(currentIdx);
					nextCurrentPattern.RemoveAt(idx);
					currentAction = currentIdx;
					if (checkPlace(aiParam[currentIdx].place))
					{
						if (checkHpRate())
						{
							if (aiParam[currentIdx].targetPosition == 0) // no Target
							{
								if (aiParam[currentIdx].range <= 0)
								{// 常時実行アクション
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
							{ // ターゲットに対して行ったほうがいいので特定範囲内にモンスターがいるとき
								target = getTargetFromRange(aiParam[currentIdx].range);
								if (target != Vector3.zero)
								{
									// ターゲットの絞り込み
									target = getTarget(currentIdx, aiParam[currentIdx].targetPosition);
									if (target != Vector3.zero)
									{
										confirmed = true;
										break;
									}
								}
							}
						}
					}


					// Restarts the scan over the remaining rows. Setting i to (Count - 1) -
					// remaining leaves exactly as many passes as rows left: Count 5 with 4 left
					// gives passes i = 1 to 4.
					currentPattern = new List<int>(nextCurrentPattern);
					currentWeight = totalRate;
					totalRate -= aiParam[currentIdx].level.lotrate;
					i = (aiParam.Count - 1) - nextCurrentPattern.Count;
				}
				currentWeight -= aiParam[currentIdx].level.lotrate;
			}

			// While airborne the round only lands; the selection is discarded and redone on the
			// next round.
			if (moveMode_ == AIR)
			{
				e = onSwitchMoveType();
				while (e.MoveNext())
				{
					yield return null;
				}
				isFalling = false;
			}
			else
			{
				Vector2 targetPosition;
				// Nothing was chosen: walk toward the nearest monster within 10000 units or the
				// center, or, with none alive, go to the center and idle facing lookatBottomPosV2.
				if (currentWeight <= 0 || !confirmed)
				{
					// いま何もいないもしくはすべて駄目だった
					currentAction = -1;
					if (map_.MonsterManager.isAliveMonsters(Side.getOpposite(bossBase_.SideType))
						 && moveMode_ == GRD)
					{
						Vector3 moveTarget = getTargetFromRange(10000f);

						if (moveTarget == Vector3.zero)
						{
							targetPosition = centerPosV2;
							bossBase_.TargetPosition = targetPosition;
							targetPosition_ = targetPosition;
						}
						else
						{
							targetPosition = map_.Field.MainGrid.getWorldToGridPosition(moveTarget);
							bossBase_.TargetPosition = targetPosition;
							targetPosition_ = targetPosition;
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
					targetPosition = map_.Field.MainGrid.getWorldToGridPosition(target);
					bossBase_.TargetPosition = targetPosition;
					targetPosition_ = targetPosition;

					e = onMoveAction(aiParam[currentAction].move);
					while (e.MoveNext())
					{
						yield return null;
					}
					// animWait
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
					//action attack
					e = onWait(endIdleMotion_, aiParam[currentAction].level.actionWait);
					while (e.MoveNext())
					{
						yield return null;
					}
				}
			}
			// Yields once per round, so a round that did nothing cannot loop within a single
			// frame.
			yield return null;
		}
	}
	/**
	 * onLookAtMove不随アクション
	 */
	public IEnumerator onLookAtIdle()
	{
		sendForceAction("onLookAtIdle");
		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}

		float animTime = bossBase_.AnimationController.getAnimLength(endIdleMotion_);
		e_ = onWait(endIdleMotion_, animTime);
		// Reset after creating the wait so the free timer starts with the idle.
		elapsedFrame_ = 0;
		while (e_.MoveNext())
		{
			Vector3 target = getTargetFromRange(nonTargetAiParam.range);
			// 近くにターゲットが存在した場合は脱出する
			if (target != Vector3.zero)
			{
				yield break;
			}
			if (nonTargetAiParam.free != 0 && FixedFrameToSec(elapsedFrame_) > nonTargetAiParam.free)
			{
				yield break;
			}
			if (isFalling)
			{
				yield break;
			}
			yield return null;
		}
	}
	/**
	 * onLookAtIdle不随アクション
	 */
	public IEnumerator onLookAtMove()
	{
		sendForceAction("onLookAtMove");
		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}

		// Round trip grid to world, clamp, back to grid keeps the target inside [8, 38].
		bossBase_.TargetPosition = targetPosition_ = map_.Field.MainGrid.getWorldToGridPosition(clampMapEndPos(bossBase_.getGrid2WorldPosition(targetPosition_)));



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
			Vector3 target = getTargetFromRange(nonTargetAiParam.range);
			// 近くにターゲットが存在した場合は脱出する
			if (target != Vector3.zero)
			{
				yield break;
			}

			if (nonTargetAiParam.free != 0 && FixedFrameToSec(elapsedFrame_) > nonTargetAiParam.free)
			{
				yield break;
			}

			// マップ端
			if (isMapEnd())
			{
				yield break;
			}
			yield return null;
		}
	}
	/// <summary>
	/// GRD maps to Both, AIR to None, SPECIAL to Air, anything else to Ground. Bit nodes are
	/// skipped because appearBits and disappearBits manage their range.
	/// </summary>
	private void changeTargetPoint(string type)
	{
		// 範囲設定
		PoliticRange range;
		if (type == GRD)
		{
			range = PoliticRange.Both;
		}
		else if (type == AIR)
		{
			range = PoliticRange.None;
		}
		else if (type == SPECIAL)
		{
			range = PoliticRange.Air;
		}
		else
		{
			range = PoliticRange.Ground;
		}

		PoliticTargetPoint[] targetPoints = bossBase_.TargetManager.TargetPoints;
		if (targetPoints != null)
		{
			for (int i = 0; i < targetPoints.Length; ++i)
			{
				PoliticMonsterTargetNode target = targetPoints[i] as PoliticMonsterTargetNode;
				if (target != null)
				{
					if (target.nodeName_ == RBitNodeName || target.nodeName_ == LBitNodeName)
					{ // ビットは対象外
						continue;
					}
				}

				targetPoints[i].Range = range;
			}
		}
		bossBase_.Range = range;
	}
	/**
	 * 着地処理
	 */
	string switchMoveType()
	{
		string animationName = "air_to_grd";

		moveMode_ = GRD;
		// 影の大きさを変更
		bossBase_.Model.ShadowScale = grd_shadowSize_;
		// 着地フラグON
		isGround = true;
		// ロックオン枠をGRDにする
		bossBase_.Range = PoliticRange.Ground;
		bossBase_.recalcPoliticRange();

		// 戻りアニメーション更新
		endIdleMotion_ = moveMode_ + "idle";
		return animationName;
	}

	/// <summary>
	/// Runs the steps in order and stops at the first null or empty name; "movefar" variants back
	/// away 1000, 1500 or 2000 units.
	/// </summary>
	public IEnumerator onMoveAction(string[] action)
	{
		IEnumerator e = null;
		for (int actionIndex = 0; actionIndex < action.Length && action[actionIndex] != null && action[actionIndex].Length > 0;
			++actionIndex)
        {
            switch (action[actionIndex])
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
			if(e != null)
			{
				while (e.MoveNext())
				{
					yield return null;
				}
			}
        }
    }

	/// <summary>
	/// Moves dest units directly away from the current target, clamped, then restores the target
	/// and turns back to face it. Example: boss at the origin, target at (300, 0, 400), dest 1000
	/// gives (-600, 0, -800).
	/// </summary>
	public IEnumerator onActionMoveFar(float dest)
	{
		Vector2 backUp = bossBase_.TargetPosition;
		Vector3 sub = bossBase_.Position - bossBase_.getGrid2WorldPosition(bossBase_.TargetPosition);
		Vector3 farRange = dest * sub.normalized;
		Vector3 farPoint = bossBase_.Position + farRange;

		bossBase_.TargetPosition = targetPosition_ = map_.Field.MainGrid.getWorldToGridPosition(clampMapEndPos(farPoint));

		IEnumerator e = onActionNonStopMove();
		while (e.MoveNext())
		{
			yield return null;
		}

		bossBase_.TargetPosition = targetPosition_ = backUp;


		e = onLookAt(rot_l, rot_r);
		while (e.MoveNext())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Turns toward the target, then walks until the move completes, with no early exit.
	/// </summary>
	public IEnumerator onActionNonStopMove()
	{
		sendForceAction("onActionNonStopMove");
		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}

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
	/// Like the non-stop move, but ends once a monster is within the current row's range.
	/// </summary>
	public IEnumerator onActionMove()
	{
		sendForceAction("onActionMove");

		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}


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
			Vector3 target = getTargetFromRange(getAiParam(currentAction).range);
			// 近くにターゲットが存在した場合は脱出する
			if (target != Vector3.zero)
			{
				yield break;
			}
			yield return null;
		}

	}
	/**
	 * マップ中心へ移動する
	 */
	public IEnumerator onActionCenterMove()
	{
		sendForceAction("onActionCenterMove");
		Vector2 backUp = targetPosition_;
		Vector2 target = centerPosV2;
		bossBase_.TargetPosition = target;	// 移動
		targetPosition_ = target;			// Lookatの都合上

		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}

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

		target = backUp;	// もとの位置に戻る
		bossBase_.TargetPosition = target;
		targetPosition_ = target;
	}

	public IEnumerator onActionRotate()
	{
		sendForceAction("onActionRotate");

		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Plays the landing animation before switching state; non-host clients in co-op also reset the
	/// weak motion and the falling flag.
	/// </summary>
	public IEnumerator onSwitchMoveType()
	{
		sendForceAction("onSwitchMoveType");
		e_ = onMotionWait("air_to_grd");
		while (e_.MoveNext())
		{
			yield return null;
		}
		switchMoveType();

		if (questSetting.IsActiveSyncPhoton&&!bossBase_.getHost())
        {
			// 地上に降りるときはIdle用ルーチンに任せるように
			bossBase_.playWeakMotion("in_init", 0.0f);
			isFalling = false;
		}
		
	}

	/**
	 *  ダウン開始
	 */
	public override IEnumerator onDamage()
	{
		if (isBroken_)
		{
			yield break;
		}
		setForceActCallback(finishDamage);
		changeTargetPoint(GRD);
		isBroken_ = true;
		bossBase_.isWallEnable_ = false;
		stopAllEffect();

		sound.sePlay("nt_bat_081");
		IEnumerator e = onMotionWait("grd_downstart");
		float animTime = bossBase_.AnimationController.getAnimLength("grd_downstart");
		elapsedFrame_ = 0;
		while (e.MoveNext())
		{	// 震え防止のため遷移だけさせます
			if (questSetting.IsActiveSyncPhoton && FixedFrameToSec(elapsedFrame_) >= animTime)
			{
				break;
			}
			yield return null;
		}

		bool isRaid = questSetting.QType == PoliticQuestSettings.QuestType.Raid;
		e = onWait("grd_downloop", downTime_);
		while (e.MoveNext() && (weakIndex == 3 || !isRaid/*レイド以外はHP減らしても起き上がらない*/))
		{
			yield return null;
		}
		e = onMotionWait("grd_downend");
		while (e.MoveNext())
		{
			yield return null;
		}

		finishDamage();
	}
	/// <summary>
	/// Also registered as the force callback, so an interrupted down still re-enables walls and
	/// resets weak points.
	/// </summary>
	public void finishDamage()
	{
		isBroken_ = false;
		bossBase_.isWallEnable_ = true;
		setNextWeakPoint(0);
	}
	/**
	 *  死亡
	 */
	public override IEnumerator onDead()
	{
		string actionName = "onDead";
		sendForceAction(actionName);
		bossBase_.playWeakMotion("out", 0.0f);
		setNowWeak(null);
		bossBase_.zoomCnt = 1;
		breakBits(BitSide.Left);
		breakBits(BitSide.Right);
		sound.sePlay("nt_bat_073");
		stopAllEffect();

		isDead = true;
		setCameraFocus(mouthNode_.position);
		bossBase_.deleteCollision();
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
	/// Looks up the coroutine by table action name; unknown names and a null enumerator both finish
	/// at once.
	/// </summary>
	public IEnumerator onAttackAction(string actionName)
	{
		ATTACK action;
		// 処理リスト取得
		if (actionProcList.TryGetValue(actionName, out action))
		{
			// アクション実行
			IEnumerator e = action();
			while (e != null && e.MoveNext())
			{
				yield return null;
			}
		}
	}
	/**
	 *  翼攻撃
	 */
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
	/// Outside the AI loop (currentAction &lt; 0) or on any co-op client, the index comes from the
	/// coroutine name so aiParam[currentAction] is valid.
	/// </summary>
	private void checkCurrentActionIndex(string actionName)
	{
		if (currentAction < 0 || questSetting.IsActiveSyncPhoton)
		{
			currentAction = actionIndexList[actionName];
		}
	}
	/**
	 *  尻尾攻撃
	 */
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
	/// Hides the breath charge and force-stops the fan particles; safe to repeat because the list
	/// is cleared.
	/// </summary>
	void stopChargeEffect()
	{
		// ブレス直前のチャージエフェクト消去
		effectModelList_[EnumEffect.BreathCharge].SetActive(false);
		// 再生を終了させる
		foreach (var e in lightningChargeEff_)
		{
			e.forceStop();
		}
		lightningChargeEff_.Clear();
	}
	/**
	 * ラインブレス
	 */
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

		sound.sePlay("nt_bat_077");
		e_ = onWait(animationName, aiParam[currentAction].level.loopWait);
		while (e_.MoveNext())
		{
			yield return e_;
		}
		stopChargeEffect();
		animationName = "grd_linebreath_attack";
		e_ = onMotionWait(animationName);
		// Shown after the wait is created and before its first step, so the breath appears with
		// the attack animation.
		effectModelList_[EnumEffect.LBreath].SetActive(true);
		while (e_.MoveNext())
		{
			yield return e_;
		}

		// アニメーションに依存せずここで止める
		effectModelList_[EnumEffect.LBreath].SetActive(false);
	}

	/**
	 * サークルブレス
	 */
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
		sound.sePlay("nt_bat_077");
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

	/**
	 * サークルブレス逆回り
	 */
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
		sound.sePlay("nt_bat_077");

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
	/**
	 * 地獄の炎
	 */
	public IEnumerator onAttackBurn()
	{
		sendForceAction("onAttackBurn");
		if (questSetting.IsActiveSyncPhoton)
		{
			if (bossBase_.getHost())
			{
				coopSpecialAttackType = bossBase_.brain_.Random.Range(0, 1);
				sendForceParam(new int[]{coopSpecialAttackType});
			}
			else
			{
				IEnumerator ie = waitPhotonRecieve();
				while (ie.MoveNext())
				{
					yield return null;
				}
			}
		}
		isBurn_ = true;
		e_ = onMotionWait("grd_shout");
		while (e_.MoveNext())
		{
			yield return null;
		}

	}
	/**
	 * 雄たけび(空中)
	 */
	public IEnumerator onShout_air()
	{
		sendForceAction("onShout_air");
		e_ = onMotionWait("air_shout");
		while (e_.MoveNext())
		{
			yield return null;
		}
	}
	/**
	 * 雄たけび(地上)
	 */
	public IEnumerator onShout_grd()
	{
		sendForceAction("onShout_grd");
		e_ = onMotionWait("grd_shout");
		while (e_.MoveNext())
		{
			yield return null;
		}
	}

	int enableLightningTime = 0;

	/**
	 * 竜巻攻撃
	 */
	public IEnumerator onAttackSpecial()
	{
		string actionName = "onAttackSpecial";
		if (questSetting.IsActiveSyncPhoton)
		{
			if (bossBase_.getHost())
			{
				currentLightNum = bossBase_.brain_.Random.Range(0, LightningPos.Count - 1);
				sendForceParam(new int[]{currentLightNum});
			}
			else
			{
				currentLightNum = coopSpecialAttackType;
			}
		}
		sendForceAction(actionName);
		setForceActCallback(finishAttackSpecial);
		isInReleasingEnergy_ = true;
		energy_ = 0;

		checkCurrentActionIndex(actionName);

		targetPosition_ = lookatBottomPosV2;//真芯を打つように指定
		bossBase_.TargetPosition = targetPosition_;

		e_ = onLookAt(rot_l, rot_r);
		while (e_.MoveNext())
		{
			yield return null;
		}
		enableLightningTime = map_.Battle.MonsterOperator.FrameCount;
		string animationName = "grd_special_start";
		e_ = onMotionWait(animationName);
		while (e_.MoveNext())
		{
			yield return e_;
		}

		animationName = "grd_special_charge";
		e_ = onWait(animationName, aiParam[currentAction].level.loopWait);

		animationName = "grd_special_attack";
		e_ = onMotionWait(animationName);
		sound.sePlay("nt_bat_076");
		while (e_.MoveNext())
		{

			yield return e_;
		}


		float duration = aiParam[currentAction].level.loopWait;
		Boss0019Tornado tornadoObject = effectModelList_[EnumEffect.Tornado].GetComponent<Boss0019Tornado>();
		// Angular speed is rps x 2π and radial speed radius / duration: rps 1, radius 1000 and
		// duration 5 give 6.283 rad/s and 200 units/s.
		tornadoObject.setup(duration, tornadoRPS_ * Mathf.PI * 2, tornadoRadius_ / duration, bossBase_.Position);
		shakeCamera(50.0f, 3.0f);

		// ループアニメ移行
		animationName = "grd_special_loop";

		e_ = onWait(animationName, duration);
		while (e_.MoveNext())
		{
			yield return e_;
		}


		animationName = "grd_special_end";

		e_ = onMotionWait(animationName);
		while (e_.MoveNext())
		{
			yield return e_;
		}
		finishAttackSpecial();
	}

	/// <summary>
	/// Keeps the lightning aura visible while the rest of the effects stop.
	/// </summary>
	public void finishAttackSpecial()
	{
		stopAllEffect(true);
	}
	/// <summary>
	/// Also lets energy charge again in updateSyncObj.
	/// </summary>
	void stopSpecialAttack()
	{
		// 竜巻消す
		Boss0019Tornado tornadoObject = effectModelList_[EnumEffect.Tornado].GetComponent<Boss0019Tornado>();
		tornadoObject.stop();

		isInReleasingEnergy_ = false;
	}
	#region Bits関係
	/// <summary>
	/// Values index bitsList_: Left is LBit, Right is RBit.
	/// </summary>
	enum BitSide
	{
		Left,
		Right
	}
	private readonly int[] bitsList_ = new int[] { EnumEffect.LBit, EnumEffect.RBit };

	private void setupBits(BitSide side, Transform parent)
	{
		int index = (int)side;
		GameObject bit = effectModelList_[bitsList_[index]];

		bit.transform.parent = parent;
		bit.transform.localPosition = Vector3.zero;
		bit.transform.localRotation = Quaternion.identity;
	}
	/// <summary>
	/// Delivers a Unity SendMessage to the bit's instance.
	/// </summary>
	private void sendMessageBit(BitSide side, string message, object value = null)
	{
		int index = (int)side;
		GameObject bit = effectModelList_[bitsList_[index]];
		bit.SendMessage(message, value);
	}
	/// <summary>
	/// Finds the target node by the bit's parent name, which setupBits made bitL or bitR.
	/// </summary>
	private void setBitRange(BitSide side, PoliticRange range)
	{
		int index = (int)side;
		GameObject bit = effectModelList_[bitsList_[index]];
		PoliticMonsterTargetNode node = findTargetNode(bit.transform.parent.name);
		node.Range = range;
	}
	private void appearBits(BitSide side)
	{
		sendMessageBit(side, "onAppear");
		setBitRange(side, PoliticRange.Both);
	}
	private void disappearBits(BitSide side)
	{
		sendMessageBit(side, "onDisappear");
		setBitRange(side, PoliticRange.None);
	}
	/// <summary>
	/// Breaking a bit empties the energy gauge.
	/// </summary>
	private void breakBits(BitSide side)
	{
		sendMessageBit(side, "onBreak");
		setBitRange(side, PoliticRange.None);
		energy_ = 0;
	}
	private void setEnergyBits(BitSide side, float energy)
	{
		sendMessageBit(side, "onCharge", energy);
	}
	float energy_ = 0.0f;
	bool isInReleasingEnergy_;

	/// <summary>
	/// The right bit shows while weakIndex is 0 or less, the left while it is 1 or less. Example:
	/// weakIndex 1 hides the right and shows the left.
	/// </summary>
	void displayBits()
	{
		if (weakIndex <= 0)
		{
			appearBits(BitSide.Right);
		}
		else
		{
			disappearBits(BitSide.Right);
		}

		if (weakIndex <= 1)
		{
			appearBits(BitSide.Left);
		}
		else
		{
			disappearBits(BitSide.Left);
		}
	}
	#endregion


	/// <summary>
	/// Pending charge sound: -1 means nothing pending, 1 and 2 pick a sound. The initial 0 makes
	/// the first applyChargeSE call stop looping sounds.
	/// </summary>
	int chargeSeRequest_;
	float deleteWeakTimeValue = 10f;
	/// <summary>
	/// Seconds of battle at which the air-phase flag next changes; 10 s steps, then -1 to stop.
	/// </summary>
	public float deleteWeakTime = 10f;

	public override IEnumerator onEnd()
	{
		sound.loopSeStop();
		return base.onEnd();
	}
    public override void clearBoss()
    {
        sound.loopSeStop();
    }

    /// <summary>
    /// After base sync, does nothing before battle start or after death. Then it advances the air
    /// timer, refreshes bit visibility and gauge, charges or clears energy, and applies pending
    /// charge sounds.
    /// </summary>
    public override void updateSyncObj()
	{
		base.updateSyncObj();
		if (!map_.Battle.isStartBattle() || isDead)
		{
			return;
		}

		if (moveMode_ == AIR)
		{
			// With 10 s steps: past 10 s the flag is set and the time moves to 20; past 20 s the
			// time becomes -1 and the checks stop.
			if (!isDisableWeak && deleteWeakTime >= 0f && map_.Battle.MonsterOperator.FrameCount > SecToFrame(deleteWeakTime))
			{
				deleteWeakTime += deleteWeakTimeValue;
				isDisableWeak = true;
			}
			else if (deleteWeakTime >= 0f && map_.Battle.MonsterOperator.FrameCount > SecToFrame(deleteWeakTime) && isDisableWeak)
			{
				deleteWeakTime = -1f;
			}
		}

		if (questSetting.IsUsingPhotonQuest)
		{
		}
		else if (moveMode_ == AIR && map_.Battle.isStartBattle())
		{
		}
		displayBits();
		// Gauge fraction sent to both bits: 15 s of energy with a 30 s target gives 0.5.
		float rate = energy_ / specialChargeTime_;
		setEnergyBits(BitSide.Left, rate);
		setEnergyBits(BitSide.Right, rate);
		// Energy grows only while weakIndex is below 2 and no special is running; otherwise it
		// resets to 0.
		if (weakIndex < 2 && !isInReleasingEnergy_)
		{
			energy_ += Time.fixedDeltaTime;
		}
		else
		{
			energy_ = 0;
		}

		applyChargeSE();
	}
	/// <summary>
	/// Only records the level; the next applyChargeSE plays it.
	/// </summary>
	public void playChargeSE(int level)
	{
		chargeSeRequest_ = level;
	}
	/// <summary>
	/// Any pending request first stops looping sounds, then plays its sound, and the request is
	/// cleared to -1.
	/// </summary>
	private void applyChargeSE()
	{
		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;

		// 停止予約が入っていたら停止
		if (chargeSeRequest_ >= 0)
		{
			sound.loopSeStop();
		}
		switch (chargeSeRequest_)
		{
		case 1:
			sound.sePlay("nt_bat_283");
			break;
		case 2:
			sound.sePlay("nt_bat_284");
			break;
		default:break;
		}
		chargeSeRequest_ = -1;
	}
}
