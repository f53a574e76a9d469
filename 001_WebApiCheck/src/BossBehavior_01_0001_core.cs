/*
 * Drives the core half of a two-part boss: it loads timing values from a table, builds per-bone
 * shadows and a list of force actions, then runs coroutines for the entrance, walking, enemy
 * search, attacks, core breaking and rebuilding, and death. Most coroutines step inner enumerators
 * with MoveNext and yield once per frame. Each motion is mirrored on slave_[0], which is cast to
 * BossBehavior_01_0001_body and called directly. The host picks targets and sends them with
 * sendForceAction and sendForceParam, while a guest waits in waitPhotonRecieve and takes the
 * values that forceActionExt stores. State such as isBroken_, nowWeak, attackCnt_ and the
 * isAttackAct_/isActCancel_ pair is shared between these coroutines and the weak-point callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Nearly every coroutine indexes bossBase_.slave_[0] without a check, so the boss needs at least
/// one slave. Several casts also require that slave's behaviour to be a BossBehavior_01_0001_body.
/// </summary>
public class BossBehavior_01_0001_core : BossBehaviorBase
{
	// コアノード
	public const string swordHeadNode_g = "bos1_001_eff_Tip_01";
	/// <summary>
	/// Base distance that onWalk and onWalkSimple hand to onMove1; nextAttackRange is added to it,
	/// and onActionSequence resets that addition to 0.
	/// </summary>
	public const float walkRange_g = 2f;
	/// <summary>
	/// Copied into shakeRate_ in setup.
	/// </summary>
	public const float shakeRate_g = 0.68f;

	// 行動情報データ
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
	/// Timing and frequency tuning, where each base value has a matching Rand spread. The field
	/// initialisers are only defaults, because setup replaces the whole object with values read
	/// from the boss_param_01 table.
	/// </summary>
	public class Boss01CordinateParam
	{
		public float FrequencySpecial = 4.0f;
		public float ChargeTime = 5.0f;
		public float DownTime = 9.0f;
		public float AttackSpeed = 1.0f;
		public float WaitTime = 2.0f;

		public float FrequencySpecialRand = 0.1f;
		public float ChargeTimeRand = 0.1f;
		public float DownTimeRand = 0.1f;
		public float AttackSpeedRand = 1.0f;
		public float WaitTimeRand = 2.0f;

		public Boss01CordinateParam()
			: base()
		{
		}
		/// <summary>
		/// Arguments come in the order frequency, charge, down, attack speed and wait, followed by
		/// the five spreads in the same order. setup passes them in exactly this order.
		/// </summary>
		public Boss01CordinateParam(float f, float c, float d, float a, float w,
									float rf, float rc, float rd, float ra, float rw)
			: base()
		{
			this.FrequencySpecial = f;
			this.ChargeTime = c;
			this.DownTime = d;
			this.AttackSpeed = a;
			this.WaitTime = w;
			this.FrequencySpecialRand = rf;
			this.ChargeTimeRand = rc;
			this.DownTimeRand = rd;
			this.AttackSpeedRand = ra;
			this.WaitTimeRand = rw;
		}
	}

	// 探索状況識別
	enum SearchType
	{
		/// <summary>
		/// None means no target was found in range, and onActionSequence then idles for two seconds
		/// instead of attacking. The values travel as integers through sendForceParam and are cast
		/// back in forceActionExt, so reordering them changes what a guest reads.
		/// </summary>
		None,
		Near,
		Middle,
		Far
	}

	private const string coreAnimHead = "c_";
	/// <summary>
	/// Set in setup. onFirstContact and the sound events use it, so they depend on setup having run
	/// first.
	/// </summary>
	private SoundPlayer	soundPlayer = null;
    /// <summary>
    /// Extra walk distance added to walkRange_g. onActionSequence sets it to 0 before its loop.
    /// </summary>
    private float nextAttackRange = 0;

	/// <summary>
	/// Grid search radii used by onSearchEnemy: smallRange for Near, middleRange for Middle and
	/// longRange for Far. The constructor sets them to 5, 9 and 14, and onActionSequence may raise
	/// the last two.
	/// </summary>
	private int smallRange;
	private int middleRange;
	private int longRange;
	/// <summary>
	/// Added to defaultlongRange when an arm weak point is listed, which gives a long range of 19.
	/// </summary>
	private const int longerRange = 5;
	private const int defaultsmallRange = 5;
	private const int defaultmiddleRange = 9;
	private const int defaultlongRange = 14;
	/// <summary>
	/// Upper bound of the Far roll in onSearchEnemy. A Far result needs Random.Range(0,
	/// randomFarAttackValue) to return less than 1.
	/// </summary>
	private int randomFarAttackValue;
	/// <summary>
	/// onAttackSequence multiplies this by a constant to get the range under which the near attack
	/// is chosen.
	/// </summary>
	private int rangeTarget;
	/// <summary>
	/// Counts entries into onBroken. onIdle walks to the grid centre only while the count is still
	/// 0.
	/// </summary>
	private int brokenCnt = 0;

	/// <summary>
	/// onAttackNear turns the body only when the target lies more than this many degrees to either
	/// side of the facing direction.
	/// </summary>
	private int TurnDegree_;	// 転進させる角度

	/// <summary>
	/// Camera zoom for the entrance; onFirstAppearance later uses zoom - 100 for the closer shots.
	/// </summary>
	private float zoom; 
	/// <summary>
	/// Seconds the first entrance shot holds.
	/// </summary>
	private float armorWait;
	/// <summary>
	/// Seconds the second entrance shot holds. setCameraFocus also receives coreWait * 60, which is
	/// 240 for the value 4.
	/// </summary>
	private int coreWait;
	private PoliticMap map_ = null;

	// 歩行情報
	private UnityEngine.Transform lFootNode_; // 足先取得用
	/// <summary>
	/// Both toe transforms are looked up by name on the first foot event and cached here.
	/// </summary>
	private UnityEngine.Transform rFootNode_; // 足先取得用
	/// <summary>
	/// Damage settings passed to every foot ground effect; they are built in setup.
	/// </summary>
	private DamageParameter footDamage_ = null;

	/// <summary>
	/// Walk goals in grid cells. setNextGoal and getNearGoal cycle through them using goalIndex.
	/// </summary>
	private List<Vector2> goalList;
	private int goalIndex = 0;

	/// <summary>
	/// Makes goalList[goalIndex] the current target on both bossBase_.TargetPosition and
	/// targetPosition_, then advances goalIndex with wraparound. With the two constructor goals the
	/// index alternates 0, 1, 0. A goal with both coordinates negative also sets isDoAction, which
	/// onSequence reads in order to play an action instead of walking.
	/// </summary>
	private void setNextGoal()
	{
		bossBase_.TargetPosition = goalList[goalIndex];
		Vector2 target = goalList[goalIndex];
		if( target.x < (0) ) {
			if( goalList[goalIndex].y < (0) ) {
				// 動かさないならアクションパターン
				// 動かないターゲットはターゲット変更時に確認
				isDoAction = true;
			}
		}
		goalIndex = (goalIndex  + 1)% goalList.Count;

		targetPosition_ = bossBase_.TargetPosition;
	}

	private bool			isDoAction = false;
	/// <summary>
	/// Actions that onSequence cycles through. Each entry pairs an animation name with a grid
	/// target.
	/// </summary>
	private List<ActionParam>	actionList;
	private int			actionIndex = 0;

	/// <summary>
	/// Advances with wraparound, so three entries give the order 0, 1, 2, 0.
	/// </summary>
	private void setNextAction()
	{
		actionIndex = (actionIndex + 1)% actionList.Count;
	}

	/// <summary>
	/// Index of the core bone in the shadow list built in setup; onDead uses it to hide that
	/// shadow.
	/// </summary>
	private int coreShadowIndex;

	// 攻撃探索情報
	SearchType searchType_ = SearchType.None;
	/// <summary>
	/// Counts normal attacks since the last special one. onAttackSequence compares it with
	/// FrequencySpecial, and breakWeakPoint lowers it by one but never below 0.
	/// </summary>
	private int attackCnt_ = 0;			// 通常攻撃カウント
	/// <summary>
	/// Search window in seconds. onSearchEnemy converts it to frames by dividing by
	/// Time.fixedDeltaTime.
	/// </summary>
	private float waitSearchTime_;	// 攻撃探索時間

    /// <summary>
    /// isAttackAct_ marks that an attack coroutine is running, and isActCancel_ asks the running
    /// wait or attack loop to stop. Each loop that honours the cancel clears the flags, so a
    /// request that no loop consumes stays set until the next check.
    /// </summary>
    private bool isAttackAct_ = false;
    private bool isActCancel_ = false;
    public Boss01CordinateParam cordinateParam;

	/// <summary>
	/// Position saved when the core breaks; onRebuild moves the body back to it.
	/// </summary>
	private Vector3 brokenReturnPos_;
	/// <summary>
	/// Target data chosen by the host in onAttackSequence and sent to guests, where forceActionExt
	/// writes it into these fields.
	/// </summary>
	private int attackTargetIndex_;
	private Vector3 attackTargetPos_;
	private float attackTargetRange_;

	/// <summary>
	/// These three methods are declared new, so they are used only by calls through this class's
	/// type and not by calls through BossBehaviorBase. This one returns the table value without
	/// randomness, and the attacks apply it as TimeScale on both parts.
	/// </summary>
	new public float getAttackSpeed() {
		return cordinateParam.AttackSpeed;
	}
	/// <summary>
	/// Adds an offset drawn between -ChargeTimeRand and ChargeTimeRand. With the defaults 5 and 0.1
	/// the charge lasts about 4.9 to 5.1 seconds.
	/// </summary>
	new public float getChargeTime() {
		return cordinateParam.ChargeTime + bossBase_.brain_.Random.Range(-cordinateParam.ChargeTimeRand, cordinateParam.ChargeTimeRand);
	}
	/// <summary>
	/// Same scheme as the charge time. With the defaults, a WaitTime of 2 and a spread of 2 give a
	/// wait between about 0 and 4 seconds.
	/// </summary>
	new public float getWaitTime() {
		return cordinateParam.WaitTime + bossBase_.brain_.Random.Range(-cordinateParam.WaitTimeRand, cordinateParam.WaitTimeRand);;
	}

	// コンストラクタ
	public BossBehavior_01_0001_core(BossBase bossBase) : base(bossBase)
	{
		// smallRange and middleRange are set from literals equal to defaultsmallRange and
		// defaultmiddleRange, while longRange uses its constant.
		smallRange = 5;
		middleRange = 9;
		longRange = defaultlongRange;
		randomFarAttackValue = 10;
		rangeTarget = 10;
		TurnDegree_ = 90;
		
		zoom = 700f; 
		armorWait = 4f; // 4秒まち
		coreWait = 4; // 4秒まち
		
		map_ = ServiceLocator<PoliticMap>.Instance;
		// With len 25 and ofs 5, the two goals are grid cells (20,20) and (30,30).
		int len = 25;
		int ofs = 5;
		goalList = new List<Vector2>();
		goalList.Add(new Vector2(len - ofs, len - ofs));
		goalList.Add(new Vector2(len + ofs, len + ofs));

		goalIndex = 0;
		 // setNextGoal makes (20,20) the first target and advances goalIndex to 1. The reset below
		 // puts the index back to 0, so the next setNextGoal call targets (20,20) again.
		 setNextGoal();
		goalIndex = 0;
        
		actionList = new List<ActionParam>();
		// All three actions aim at cell (20,20); only the animation name differs.
		actionList.Add(new ActionParam("attack1", new Vector2(20, 20)));
		actionList.Add(new ActionParam("attack2", new Vector2(20, 20)));
		actionList.Add(new ActionParam("attack3", new Vector2(20, 20)));
		actionIndex = 0;

		isDoAction = false;

		// Kept so that setWeakState can give this method to a weak node as its break action.
		breakWeakPoint_ = breakWeakPoint;
	}

	// 初期化
	public override void setup()
	{
		// SE再生
		soundPlayer = ServiceLocator<SoundPlayer>.Instance;

		// ボスのパラメータを設定する
		Boss_param_TableAccessor csv = new Boss_param_TableAccessor("boss_param_01");
		// Column labels in the boss_param_01 table. Each value is read from the row named by
		// bossBase_.bossName_.
		string ATTACK_SPEED = "attack_speed";
		string CHARGE_TIME = "charge_time";
		string DOWN_TIME = "down_time";
		string FREQUENCY_SPECIAL = "frequency_special";
		string WAIT_TIME = "wait_time";
		string ATTACK_SPEED_OFFSET = "attack_speed_rand";
		string CHARGE_TIME_OFFSET = "charge_time_rand";
		string DOWN_TIME_OFFSET = "down_time_rand";
		string FREQUENCY_SPECIAL_OFFSET = "frequency_special_rand";
		string WAIT_TIME_OFFSET = "wait_time_rand";

		// Replaces the default tuning, so from here on getChargeTime, getWaitTime and the attack
		// logic use the table values.
		cordinateParam = new Boss01CordinateParam(
			csv.getFloatParamByLabel(bossBase_.bossName_, FREQUENCY_SPECIAL),
			csv.getFloatParamByLabel(bossBase_.bossName_, CHARGE_TIME),
			csv.getFloatParamByLabel(bossBase_.bossName_, DOWN_TIME),
			csv.getFloatParamByLabel(bossBase_.bossName_, ATTACK_SPEED),
			csv.getFloatParamByLabel(bossBase_.bossName_, WAIT_TIME),
			csv.getFloatParamByLabel(bossBase_.bossName_, FREQUENCY_SPECIAL_OFFSET),
			csv.getFloatParamByLabel(bossBase_.bossName_, CHARGE_TIME_OFFSET),
			csv.getFloatParamByLabel(bossBase_.bossName_, DOWN_TIME_OFFSET),
			csv.getFloatParamByLabel(bossBase_.bossName_, ATTACK_SPEED_OFFSET),
			csv.getFloatParamByLabel(bossBase_.bossName_, WAIT_TIME_OFFSET)
		);

		// Starts onInitialWait through the activity controller with an empty completion callback.
		bossBase_.ActivityController.play("onInitialWait", () =>
		{
		});

		createBossNode();
		{
			// 状態中の大きさ設定
			PoliticTargetPoint[] targetNodeList = bossBase_.TargetManager.TargetPoints;
			// Every target point takes the Range and Radius of index 1, so a non-null array needs
			// at least two entries. Index 1 itself keeps its own values.
			if (targetNodeList != null)
			{
				for (int i = 0; i < targetNodeList.Length; i++)
				{
					targetNodeList[i].Range = targetNodeList[1].Range;
					targetNodeList[i].Radius = targetNodeList[1].Radius;
				}
			}
		}

		// 影関連をセットアップ
		{
			List<string> boneList = new List<string>();
			float[] scaleList;
			// bFind turns on at the transform named position, so only transforms returned after it
			// are collected. position itself is not added, because the name check runs after the
			// add.
			bool bFind = false;
			UnityEngine.Transform[] array = bossBase_.BodyModel.GetComponentsInChildren<UnityEngine.Transform>();
			foreach ( UnityEngine.Transform t in array )
			{
				if( bFind == true )
				{
					boneList.Add( t.name );
				}
				
				if( t.name == "position" )
				{
					bFind = true;
				}
			}

			// These four names are excluded from the shadow bones; Remove leaves the list
			// unchanged when a name is absent.
			boneList.Remove( "hip_pilot" );
			boneList.Remove( "tail" );
			boneList.Remove( "L_ear" );
			boneList.Remove( "R_ear" );
			
			// ボーン毎の影サイズ
			scaleList = new float[boneList.Count];
			for (int idx = 0; idx < boneList.Count; ++idx)
			{
				// Any bone whose name contains hand, knee, leg or shin gets half the model's
				// ShadowScale. For example, with a ShadowScale of 2 those bones get 1.
				if (boneList[idx].Contains("hand") ||
					boneList[idx].Contains("knee") ||
					boneList[idx].Contains("leg") ||
					boneList[idx].Contains("shin"))
				{
					scaleList[idx] = bossBase_.Model.ShadowScale * 0.5f;
				}
				else
				{
					scaleList[idx] = bossBase_.Model.ShadowScale;
				}
			}

			// The core bone also gets half scale. coreNode_ must be one of the collected bones,
			// because its index goes straight into scaleList here and into ShadowList in onDead.
			scaleList[boneList.IndexOf(bossBase_.coreNode_)] = bossBase_.Model.ShadowScale * 0.5f;
			coreShadowIndex = boneList.IndexOf(bossBase_.coreNode_);
			
			// Per-bone shadows are created first; then the model's own shadow is switched off with
			// scale 0 and id -1, so only the per-bone shadows remain.
			bossBase_.createNodesShadow(boneList.ToArray(), scaleList);
			bossBase_.Model.ShadowScale = 0f;
			bossBase_.Model.ShadowId = -1;
		}

		searchType_ = SearchType.None;
		// Search window of 10 seconds per search round in onSearchEnemy.
		waitSearchTime_ = 10.0f;
		attackCnt_ = 0;
		shakeRate_ = shakeRate_g;

		// ちょっと見えにくい場所暫定対応
		bossBase_.transform.localEulerAngles = new Vector3( 0, 135 + 90, 0 );

		// 足音エフェクトセットアップ
		footDamage_ = DamageParameter.createFromEffect("effect01_0010");
		// Foot effects attack from the Defense side, with range 3 and attack 1.
		footDamage_.event_.attackerSide_ = Side.Type.Defense;
		footDamage_.base_.range_ = 3;
		footDamage_.attack_.attack_ = 1;

		isAttackAct_ = false;
		isActCancel_ = false;

		// The boss starts out neither stunned nor stun-damageable and with no political range;
		// onBroken and the stand-up methods change these later.
		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;
		bossBase_.Range = PoliticRange.None;


		// 強制アクションセットアップ
		{
		// Each action name gets a priority at or below PRIORITY_MAX. Broken, rebuild, stand,
		// damage, dead and end use the maximum; the attacks and onWaitForAttack use one less;
		// walking, search and sequence steps use two less; idle and onLookAtBody use three less.
		List<ForceMotionParam> forceMotionList = new List<ForceMotionParam>() {
			new ForceMotionParam("onWalk",					null,
				ForceMotionParam.PRIORITY_MAX - 2	// 0
			),
			new ForceMotionParam("onWalkSimple",			null,
				ForceMotionParam.PRIORITY_MAX - 2	// 1
			),
			new ForceMotionParam("onBroken",				null,
				ForceMotionParam.PRIORITY_MAX		// 2
			),
			new ForceMotionParam("onRebuild",				null,
				ForceMotionParam.PRIORITY_MAX		// 3
			),
			new ForceMotionParam("onForceStand",			null,
				ForceMotionParam.PRIORITY_MAX		// 4
			),
			new ForceMotionParam("onAttack1",				null,
				ForceMotionParam.PRIORITY_MAX - 1	// 5
			),
			new ForceMotionParam("onAttackNear",				null,
				ForceMotionParam.PRIORITY_MAX - 1	// 6
			),
			new ForceMotionParam("onAttack2",				null,
				ForceMotionParam.PRIORITY_MAX - 1	// 7
			),
			new ForceMotionParam("onAttack3",				null,
				ForceMotionParam.PRIORITY_MAX - 1	// 8
			),
			new ForceMotionParam("onDamage",				null,
				ForceMotionParam.PRIORITY_MAX		// 9
			),
			new ForceMotionParam("onDead",					null,
				ForceMotionParam.PRIORITY_MAX		// 10
			),
			new ForceMotionParam("onIdle",					null,
				ForceMotionParam.PRIORITY_MAX - 3	// 11
			),
			new ForceMotionParam("onLookAtBody",			null,
				ForceMotionParam.PRIORITY_MAX - 3	// 12
			),
			new ForceMotionParam("onActionSequence",		null,
				ForceMotionParam.PRIORITY_MAX - 2	// 13
			),
			new ForceMotionParam("onSearchEnemy",			null,
				ForceMotionParam.PRIORITY_MAX - 2	// 14
			),
			new ForceMotionParam("onAttackSequence",		null,
				ForceMotionParam.PRIORITY_MAX - 2	// 15
			),
			new ForceMotionParam("onAttackSpan",			null,
				ForceMotionParam.PRIORITY_MAX - 2	// 16
			),
			new ForceMotionParam("onWaitForDirectionCenter",null,
				ForceMotionParam.PRIORITY_MAX - 2	// 17
			),
			new ForceMotionParam("onWaitForAttack",			null,
				ForceMotionParam.PRIORITY_MAX - 1	// 18
			),
			new ForceMotionParam("onEnd",					null,
				ForceMotionParam.PRIORITY_MAX		// 19
			),
		};
		createForceAction(forceMotionList);
		}
		// Broken-part counting stays off until onInitialWait sees the battle start.
		// isNeedSlaveSync_ starts false and is raised only by a guest's onBroken.
		bossBase_.isEnablePartsBrokenCount_ = false;
		isNeedSlaveSync_ = false;
	}
	/// <summary>
	/// Reads the extra values a guest receives: index 10 is the search type, 11 the target index,
	/// 12 to 14 the target position and 15 the target range. A length above 12 is taken to include
	/// indices 13 and 14 as well.
	/// </summary>
	public override void forceActionExt(int[] param) {
		if (param.Length > 10) searchType_ = (SearchType)param[10];
		if (param.Length > 11) attackTargetIndex_ = param[11];
		if (param.Length > 12) attackTargetPos_.Set(param[12], param[13], param[14]);
		if (param.Length > 15) attackTargetRange_ = param[15];
	}
	public override void setHostBehavior()
	{
		// Only the host gets onIdle as its idle action; idle looping is switched on for the host
		// and off for guests.
		if (bossBase_.getHost() == true)
		{
			bossBase_.ActivityController.setIdleAction("onIdle");
		}
		bossBase_.ActivityController.setIdleLoop(bossBase_.getHost());
	}
    public override void  updateSyncObj()
    {
        base.updateSyncObj();

		// スレイヴで破壊中でないとき、コアの弱点が残っている場合は
		// コアの弱点を抹消する
		if (!bossBase_.getHost() && !isBroken_)
		{
            // The sync request raised by a guest's onBroken is applied here once and then cleared.
            // It raises IsSyncSlave_ only while the boss is alive.
            if (isNeedSlaveSync_ == true)
            {
                if (bossBase_.IsDead == false)
                {
                    bossBase_.IsSyncSlave_ = true;
                }
                isNeedSlaveSync_ = false;
            }

			// Weak-point cleanup waits until the playing animation name contains none of broken,
			// core or rebuild, so it never runs during the break sequence.
			string currentMotion = bossBase_.AnimationController.PlayingAnimation;
			if (currentMotion.Contains("broken") == false &&
				currentMotion.Contains("core") == false &&
				currentMotion.Contains("rebuild") == false)
			{
				if (nowWeak != null)
				{
					// スレイヴの弱点を削除
					nowWeak.IsWeak = false;
					nowWeak.CurrentWeak = false;
					// After the core drops its own weak node, the body restores its weak point
					// through setForceWeak.
					nowWeak.setNodeChainParam();
					nowWeak = null;

					// 足側の復旧
					((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).setForceWeak();
				}
			}
		}
    }
    /// <summary>
    /// Starts the quest BGM and sets isFirstTime_, which makes onAppearance skip. It then lets the
    /// body prepare and plays init_wait on both parts before stepping the entrance by hand, one
    /// MoveNext per frame.
    /// </summary>
    public override IEnumerator onFirstContact()
	{
		PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;

		// BGM再生
		string bgmName = setting.BgmName;
		soundPlayer.bgmPlayWithPointLoop(bgmName, 0f, -1f, true, () => { });

		isFirstTime_ = true;

		BossBehavior_01_0001_body	body = ( BossBehavior_01_0001_body )bossBase_.slave_[ 0 ].BossBehavior;
		body.setupFirstContact();
		string initAnim	= "init_wait";
		bossBase_.AnimationController.play( initAnim, bossBase_.TimeScale );
		bossBase_.slave_[ 0 ].AnimationController.play( initAnim, bossBase_.TimeScale );

		IEnumerator ie = onFirstAppearance();
		while (ie.MoveNext())
		{
			yield return null;
		}
	}
	public IEnumerator onFirstAppearance()
	{

		//** メッセージテーブル
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		//** ボステーブル
		Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor( "boss_param_01" );
		//** フェイダー
		Fader fader = ServiceLocator<Fader>.Instance;

		// The display name comes in two lookups: the param table gives a message id for the boss,
		// and the message table turns that id into text.
		string bynameId = paramTbl.getName( bossBase_.bossName_ );
		string name = msgTable_.getMessage( bynameId );
		var nameObj = new BossNameEffecter( name, "0.5,0.2,0.80,1" );

		UnityEngine.Transform rootNode_	= bossBase_.findNode( "root_pilot" );

		// 位置に合わせてカメラセット
		setCameraFocus( bossBase_.Position, zoom, false );

		// 0～4秒
		elapsedFrame_ = 0;
		// FixedFrameToSec converts elapsedFrame_ to seconds, so this loop holds the first shot for
		// armorWait seconds, 4 by default.
		while( FixedFrameToSec(elapsedFrame_) < armorWait ) {
			yield return null;
		}
		
		// ルートノードにカメラを寄せる
		elapsedFrame_ = 0;
		Vector3 rootPos = rootNode_.position;
		// The root's x is captured here, and the lowered camera shots below reuse it while
		// following the root's y and z.
		float x = rootPos.x;
		
		// Moves the camera closer to the root node and plays the voice, then holds for coreWait
		// seconds.
		setCameraFocus( rootNode_.position, zoom - 100f, coreWait * 60, true );

		soundPlayer.sePlayWithStream( "VOICE_boss_0001" );

		while( FixedFrameToSec(elapsedFrame_) < coreWait ) {
			yield return null;
		}

		// 登場モーション
		elapsedFrame_ = 0;
		bossBase_.AnimationController.play("appearance", bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play("appearance", bossBase_.TimeScale);

		int seq = 0;
		float animTime = bossBase_.AnimationController.getAnimLength("appearance");
		// seq makes each step fire once and in order. It moves from 0 to 3 at 1.6 seconds, to 5 at
		// 3.3, to 10 at 5.0 and to 20 at 7.1. Any step timed after the end of the appearance
		// animation never fires, because the loop stops when the animation does.
		while( FixedFrameToSec(elapsedFrame_) < animTime ) {
			// 少し下げる
			if( FixedFrameToSec(elapsedFrame_) > 0.0f && seq == 0 ) {
				// While seq is still 0, the camera is refocused every frame on the root's current
				// height and depth at the captured x.
				setCameraFocus( 
					new Vector3( 
						x, 
						rootNode_.position.y,  
						rootNode_.position.z
					), 
					zoom - 100f, 
					false 
				);
			}
			if( FixedFrameToSec(elapsedFrame_) > 1.6f && seq == 0 ) {
				bossBase_.zoomCnt = 1;
				seq = 3;
			}
			if( FixedFrameToSec(elapsedFrame_) > 3.3f && seq == 3 ) {
				soundPlayer.sePlayWithStream( "se_boss01_in" );
				seq = 5;
			}
			
			// 名前表記と揺れ
			if( FixedFrameToSec(elapsedFrame_) > 5.0f && seq == 5 ) {
				// The name text appears together with a strong camera shake.
				nameObj.play();
				shakeCamera( 64.0f, 2.0f );
				seq = 10;
			}
			
			// 白飛び
			if( FixedFrameToSec(elapsedFrame_) > 7.1f && seq == 10 ) {
				// White fade. The loop after this one waits for it to finish before the name text
				// is destroyed.
				fader.setColor( 255, 255, 255);
				fader.play( 1.0f, 1.0f, true );
				seq = 20;
			}

			yield return null;
		}
		
		// フェード待ち
		while( fader.IsRunning ) {
			yield return null;
		}

		//テキスト破棄
		elapsedFrame_ = 0;
		nameObj.destroyFont();
		
		// 登場完了
		bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play("idle", bossBase_.TimeScale);

		// ちょっと停止
		elapsedFrame_ = 0;
		// Holds idle for 1.5 seconds before the white overlay is cleared.
		while( FixedFrameToSec(elapsedFrame_) < 1.5f ) {
			yield return null;
		}
		
		// 白フェードAlpha0
		fader.play( 0.0f, 0.0f, true );
	}


	// 初期アクション待ち
	public IEnumerator onInitialWait()
	{
		string animationName = "idle";
		bossBase_.isEnablePartsBrokenCount_ = false;
		// While the battle has not started, this coroutine is registered as the idle action.
		bossBase_.ActivityController.setIdleAction("onInitialWait");

		// アニメーション再生コールバック設定
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		
		// Polls once per frame until the battle starts. Only then are parts-broken counting and
		// the onIdle idle action enabled.
		while (PoliticBrains.ClanGate.isStartBattle() == false)
		{
			yield return null;
		}

		bossBase_.isEnablePartsBrokenCount_ = true;
		bossBase_.ActivityController.setIdleAction("onIdle");

		// If the core already holds a current weak point when the battle starts, the in_init weak
		// motion is played.
		if (nowWeak != null
			&& nowWeak.CurrentWeak == true)
		{
			bossBase_.playWeakMotion("in_init", 0f);
		}

		bossBase_.AnimationController.ForceUpdate = false;
	}

	// 登場
	public IEnumerator onAppearance()
	{
		// Runs only when onFirstContact has not set isFirstTime_. It then starts the body's
		// onAppearance and waits for the appearance motion on both parts.
		if( isFirstTime_ == true ) {
			yield break;
		}
		string animationName = "appearance";
		bossBase_.slave_[ 0 ].ActivityController.play("onAppearance", () =>
		{
		});

		// アニメーション終了を待つ
		IEnumerator ie = onMotionWait(animationName);
		while (ie.MoveNext())
		{
			yield return null;
		}

		yield return null;
	}
	/// <summary>
	/// Given to weak nodes as their break action by setWeakState. It resets TimeScale to 1, lowers
	/// attackCnt_ by one when positive, and starts onBrokenWeakPoint unless the core is already
	/// broken or the broken animation is playing.
	/// </summary>
	public override void breakWeakPoint( PoliticMonsterTargetNode target ) {
		bossBase_.TimeScale = 1f;
		if (attackCnt_ > 0)
		{
			attackCnt_--;
		}
		if (isBroken_ == false && bossBase_.AnimationController.PlayingAnimation != "broken") {
			bossBase_.ActivityController.play( "onBrokenWeakPoint", () => { } );
		}
	}
	public override IEnumerator  onBrokenWeakPoint(){
		if( isBroken_ == false ) {
			// The motion plays only while the body is not broken and its current weak node exists
			// with a non-empty brokenMotion_. The enumerator is kept in e_, so onEnd can finish
			// it.
			PoliticMonsterTargetNode weak = bossBase_.slave_[ 0 ].BossBehavior.getNowWeakNode();
			BossBehavior_01_0001_body slave = bossBase_.slave_[ 0 ].BossBehavior as BossBehavior_01_0001_body;
			if( slave.IsBroken == false && weak != null && weak.brokenMotion_ != String.Empty ) {
				e_ = onMotionWait( weak.brokenMotion_ );
				while( e_.MoveNext() ) {
					yield return null;
				}
			}
		}
	}
	public override void setWeakPoint() {
		PoliticMonsterTargetNode weak = findTargetNode(bossBase_.coreNode_);
		if (weak != null) {
			// On the host this runs only while the core is not broken; a guest always runs it. The
			// core node gets full HP, loses any break action and becomes nowWeak.
			if (isBroken_ == false || bossBase_.getHost() == false) {
				weak.HpL = weak.MaxHpL;
				weak.breakClear();
				weak.IsWeak = true;
				weak.setBreakAction(null);
				weak.setNodeChainParam();
		
				// onDamage runs onBroken when the core is not broken or the boss is a guest, so
				// marking a new weak point here also starts the break sequence.
				bossBase_.ActivityController.play( "onDamage", () => { } );
		
					bossBase_.TargetManager.showTargetSight( weak.Id );
		
				nowWeak = weak;
				nowWeak.CurrentWeak = true;
			}
		}
		
		
	}
	public override void setWeakPoint(byte[] nodeIds, bool isDefeatNow)
	{
		if (nodeIds == null || nodeIds.Length <= 0)
		{
			return;
		}

		if( weakRaidIdList == null || weakRaidIdList.Count <= 0 )
		{
			return;
		}

		// Only nodeIds[0] is used. It is stored in BeforeRaidIds and photonRaidId and mapped to a
		// node name through weakRaidIdList. An id missing from that map leaves node null, and
		// actWeakReaction receives it as null.
		BeforeRaidIds = nodeIds;

		int raidId = nodeIds[0];
		PoliticMonsterTargetNode node = null;
		string nodename = string.Empty;

		photonRaidId = raidId;

		if( weakRaidIdList.TryGetValue( raidId, out nodename ) )
		{
			node = findTargetNode(nodename);
		}

		PoliticMonsterTargetNode parentNode = null;
		if (bossBase_.parent_ != null)
		{
			parentNode = bossBase_.parent_.BossBehavior.getNowWeakNode();

			// When the parent behaviour is broken, this returns without calling actWeakReaction.
			// If the parent has no weak node it picks its next one; otherwise a guest clears its
			// own weak node and plays the out motion.
			if (bossBase_.parent_.BossBehavior.IsBroken == true)
			{
				if (parentNode == null)
				{
					bossBase_.parent_.BossBehavior.setNextWeakPoint();
				}
				else if (bossBase_.getHost() == false)
				{
					PoliticMonsterTargetNode n = bossBase_.BossBehavior.getNowWeakNode();
					if (n != null)
					{
						n.IsWeak = false;
						n.CurrentWeak = false;
						n.setNodeChainParam();
					}
					bossBase_.playWeakMotion("out", 0f);
					bossBase_.BossBehavior.setNowWeak(null);
				}

				return;
			}
		}

		actWeakReaction(node, parentNode, isDefeatNow);
	}
	public override void actWeakReaction(PoliticMonsterTargetNode node, PoliticMonsterTargetNode parentNode, bool isDefeatNow)
	{
		// The main branch runs on an immediate defeat, or when the core is not broken and node
		// differs from nowWeak. Otherwise the current weak node is simply re-marked current and
		// weak.
		if (isDefeatNow || (isBroken_ == false && nowWeak != node))
		{
			// Break actions play only after the battle starts. A new node breaks the current one.
			// On a defeat with no new node, the current one breaks only when there is no parent
			// weak node or the parent's node is not current.
			if (PoliticBrains.ClanGate.isStartBattle() == true)
			{
				bool partsBreakMotion = false;

				if (nowWeak != null)
				{
					// 弱点を破壊的に
					if (node != null)
					{
						nowWeak.playBreakAction();
						partsBreakMotion = true;
					}

					if (isDefeatNow == true
						&& partsBreakMotion == false)
					{
						if (parentNode == null
							|| (parentNode != null && parentNode.CurrentWeak == false))
						{
							nowWeak.playBreakAction();
						}
					}
				}
			}

			// With a parent: a null node while the parent holds a weak node clears this part's
			// flags. A real node moves the weak point from the parent to this part, playing out on
			// the parent and in here, and re-marks nowWeak.
			if (bossBase_.parent_ != null)
			{
				if (node == null
					&& parentNode != null)
				{
					// nodeがnullの場合はコアが壊れてない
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
						// コアが壊れていないとき
						bossBase_.parent_.BossBehavior.setNowWeak(null);
						bossBase_.parent_.playWeakMotion("out", 0f);
						bossBase_.playWeakMotion("in", 0f);
					}

					if (nowWeak != null)
					{
						nowWeak.CurrentWeak = true;
						nowWeak.IsWeak = true;
					}
				}
			}

			// The single-node overload of setWeakPoint finishes the switch to node.
			setWeakPoint(node);
		}
		else
		{
			if (nowWeak != null)
			{
				// When the parent still holds a weak node, the weak motion moves from the parent
				// to this part before the flags are set.
				if (bossBase_.parent_ != null
					&& parentNode != null)
				{
					// コアが壊れていないとき
					bossBase_.parent_.BossBehavior.setNowWeak(null);
					bossBase_.parent_.playWeakMotion("out", 0f);
					bossBase_.playWeakMotion("in", 0f);
				}

				nowWeak.CurrentWeak = true;
				nowWeak.IsWeak = true;
				nowWeak.setNodeChainParam();
			}
		}
	}

	// 足元エフェクト再生
	private void onWalkLFootGraundEffect(UnityEngine.Transform node) {
		// The effect sits on the ground plane: the toe position with y forced to 0, carrying
		// footDamage_.
		Vector3 pos = node.position;
		pos.y = 0;
		map_.EffectPlayer.play("eff_bo01_0005", pos, Quaternion.identity, footDamage_, null);
	}
	private void onWalkRFootGraundEffect(UnityEngine.Transform node) {
		Vector3 pos = node.position;
		pos.y = 0;
		map_.EffectPlayer.play("eff_bo01_0006", pos, Quaternion.identity, footDamage_, null);
	}

	// イベントフレームから呼び出し可能
	private void onWalkLFootGraundEvent() {
		// Shakes the camera, finds L_toe once and caches it, then plays the left ground effect.
		// The rotation variants below pass smaller shake arguments (10 and 0.3 instead of 16 and
		// 0.5).
		shakeCamera(16, 0.5f);
		if( lFootNode_ == null ) {
			lFootNode_ = bossBase_.findNode("L_toe");
		}
		onWalkLFootGraundEffect( lFootNode_ );
	}
	private void onWalkRFootGraundEvent() {
		shakeCamera(16, 0.5f);
		if( rFootNode_ == null ) {
			rFootNode_ = bossBase_.findNode("R_toe");
		}
		onWalkRFootGraundEffect( rFootNode_ );
	}
	private void onRotationLFootGraundEvent() {
		shakeCamera(10, 0.3f);
		if( lFootNode_ == null ) {
			lFootNode_ = bossBase_.findNode("L_toe");
		}
		onWalkLFootGraundEffect( lFootNode_ );
	}
	private void onRotationRFootGraundEvent() {
		shakeCamera(10, 0.3f);
		if( rFootNode_ == null ) {
			rFootNode_ = bossBase_.findNode("R_toe");
		}
		onWalkRFootGraundEffect( rFootNode_ );
	}
	
	// 登場モーション
	public void onAppearanceEvent() {
	}
	
	// 被ダメージ
	public void onDamageEvent() {
		shakeCamera(8, 0.5f);
		soundPlayer.sePlay("Boss_walk_00");
	}
	// 死亡
	public void onDead1_1Event() {
		shakeCamera(8, 0.3f);
		soundPlayer.sePlay("Boss_walk_01");
	}
	public void onDead1_2Event() {
		shakeCamera(64, 1.0f);
		// The death effect plays at the boss position with no damage parameter.
		map_.EffectPlayer.play("effect01_0010", bossBase_.Position, Quaternion.identity, null, null);
		soundPlayer.sePlay("Boss_walk_01");
	}


	// 位置を調整してる間
	public IEnumerator onWaitForDirectionCenter()
	{
		// This overload contains no yield, so it is not an iterator. Its body, including the guest
		// cleanup, runs at the moment it is called, and it returns the enumerator of the timed
		// overload using waitSearchTime_.
		sendForceAction("onWaitForDirectionCenter");

        // スレイヴ側の弱点を調べてブロークンが出来てなかったら出来るようにする
        if (bossBase_.getHost() == false
            && nowWeak != null)
        {
            // A guest that still holds a weak node leaves the broken state, resumes slave sync,
            // drops its weak node and has the body restore its own weak point.
            isBroken_ = false;
            bossBase_.IsSyncSlave_ = true;
            
            nowWeak.IsWeak = false;
            nowWeak.CurrentWeak = false;
            nowWeak.setNodeChainParam();
            nowWeak = null;
            ((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).setForceWeak();
        }

		return onWaitForDirectionCenter(waitSearchTime_);
	}
	/// <summary>
	/// Turns toward the target with the rotation animations, then idles on both parts for sec
	/// seconds. Both phases stop immediately when isActCancel_ is set, and clear it and
	/// isAttackAct_; onSearchEnemy relies on this to end the search as soon as it finds a target.
	/// </summary>
	public IEnumerator onWaitForDirectionCenter(float sec)
	{
		string animationName = "idle";

		targetPosition_s.x = 4f;
		targetPosition_s.y = 43f;
		bossBase_.TargetPosition = targetPosition_;

		IEnumerator ie;

		ie = onLookAtImplement("rotation_l", "rotation_r", "c_rotation_l", "c_rotation_r");
		while (ie.MoveNext())
		{
			if (isActCancel_ == true)
			{
				isActCancel_ = false;
				isAttackAct_ = false;
				yield break;
			}

			yield return null;
		}

		// モーション開始
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);

		ie = waitSec(sec);
		while (ie.MoveNext())
		{
			if (isActCancel_ == true)
			{
				isActCancel_ = false;
				isAttackAct_ = false;
				yield break;
			}

			yield return null;
		}
	}

	public override IEnumerator onWait(float sec)
	{
		string animationName = "idle";

		// モーション開始
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);

		IEnumerator ie = waitSec(sec);
		while (ie.MoveNext())
		{
			yield return null;
		}
	}
	public override IEnumerator onWait(string animationName,float sec)
	{
		// モーション開始
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);

		IEnumerator ie = waitSec(sec);
		while (ie.MoveNext())
		{
			yield return null;
		}
	}

	public override IEnumerator onMotionWait(string animationName)
	{
		// モーション終了まで待つ
		bool isFinish = false;
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale, () => { isFinish = true; });
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
		while (isFinish == false)
		{
			yield return null;
		}
	}

	// ターゲットを見る歩行アニメができてないので
	// 現状歩行は画面中央に歩く
	// 待機
	public override IEnumerator onIdle()
	{
		sendForceAction("onIdle");
        // A guest that is still broken and alive first plays onForceStand, unless dead_broken is
        // already playing.
        if (bossBase_.getHost() == false && isBroken_ && isDead == false)
        {
            if (bossBase_.AnimationController.PlayingAnimation != "dead_broken")
            {
                // ゲストはbrokenを抜ける前に立ち上がりモーションも入れる
                IEnumerator fs = onForceStand();
                while (fs.MoveNext())
                {
                    yield return null;
                }
            }
        }

		IEnumerator ie;
		if (brokenCnt == 0)
		{
			// Before the first break the boss walks to the grid centre. With 40 cells per side the
			// goal is (21, 21), because the division is on integers. After any break this walk is
			// skipped.
			targetPosition_s.x = map_.Field.MainGrid.CellNumX / 2 + 1;
			targetPosition_s.y = map_.Field.MainGrid.CellNumY / 2 + 1;
			bossBase_.TargetPosition = targetPosition_;

			ie = onWalkSimple();
			while (ie.MoveNext())
			{
				yield return null;
			}
		}

		bossBase_.slave_[0].ActivityController.play("onIdle", () =>
		{
		});
		// The body also switches to onIdle and sends its parameters before the core starts its
		// action loop.
		bossBase_.slave_[0].BossBehavior.sendForceParam();

		// onActionSequence loops forever, so onIdle does not finish on its own.
		ie = onActionSequence();
		while (ie.MoveNext())
		{
			yield return null;
		}
	}

	public IEnumerator onRotation()
	{
		// Endless: each pass turns toward the current target and then takes the next goal with
		// setNextGoal. It ends only when the enumerator is no longer stepped.
		bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
		bossBase_.slave_[0].ActivityController.play("onRotation", () => { });

		while (true)
		{
			IEnumerator ie2 = onLookAtBody();
			while (ie2.MoveNext())
			{
				yield return null;
			}

			setNextGoal();
		}
	}

	public IEnumerator onRotationCore()
	{
		// Pauses slave sync, turns toward the nearest grid corner and moves there, then turns back
		// to the start cell and moves again, and finally faces the original target. For example,
		// with 40 cells a start node at cell (30, 10) picks corner (40, 0).
		bossBase_.IsSyncSlave_ = false;

		Vector2 startPos = map_.Field.MainGrid.getWorldToGridPosition(bossBase_.Position);
		Vector3 startNodePos = bossBase_.TargetManager.TargetPoints[0].WorldPosition;
		Vector2 startTarget = targetPosition_;

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticField field = map.Field;
		PoliticBuildingGrid grid = field.MainGrid;

		int xNum = field.MainGrid.CellNumX;
		int yNum = field.MainGrid.CellNumY;
		Vector2 nowGrid = grid.getWorldToGridPosition(startNodePos);

		Vector2 targetGrid = Vector2.zero;
		if (nowGrid.x > xNum / 2)
		{
			targetGrid.x = xNum;
		}
		if (nowGrid.y > yNum / 2)
		{
			targetGrid.y = yNum;
		}

		targetPosition_ = targetGrid;

		IEnumerator ie;
		ie = onLookAtImplement("core_rotation_l", "core_rotation_r");
		while (ie.MoveNext())
		{
			yield return null;
		}

		// The body's HP is copied from the core after each move, so both parts show the same
		// value.
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		ie = onMove1(0f);
		while (ie.MoveNext())
		{
			yield return null;
		}

		targetPosition_ = startPos;
		ie = onLookAtImplement("core_rotation_l", "core_rotation_r");
		while (ie.MoveNext())
		{
			yield return null;
		}

		bossBase_.slave_[0].HpL = bossBase_.HpL;
		ie = onMove1(0f);
		while (ie.MoveNext())
		{
			yield return null;
		}

		targetPosition_ = startTarget;
		ie = onLookAtImplement("core_rotation_l", "core_rotation_r");
		while (ie.MoveNext())
		{
			yield return null;
		}

		bossBase_.IsSyncSlave_ = true;
		bossBase_.slave_[0].HpL = bossBase_.HpL;
	}

	// ボスシーケンス用
	public IEnumerator onSequence() {
		while( true ) {
			// Endless loop. When setNextGoal has flagged isDoAction, the current actionList entry
			// plays and the action and goal both advance; otherwise one walk step runs.
			if (isDoAction == true)
			{
				// 特殊攻撃
				targetPosition_ = actionList[actionIndex].targetPos;
				IEnumerator atk3 = onMotionWait(actionList[actionIndex].targetAct);
				while (atk3.MoveNext())
				{
					yield return null;
				}

				isDoAction = false;
				setNextAction();

				setNextGoal();
			}
			else
			{
				IEnumerator ie = onWalk();
				while (ie.MoveNext())
				{
					yield return null;
				}
			}

		}
	}

	// 移動
	public IEnumerator onWalk() {
		// The body gets the same target and starts its own onWalk. The core then turns, waits half
		// a second and moves walkRange_g plus nextAttackRange.
		bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
		bossBase_.slave_[0].ActivityController.play( "onWalk", () => {} );
		sendForceAction("onWalk");
		bossBase_.slave_[0].BossBehavior.sendForceParam();

		IEnumerator ie = onLookAtBody();
		while (ie.MoveNext())
		{
			yield return null;
		}

		ie = onWait(0.5f);
		while (ie.MoveNext())
		{
			yield return null;
		}

		ie = onMove1(walkRange_g + nextAttackRange);
		while (ie.MoveNext())
		{
			yield return null;
		}

		// 周囲探索
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBuildingGrid gridMap = map.Field.MainGrid;
		// If the target search returns a cell inside the grid, the walk stops there with
		// searchType_ set to Middle; otherwise the next goal is taken.
		Vector2 target = findTarget();
		
		// 一定範囲に入ったら移動終了
		if (gridMap.isInside(target))
		{
			targetPosition_ = target;
			bossBase_.TargetPosition = target;
			searchType_ = SearchType.Middle;
			
			yield break;
		}

		// 目標地点リセット
		setNextGoal();
		yield return ie;
	}
	public IEnumerator onWalkSimple()
	{
		// Unlike onWalk, the body receives targetPosition_, and there is no turn, pause or search.
		bossBase_.slave_[0].BossBehavior.setTargetPosition(targetPosition_);
		bossBase_.slave_[0].ActivityController.play("onWalkSimple", () => { });

		IEnumerator ie = onMove1(walkRange_g + nextAttackRange);
		while (ie.MoveNext())
		{
			yield return null;
		}
	}

	public void setWeakState( bool activate ) {
		// 強弱
		if (activate) {
			PoliticMonsterTargetNode weak = findTargetNode(bossBase_.coreNode_);
			if (weak == null)
			{
				return;
			}
			weak.HpL = weak.MaxHpL;
			weak.breakClear();
			weak.IsWeak = true;
			weak.setBreakAction(breakWeakPoint_);
			weak.CurrentWeak = true;
			nowWeak = weak;
		} else {
			if( nowWeak != null ) {
				nowWeak.IsWeak = false;
				nowWeak.CurrentWeak = false;
				nowWeak = null;
			}
		}
	}
	
	private void checkWeakState() {
		// Runs only in Photon quests. When the body's current weak node is no longer current while
		// the core still holds one, the core drops its own weak point as well.
		if( Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest == false ) {
			return;
		}
		PoliticMonsterTargetNode targetNode = bossBase_.slave_[ 0 ].BossBehavior.getNowWeakNode();
		if( targetNode != null &&
			nowWeak != null &&
			targetNode.CurrentWeak == false
		) {
			setWeakState( false );
		}
	}

	// 上下左右に近い目標地点を取得
	void getNearGoal()
	{
		// Finds the goal closest to the current TargetPosition by squared distance; index -1 makes
		// the first goal the initial pick. If that goal is the one goalIndex points at, the
		// following goal is used instead. With goals (20,20) and (30,30), a target of (21,21) and
		// goalIndex 1, the result is (20,20) with goalIndex staying 1.
		float len = 0;
		int index = -1;
		for (int i = 0; i < goalList.Count; i++)
		{
			float sqm = (goalList[i] - bossBase_.TargetPosition).sqrMagnitude;
			if (sqm < len || index == -1)
			{
				index = i;
				len = sqm;
			}
		}

		// 次
		if (index == goalIndex)
		{
			index = (index + 1) % goalList.Count;
		}

		bossBase_.TargetPosition = goalList[index];
		goalIndex = (index + 1) % goalList.Count;

		targetPosition_ = bossBase_.TargetPosition;
	}
	// コア破壊
	public IEnumerator onBroken() {
		sendForceAction("onBroken");
		
		if( isBroken_ ) {
			yield return null;
		}

		elapsedFrame_				= 0;	// 経過フレーム

		// On entering the break, slave sync pauses and brokenCnt rises, which stops onIdle's walk
		// to the centre. Walls, stun damage and idle switching are also turned off.
		bossBase_.IsSyncSlave_		= false;
		brokenCnt++;
		bossBase_.isWallEnable_		= false;
		isBroken_					= true;
		bossBase_.isStunDamage_		= false;
		bossBase_.isCanSwitchIdle_	= false;

        // A guest asks updateSyncObj to resync the slave once this break is over.
        if (bossBase_.getHost() == false)
        {
            isNeedSlaveSync_ = true;
        }

        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticField field = map.Field;
		PoliticBuildingGrid grid = field.MainGrid;

		Vector3	firstPos		= bossBase_.Position;	// 初期位置
		// Points one unit forward from the boss. During the first part of the broken motion the
		// boss slides along it by the broken speed each frame.
		Vector3	firstAim		= getForwardOffsetPosition( 1f ) - bossBase_.Position;

		float sp	= bossBase_.AnimationTable.getSpeed( "broken" );
		bossBase_.playWeakMotion( "in_init", 0f );
		soundPlayer.sePlay( "nt_bat_002" );

		brokenReturnPos_				= firstPos; // 復活ポジション
		float allTime					= bossBase_.AnimationController.getAnimLength("broken");
		allTime							+= bossBase_.AnimationController.getAnimLength("idle_rebuild_soon");
		allTime							+= bossBase_.slave_[0].AnimationController.getAnimLength("rebuild");
 

		// 隅探索
		Vector3 startNodePos			= bossBase_.TargetManager.TargetPoints[0].WorldPosition;
		int xNum						= field.MainGrid.CellNumX;
		int yNum						= field.MainGrid.CellNumY;
		Vector2 nowGrid					= grid.getWorldToGridPosition(startNodePos);

		// Picks a corner cell 12 cells inside the grid on the side the core node is on. With 40
		// cells, a node at x 30 gives x 28, and a node at x 10 gives x 12.
		int outMargin					= -12;
		Vector2 targetGrid				= Vector2.zero;
		targetGrid.Set( -outMargin, -outMargin );
		if (nowGrid.x > xNum / 2)
		{
			targetGrid.x				= xNum + outMargin;
		}
		if (nowGrid.y > yNum / 2)
		{
			targetGrid.y				= yNum + outMargin;
		}

		targetPosition_					= targetGrid;

	
		IEnumerator ie = onMotionWait( "broken" );
		// Counts down from the reported motion length, so this loop ends after at most that many
		// frames even if the finish callback is late.
		int		brokenMotionLength	= bossBase_.AnimationController.MotionLength;
		while (ie.MoveNext())
		{
			brokenMotionLength--;
			if (brokenMotionLength <= 0)
			{
				break;
			}

			// Until the animation reaches its action-wait point, the boss slides forward. After
			// that, when the boss has no Ground range, each target point's range is saved in
			// oriRange and set to Both, and the rebuild and stand methods restore them later.
			if (bossBase_.AnimationController.isActionWaitDone == false)
			{
				bossBase_.Position += firstAim * sp;
			}
			else
			{
				if ((bossBase_.Range & PoliticRange.Ground) == 0)
				{
					PoliticTargetPoint[] targetNodeList = bossBase_.TargetManager.TargetPoints;
					if (targetNodeList != null)
					{
						for (int i = 0; i < targetNodeList.Length; i++)
						{
							oriRange[i] = targetNodeList[i].Range;
							targetNodeList[i].Range = PoliticRange.Both;
						}
						bossBase_.recalcPoliticRange();
					}
				}
			}

			// The body's HP is kept equal to the core's on every frame of the break, and the
			// weak-state check runs alongside.
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();

			yield return null;
		}

		bossBase_.slave_[0].HpL = bossBase_.HpL;
		// After the broken motion the core turns toward the corner with core_move and then moves
		// there using that animation's action wait.
		sendForceParam();
		bossBase_.AnimationController.play( "core_move", bossBase_.TimeScale );
		ie = onLookAtImplement("core_move", "core_move");
		while (ie.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			yield return null;
		}
		
		ie = onMove1(0f, "core_move", bossBase_.AnimationTable.getAction_wait("core_move"));
		while (ie.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}
		ie = onMotionWait("idle_rebuild_soon");
		while (ie.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		// 復帰したらマップの端から画面中央へ向けて歩行アニメで帰ってくる
		float	wTime	= cordinateParam.DownTime - 23.1f;
		ie				= onWait( "idle_broken", wTime );
		while( ie.MoveNext() ) {
			bossBase_.slave_[ 0 ].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		// 元のコアを見る
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		// Turns back toward the cell where the core node stood when the break began.
		targetPosition_ = grid.getWorldToGridPosition(startNodePos);
		ie = onLookAtImplement("core_move", "core_move");
		while (ie.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		// 復帰待ち開始
		( ( BossBehavior_01_0001_body )bossBase_.slave_[ 0 ].BossBehavior ).isNeedRebuild	= true;
		// The body is marked as needing a rebuild and starts onWaitRebuild. The core_wait loop
		// ends early once the body's animation becomes rebuild.
		bossBase_.slave_[ 0 ].HpL = bossBase_.HpL;
		bossBase_.slave_[ 0 ].ActivityController.play( "onWaitRebuild", () => { } );
		ie = onMotionWait( "core_wait" );
		while( ie.MoveNext() ) {
			if( bossBase_.slave_[ 0 ].AnimationController.PlayingAnimation == "rebuild" ) {
				break;
			}
			bossBase_.slave_[ 0 ].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		// 復帰
		sendForceAction("onRebuild");

		// マップ端から戻ってくる。
		// Z位置変更を漸次変更に
		Vector3 rebuildStartPos = bossBase_.Position;
		// Moves back by linear interpolation from the corner to the first position. ratio is time
		// over the rebuild action wait, capped at 1; with 2 seconds and a 0.02 step it reaches 1
		// after 100 frames.
		float sec = bossBase_.AnimationTable.getAction_wait("rebuild");
		float ratio = 0f;
		float time = 0f;
		ie = onMotionWait("rebuild");
		bossBase_.Rotation	= bossBase_.slave_[ 0 ].Rotation;
		while (ie.MoveNext())
		{
			ratio = Mathf.Min(time / sec, 1f);
			bossBase_.Position = Vector3.Lerp(rebuildStartPos, firstPos, ratio);
			time += Time.fixedDeltaTime;
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		// 範囲を戻す
		{
			// Restores each target point's range from oriRange, which the broken loop filled.
			PoliticTargetPoint[] targetNodeList = bossBase_.TargetManager.TargetPoints;
			if (targetNodeList != null)
			{
				for (int i = 0; i < targetNodeList.Length; i++)
				{
					targetNodeList[i].Range = oriRange[i];
				}
				bossBase_.recalcPoliticRange();
			}
		}

		// Announces the stand-up and snaps to the exact starting position before the broken state
		// is cleared.
		sendForceAction("onForceStand");
		bossBase_.Position = firstPos;

		isBroken_						= false;
		bossBase_.isStunDamage_			= true;
		bossBase_.isWallEnable_			= true;
		bossBase_.isCanSwitchIdle_		= true;
		bossBase_.IsSyncSlave_			= true;
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		if (nowWeak != null )
		{
			nowWeak.IsWeak				= false;
			nowWeak.CurrentWeak			= false;
			nowWeak.setNodeChainParam();
			nowWeak = null;
		}
		bossBase_.playWeakMotion( "out", 0f );
		// A host that was asked to return to idle during this action starts onIdle now and clears
		// the request. The same step ends onRebuild, onForceStand and each attack.
		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
	}

	//*** 復帰
	public IEnumerator onRebuild() {

		// Performs the same return as the end of onBroken, but moves to brokenReturnPos_. When a
		// weak node is dropped, the body also gets setForceWeak.
		Vector3 rebuildStartPos	= bossBase_.Position;
		float sec				= bossBase_.AnimationTable.getAction_wait("rebuild");
		float ratio				= 0f;
		float time				= 0f;

		IEnumerator ie			= onMotionWait("rebuild");
		bossBase_.Rotation		= bossBase_.slave_[ 0 ].Rotation;
		while (ie.MoveNext())
		{
			ratio				= Mathf.Min(time / sec, 1f);
			bossBase_.Position	= Vector3.Lerp(rebuildStartPos, brokenReturnPos_, ratio);
			time				+= Time.fixedDeltaTime;
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}


		// 範囲を戻す
		{
			PoliticTargetPoint[] targetNodeList = bossBase_.TargetManager.TargetPoints;
			if (targetNodeList != null)
			{
				for (int i = 0; i < targetNodeList.Length; i++)
				{
					targetNodeList[i].Range = oriRange[i];
				}
				bossBase_.recalcPoliticRange();
			}
		}

		sendForceAction("onForceStand");
		bossBase_.Position = brokenReturnPos_;

		isBroken_						= false;
		bossBase_.isStunDamage_			= true;
		bossBase_.isWallEnable_			= true;
		bossBase_.isCanSwitchIdle_		= true;
		bossBase_.IsSyncSlave_			= true;
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		if (nowWeak != null)
		{
			nowWeak.IsWeak				= false;
			nowWeak.CurrentWeak			= false;
			nowWeak.setNodeChainParam();
			nowWeak						= null;
            ((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).setForceWeak();
        }

		bossBase_.playWeakMotion("out", 0f);
		
		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
	}

	//*** 復帰
	public IEnumerator onForceStand() {
		
		// 範囲を戻す
		{
			// Restores ranges and state at once, without the return motion. On a guest the body
			// also runs its own onForceStand. The body always picks its next weak point, and this
			// coroutine yields once at the end.
			PoliticTargetPoint[] targetNodeList = bossBase_.TargetManager.TargetPoints;
			if (targetNodeList != null)
			{
				for (int i = 0; i < targetNodeList.Length; i++)
				{
					targetNodeList[i].Range = oriRange[i];
				}
				bossBase_.recalcPoliticRange();
			}
		}

		isBroken_						= false;
		bossBase_.isStunDamage_			= true;
		bossBase_.isWallEnable_			= true;
		bossBase_.isCanSwitchIdle_		= true;
		bossBase_.IsSyncSlave_			= true;
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		if (bossBase_.getHost() == false)
		{
			bossBase_.IsSyncSlave_		= true;
			isBroken_					= false;
			((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).onForceStand();
		}
		if (nowWeak != null)
		{
			nowWeak.IsWeak				= false;
			nowWeak.CurrentWeak			= false;
			nowWeak.setNodeChainParam();
			nowWeak						= null;
			((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).setForceWeak();
			bossBase_.playWeakMotion( "out", 0f );
		}
        var  body	= ( ( BossBehavior_01_0001_body )bossBase_.slave_[ 0 ].BossBehavior );
        body.setNextWeakPoint();

		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
		yield return null;
	}


	//*** 復帰 (演出なし)
	public void onForceStand_light() {
		
		// 範囲を戻す
		{
			// Same steps as onForceStand, but as a plain method, so everything takes effect during
			// the call. A guest calls the body's onForceStand_light.
			PoliticTargetPoint[] targetNodeList = bossBase_.TargetManager.TargetPoints;
			if (targetNodeList != null)
			{
				for (int i = 0; i < targetNodeList.Length; i++)
				{
					targetNodeList[i].Range = oriRange[i];
				}
				bossBase_.recalcPoliticRange();
			}
		}

		isBroken_						= false;
		bossBase_.isStunDamage_			= true;
		bossBase_.isWallEnable_			= true;
		bossBase_.isCanSwitchIdle_		= true;
		bossBase_.IsSyncSlave_			= true;
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		if (bossBase_.getHost() == false)
		{
			bossBase_.IsSyncSlave_		= true;
			isBroken_					= false;
			((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).onForceStand_light();
		}
		if (nowWeak != null)
		{
			nowWeak.IsWeak				= false;
			nowWeak.CurrentWeak			= false;
			nowWeak.setNodeChainParam();
			nowWeak						= null;
			((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).setForceWeak();
			bossBase_.playWeakMotion( "out", 0f );
		}
        var  body	= ( ( BossBehavior_01_0001_body )bossBase_.slave_[ 0 ].BossBehavior );
        body.setNextWeakPoint();

		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
	}



	// 突進攻撃
	public IEnumerator onAttack1()	// 突進
	{
		bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
		isAttackAct_ = true;
		// A pending cancel stops the attack before anything is sent or changed.
		if (isActCancel_ == true)
		{
			isActCancel_ = false;
			isAttackAct_ = false;
			yield break;
		}

		sendForceAction("onAttack1");
		
		// 基本アクション
		float tmptime = bossBase_.TimeScale;
		// TimeScale is saved, set to the attack speed on both parts and restored after the motion.
		// The early exit above leaves it unchanged.
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;

		// 旋回
		e_ = onLookAtBody();
		while (e_.MoveNext())
		{
			yield return null;
		}
		
		bossBase_.slave_[0].ActivityController.play("onAttack1", () => { });
		bossBase_.slave_[0].BossBehavior.sendForceParam();
		bossBase_.isCanSwitchIdle_ = false;
		e_ = onMotionWait("attack1");
		while (e_.MoveNext())
		{
			// A cancel only ends the motion wait early; the cleanup below still restores TimeScale
			// and clears both flags.
			if (isActCancel_ == true)
			{
				// アクションの付け焼き刃
				break;
			}

			yield return e_;
		}


		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;

		isActCancel_ = false;
		isAttackAct_ = false;
		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
	}
	// 近距離攻撃
    public IEnumerator onAttackNear()
    {
        isAttackAct_ = true;
        // Pending cancel check, as in onAttack1.
        if (isActCancel_ == true)
        {
            isActCancel_ = false;
            isAttackAct_ = false;
            yield break;
        }


        sendForceAction("onAttackNear");

        float tmptime = bossBase_.TimeScale;
        bossBase_.TimeScale = getAttackSpeed();
        bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;


        // 旋回
        if (bossBase_.getHost())
        {
            // The host picks the target and broadcasts it. The guest runs the same search but
            // keeps the target it receives; both then wait in waitPhotonRecieve.
            targetPosition_ = findTargetMonster();
            bossBase_.TargetPosition = targetPosition_;
            sendForceParam();
        }
        else
        {
            findTargetMonster();
        }

        IEnumerator ie = waitPhotonRecieve();
        while (ie.MoveNext())
        {
            yield return null;
        }

        Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
        Vector3 relative = bossBase_.transform.InverseTransformPoint(targetPos);
        // Yaw of the target in the boss's local space: 0 straight ahead, ±180 behind. A target at
        // 45 degrees is attacked without turning; one at 120 degrees triggers onLookAtBody first.
        float deg = Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
        if (Mathf.Abs(deg) > TurnDegree_)
        {
            e_ = onLookAtBody();
            while (e_.MoveNext())
            {
                yield return null;
            }
        }

        bossBase_.slave_[0].ActivityController.play("onAttackNear", () => { });
        bossBase_.slave_[0].BossBehavior.sendForceParam();
        bossBase_.isCanSwitchIdle_ = false;

        e_ = onMotionWait("attack_near");
        while (e_.MoveNext())
        {
            if (isActCancel_ == true)
            {
                // アクションの付け焼き刃
                break;
            }

            yield return null;
        }

        bossBase_.TimeScale = tmptime;
        bossBase_.slave_[0].TimeScale = tmptime;

        isActCancel_ = false;
        isAttackAct_ = false;

        if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
        {
            bossBase_.ActivityController.play("onIdle", () => { });
            bossBase_.isWaitHostIdle_ = false;
        }
    }

	// 遠距離攻撃
	public IEnumerator onAttack2() // 遠
	{
		if (isActCancel_ == true)
		{
			isActCancel_ = false;
			isAttackAct_ = false;
			yield break;
		}
		sendForceAction("onAttack2");

		if (bossBase_.getHost())
		{
			// 遠隔攻撃の割合
			if (bossBase_.brain_.Random.Range(0, elapsedFrame_) < elapsedFrame_ / 3)
			{
				// The far search is chosen when a roll from 0 to elapsedFrame_ falls below a third
				// of elapsedFrame_; for example, 90 frames gives a threshold of 30.
				targetPosition_ = findFarTargetMonster();
			}
			else
			{
				targetPosition_ = findTargetMonster();
			}
		}
		else
		{
			// 遠隔攻撃の割合
			if (bossBase_.brain_.Random.Range(0, elapsedFrame_) < elapsedFrame_ / 3)
			{
				// The guest makes the same draw and search as the host but discards the result,
				// taking the synced target instead.
				findFarTargetMonster();
			}
			else
			{
				findTargetMonster();
			}
		}

		IEnumerator ie = waitPhotonRecieve();
		while (ie.MoveNext())
		{
			yield return null;
		}

		bossBase_.TargetPosition = targetPosition_;

		// A NullTarget after the sync ends the attack before any turn or motion.
		if (targetPosition_ == BossBehaviorBase.NullTarget)
		{
			isActCancel_ = false;
			isAttackAct_ = false;
			yield break;
		}

		e_ = onLookAtBody();
		while (e_.MoveNext())
		{
			yield return null;
		}
		bossBase_.slave_[0].ActivityController.play("onAttack2", () => { });
		isAttackAct_ = true;
		bossBase_.slave_[0].BossBehavior.sendForceParam();
		bossBase_.isCanSwitchIdle_ = false;
		// The attack has three phases: wind-up attack2_00, charge attack2_01 for getChargeTime
		// seconds, and release attack2_02. A cancel cuts only the phase it arrives in short, so
		// the following phases still play.
		e_ = onMotionWait("attack2_00");
		while (e_.MoveNext())
		{
			if (isActCancel_ == true)
			{
				isActCancel_ = false;
				isAttackAct_ = false;
				// アクションの付け焼き刃
				break;
			}

			yield return null;
		}

		// 溜め
		e_ = onWait("attack2_01", getChargeTime());
		while (e_.MoveNext())
		{
			if (isActCancel_ == true)
			{
				isActCancel_ = false;
				isAttackAct_ = false;
				// アクションの付け焼き刃
				break;
			}

			yield return null;
		}

		e_ = onMotionWait("attack2_02");
		while (e_.MoveNext())
		{
			if (isActCancel_ == true)
			{
				// アクションの付け焼き刃
				break;
			}

			yield return null;
		}

		isActCancel_ = false;
		isAttackAct_ = false;
		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
	}

	// 移動+剣攻撃
	public IEnumerator onAttack3()	// 剣
	{
		// 基本アクション
		float tmptime = bossBase_.TimeScale;
		// No cancel is checked at the start. The sword motion plays at attack speed on both parts
		// and ends early on a cancel.
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;


		bossBase_.slave_[0].BossBehavior.setTargetPosition(bossBase_.TargetPosition);
		bossBase_.slave_[0].ActivityController.play("onAttack3", () => { });
		isAttackAct_ = true;
		sendForceAction("onAttack3");
		bossBase_.slave_[0].BossBehavior.sendForceParam();
		bossBase_.isCanSwitchIdle_ = false;
		e_ = onMotionWait("attack3");
		while (e_.MoveNext())
		{
			if (isActCancel_ == true)
			{
				break;
			}

			yield return null;
		}

		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;

		isActCancel_ = false;
		isAttackAct_ = false;
		if (bossBase_.getHost() && bossBase_.isWaitHostIdle_)
		{
			bossBase_.ActivityController.play("onIdle", () => { });
			bossBase_.isWaitHostIdle_ = false;
		}
	}

	// 被攻撃
	public override IEnumerator onDamage() {
		sendForceAction("onDamage");
		bossBase_.slave_[0].BossBehavior.sendForceParam();
		bossBase_.TimeScale = 1;
		
		bossBase_.slave_[0].ActivityController.play( "onDamage", () => { } );
		// A host whose core is already broken does nothing more. Otherwise onBroken runs to
		// completion first, covering the whole break and rebuild.
		if (isBroken_ == false || bossBase_.getHost() == false)
		{
			e_ = onBroken();
			while (e_.MoveNext())
			{
				yield return null;
			}

			// If an attack is still running when the break ends, it is asked to stop.
			if (isAttackAct_ == true)
			{
				isActCancel_ = true;
			}

			PoliticQuestSettings qs = Singleton<PoliticQuestSettings>.Instance;
			// Outside Photon quests, the body is reset to unbroken and picks its next weak point
			// directly.
			if (qs.IsUsingPhotonQuest == false)
			{
				((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).SetIsBroken(false);
                
				((BossBehavior_01_0001_body)bossBase_.slave_[0].BossBehavior).setNextWeakPoint();
			}
		}
	}
	// 死亡
	public override IEnumerator onDead() {
		sendForceAction("onDead");
		bossBase_.slave_[0].BossBehavior.sendForceParam();
		
		// isBroke keeps the broken state from before it is cleared below. It decides whether the
		// core slides toward the body's position during the death motion.
		bool isBroke = isBroken_;
		bossBase_.TimeScale = 1;
		bossBase_.slave_[0].ActivityController.play( "onDead", () => { } );
		bossBase_.slave_[0].HpL = 0;
		
		string animationName = "dead";
		bossBase_.zoomCnt = 1;
		if( isBroken_ ) {
			// The body plays dead, or dead_broken when the core was broken. onMotionWait below
			// plays the same name on both parts.
			animationName = "dead_broken";
		}

		bossBase_.playWeakMotion( "out", 0f );
		isBroken_ = false;
		bossBase_.isStunDamage_ = true;
        if (nowWeak != null)
		{
			nowWeak.IsWeak = false;
			nowWeak.CurrentWeak = false;
			nowWeak.setNodeChainParam();
			nowWeak = null;
		}

		bossBase_.slave_[0].AnimationController.play( animationName, bossBase_.TimeScale );

		soundPlayer.sePlayWithStream("se_boss01_deth");

		// 体を寝た位置に
		Vector3 rebuildStartPos = bossBase_.Position;
		// The slide lasts the dead_broken action wait minus one second. The loop ends at the
		// action-wait point even if the motion is still running.
		float sec				= bossBase_.AnimationTable.getAction_wait("dead_broken") - 1f;
		float ratio				= 0f;
		float time				= 0f;
		IEnumerator ie			= onMotionWait(animationName);
		while (ie.MoveNext())
		{
			if (bossBase_.AnimationController.isActionWaitDone == true)
			{
				break;
			}
			if (isBroke == true)
			{
				ratio				= Mathf.Min(time / sec, 1f);
				bossBase_.Position	= Vector3.Lerp(rebuildStartPos, bossBase_.slave_[0].Position, ratio);
				time				+= Time.fixedDeltaTime;
			}
			
			yield return null;
		}

		// 死亡の最後にスレイブとボス位置が違うので、コアの影を消す
		bossBase_.ShadowList[coreShadowIndex].ShadowScale	= 0f;
		bossBase_.ShadowList[coreShadowIndex].ShadowId		= -1;

		yield return null;
	}




	// シーケンス
	PoliticMonster getTargetInfo(SearchType type)
	{
		// Near and Middle both keep the live opponent closest to the boss, while Far keeps the
		// farthest; distance is the full 3D length. An empty list returns null.
		List<PoliticMonster> targetList = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (targetList.Count == 0)
		{
			return null;
		} 

		// The list's first live entry is the starting candidate; if no entry is alive, the result
		// is null.
		PoliticMonster target = targetList[0];
		for (int i = 1; i < targetList.Count && target.IsDead; i++)
		{
			target = targetList[i];
		}
		switch (type)
		{
		case SearchType.Near:
			for (int i = 1; i < targetList.Count; i++)
			{
				if (targetList[i].IsDead == false)
				{
					if ((target.Position - bossBase_.Position).magnitude > (targetList[i].Position - bossBase_.Position).magnitude)
					{
						target = targetList[i];
					}
				}
			}
			break;
		case SearchType.Middle:
			for (int i = 1; i < targetList.Count; i++)
			{
				if (targetList[i].IsDead == false)
				{
					if ((target.Position - bossBase_.Position).magnitude > (targetList[i].Position - bossBase_.Position).magnitude)
					{
						target = targetList[i];
					}
				}
			}
			break;
		case SearchType.Far:
			for (int i = 1; i < targetList.Count; i++)
			{
				if (targetList[i].IsDead == false)
				{
					if ((target.Position - bossBase_.Position).magnitude < (targetList[i].Position - bossBase_.Position).magnitude)
					{
						target = targetList[i];
					}
				}
			}
			break;
		}

		if (target.IsDead == true)
		{
			return null;
		}

		return target;
	}

	// 一連のアクションシーケンスを繰り返す
	public IEnumerator onActionSequence()
	{
		sendForceParam();

		IEnumerator ie = null;

		// 側面の核が破壊された場合は行動短縮
		Dictionary<int, string>.KeyCollection weakKeys = bossBase_.slave_[0].BossBehavior.WeakList.Keys;
		foreach (int key in weakKeys)
		{
			string weakNode = bossBase_.slave_[0].BossBehavior.WeakList[key];
			if (weakNode.StartsWith("L_arm") || weakNode.StartsWith("R_arm"))
			{
				// Any WeakList entry starting with L_arm or R_arm sets the long range to 19 and
				// the middle range to 14. The check runs once, when the sequence starts.
				longRange = defaultlongRange + longerRange;
				middleRange = defaultlongRange;
				break;
			}
		}
		nextAttackRange = 0;

		// 無限攻撃シーケンス
		while (true)
		{
			// 経過フレーム初期化
			elapsedFrame_ = 0;

			// 敵探索
			ie = onSearchEnemy();
			while (ie.MoveNext()) 
			{
				yield return null;
			}

			// 行動
			if (searchType_ != SearchType.None)
			{
				// Each round restarts the frame count, searches, then attacks if anything was
				// found.
				ie = onAttackSequence();
				while (ie.MoveNext())
				{
					yield return null;
				}

			}
			else
			{
				// 攻撃対象がない場合は待つ
				float idleTime = 2f;
				ie = onWait(idleTime);
				while (ie.MoveNext())
				{
					yield return null;
				}
			}
		}
	}

	// 敵探索
	public IEnumerator onSearchEnemy()
	{
		// The call runs the turn setup and any guest cleanup right away, and only then is
		// searchType_ reset. The loop stops when waitSearchTime_ in frames has passed (10 / 0.02 =
		// 500) or when the inner wait ends, and a found target ends that wait by setting
		// isActCancel_.
		IEnumerator ie = onWaitForDirectionCenter();
		searchType_ = SearchType.None;

		// 探索
		while (elapsedFrame_ < waitSearchTime_ / Time.fixedDeltaTime && ie.MoveNext())
		{
			if( bossBase_.getHost() ) {
				// Middle is checked before Near, so a hit at middle range decides the result
				// first. A long-range hit can then override either of them when the roll is below
				// 1.
				if (searchByGrid(middleRange, true))
				{
					searchType_ = SearchType.Middle;
				}
				else if (searchByGrid(smallRange, true))
				{
					searchType_ = SearchType.Near;
				}

				if (searchByGrid(longRange, true) &&
					bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1)
				{
					searchType_ = SearchType.Far;
				}
				if (searchType_ != SearchType.None)
				{
					isActCancel_ = true;
				}
			}
			else {
				// A guest waits for the host's data, drawing and discarding one random value each
				// frame, then runs the same checks around the synced targetPosition_.
				IEnumerator ie2 = waitPhotonRecieve();
				while (ie2.MoveNext())
				{
					bossBase_.brain_.Random.Range(0, randomFarAttackValue);
					yield return null;
				}

				if (searchByGrid(targetPosition_, middleRange, true))
				{
					searchType_ = SearchType.Middle;
				}
				else if (searchByGrid(targetPosition_, smallRange, true))
				{
					searchType_ = SearchType.Near;
				}

				if (searchByGrid(targetPosition_, longRange, true) &&
					bossBase_.brain_.Random.Range(0, randomFarAttackValue) < 1)
				{
					searchType_ = SearchType.Far;
				}
				if (searchType_ != SearchType.None)
				{
					isActCancel_ = true;
				}
			}

			yield return null;
		}
	
		// Sends the search result once the search ends.
		sendForceParam();
	}

	// 攻撃シーケンス
	public IEnumerator onAttackSequence()
	{
		PoliticMonster target = null;
		IEnumerator ie;
		switch (searchType_)
		{
			// プレイヤーが至近距離にいる 
		case SearchType.Near:
		case SearchType.Middle:
			// On the host, the nearest live opponent becomes the attack target. Its position and
			// ShotFar are sent in the same order that forceActionExt reads indices 10 to 15.
			if( bossBase_.getHost() ) {
				target = getTargetInfo(SearchType.Near);
				if( target == null ) {
					break;
				}

				attackTargetPos_ = target.Position;
				attackTargetRange_ = target.attackAbility_.ShotFar;
				sendForceParam( new int[] { 
					( int )searchType_,
					attackTargetIndex_,
					( int )attackTargetPos_.x,
					( int )attackTargetPos_.y,
					( int )attackTargetPos_.z,
					( int )attackTargetRange_
				} );
			}


			{
				ie = waitPhotonRecieve();
				while( ie.MoveNext() ) {
					yield return null;
				}
			}
			// On a guest, any non-negative synced index selects the first opponent in the list as
			// target. The attack itself uses the synced data.
			if( bossBase_.getHost() == false ) {
				target = null;
				if( attackTargetIndex_ >= 0 ) {
					List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf( Side.getOpposite( bossBase_.SideType ) );
					target = monsters[0];
				}
			}

			if( target == null ) {
				yield break;
			}

			// With FrequencySpecial at 4, four normal attacks are followed by a special one. Any
			// roll other than 0 picks the sword attack, and a roll of 0 picks the ranged attack.
			// The counter then restarts.
			if (attackCnt_ >= cordinateParam.FrequencySpecial)
			{
				// 特殊攻撃カウンタをクリア
				if (bossBase_.brain_.Random.Range(0, 3) != 0)
				{
					// 剣攻撃
					ie = onAttack3();
				}
				else
				{
					// 遠距離攻撃
					ie = onAttack2();
				}

				attackCnt_ = 0;
			}
			else
			{
				// ノーマル攻撃カウンタを加算
                if (target != null && attackTargetRange_ < rangeTarget * 30.173178f)
                {
                    // The near attack is used while the synced range is below rangeTarget times
                    // the constant, about 301.7 for rangeTarget 10. Otherwise the host retargets
                    // to the synced position's cell and onAttack1 runs after the sync.
                    ie = onAttackNear();
				}
				else
				{
                    if (bossBase_.getHost()) {
                        targetPosition_ = map_.Field.MainGrid.getWorldToGridPosition( attackTargetPos_ );
                        bossBase_.TargetPosition = targetPosition_;
                    }
					IEnumerator ie2 = waitPhotonRecieve();
					while (ie2.MoveNext())
					{
						yield return null;
					}

					// 通常攻撃
					ie = onAttack1();
				}

				attackCnt_++;
			}

			while (ie.MoveNext())
			{
				yield return null;
			}

			break;

		// プレイヤーが遠距離にいる
		case SearchType.Far:
			// Far uses a strict comparison and never raises attackCnt_ itself. It fires only once
			// the Near and Middle attacks have pushed the count above FrequencySpecial, and
			// otherwise it goes straight to the wait.
			if (attackCnt_ > cordinateParam.FrequencySpecial)
			{
				// 遠隔攻撃
				ie = onAttack2();
				while (ie.MoveNext())
				{
					yield return null;
				}

				attackCnt_ = 0;
			}

			break;
		}

		// 待機
		ie = onWaitForAttack();
		// Every round, including one where no attack ran, ends with a wait of getWaitTime seconds.
		while (ie.MoveNext())
		{
			yield return null;
		}
	}
	public IEnumerator onWaitForAttack()
	{
		sendForceAction("onWaitForAttack");
		IEnumerator ie = onWait(getWaitTime());
		while (ie.MoveNext())
		{
			yield return null;
		}
	}

	protected IEnumerator onLookAtImplement(params string[] anim)
	{
		// ターゲット座標のXとYが同じならずらす
		if(targetPosition_.x	== targetPosition_.y)
		{
			// When the target's x and y are equal, one coordinate of targetPosition_s is shifted
			// by one: x on even elapsed frames and y on odd ones.
			if (elapsedFrame_ % 2 == 0)
			{
				targetPosition_s.x += bossBase_.brain_.Random.Range(0, 1) == 0 ? 1 : -1;
			}
			else
			{
				targetPosition_s.y += bossBase_.brain_.Random.Range(0, 1) == 0 ? 1 : -1;
			}
		}

		const float	diffSpd		= 10f;

		// ターゲットとしてるグリッドがあったらそこを向く
		Vector3 	currentPos	= bossBase_.Position;
		// The direction is fixed once from the current position, so a target that moves during the
		// turn is not followed.
		Vector3 	targetPos	= bossBase_.getGrid2WorldPosition(targetPosition_);
		Vector3 	dir			= Vector3.Normalize(targetPos - currentPos);

		// 角度取得
		Quaternion	currentRot	= bossBase_.Rotation;
		Quaternion	targetRot	= Quaternion.LookRotation(dir);
		Vector3	targetRotOffset	= PoliticUtil.deltaAngle(currentRot.eulerAngles, targetRot.eulerAngles);

		// A non-negative yaw offset picks anim[0], and a negative one picks anim[1]. When the
		// table has no speed for that animation, 10 is used.
		String	targetAct	= (0 <= targetRotOffset.y) ? anim[0] : anim[1];
		float	animSpeed	= bossBase_.AnimationTable.getSpeed(targetAct);
		if (animSpeed == 0) 
		{
			animSpeed		= diffSpd;
		}

		sendForceParam();
		// rotateFromVelocityXZ returns true once the boss faces dir. If it already does on the
		// first call, no turn animation is played; otherwise both parts play it and the rotation
		// repeats every frame until it returns true.
		if (bossBase_.rotateFromVelocityXZ(dir, animSpeed) == false)
		{
			bossBase_.AnimationController.play( targetAct, bossBase_.TimeScale );
			bossBase_.slave_[ 0 ].AnimationController.play( targetAct, bossBase_.TimeScale );
			while (true)
			{
				if (bossBase_.rotateFromVelocityXZ(dir, animSpeed) == true)
				{
					break;
				}

				yield return null;
			}
		}
	}

	// 逐次見る
	public IEnumerator onLookAtBody()
	{
		// Not an iterator: it returns the rotation enumerator directly with the body's left and
		// right turn animations.
		return onLookAtImplement(
			"rotation_l", "rotation_r",
			"c_rotation_l", "c_rotation_r");
	}

	public override IEnumerator onEnd()
	{
        sendForceAction("onEnd");

        // Any action stored in e_ is first run to its end.
        if (e_ != null)
        {
            while (e_.MoveNext())
            {
                yield return null;
            }
        }
		// ニュートラルアイドルへ戻る。
		bossBase_.AnimationController.play( endIdleMotion_, bossBase_.TimeScale );

		// After switching to the neutral idle motion, the coroutine keeps yielding forever so that
		// it never completes.
		for(;;)
		{
			yield return null;
		}
	}
}
