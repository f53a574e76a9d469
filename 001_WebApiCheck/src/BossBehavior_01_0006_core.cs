/*
 * Runs the core part of a two-part boss and mirrors most of its actions on the body part, which it
 * reaches through slave_[0]. The work is done by coroutines that are started by name through the
 * activity controller: the intro cutscene, the search-and-attack loop, the broken/rebuild cycle,
 * death, and battle end. Attack choice flows onIdle → onActionSequence → onSearchEnemy (a search
 * over three grid-range rings) → onAttackSequence, which asks one of four weighted evaluators
 * built in setup from the AI table. The host decides search results, targets and break directions
 * and broadcasts them in syncParam_ through sendForceParamEx; peers read them back in
 * forceActionExt and wait on waitPhotonRecieve. The weak-point methods move the current-weak flags
 * between the core node and the parent's node. setup must run before any coroutine, because it
 * fills cordinateParam, the evaluators and coreShadowIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class BossBehavior_01_0006_core : BossBehaviorBase
{
	/// <summary>
	/// Tuning values that setup reads from the boss parameter table; each base value has a matching
	/// spread. In this class only ChargeTimeRand and WaitTimeRand are applied, as a uniform offset
	/// in the range -spread to +spread around the base value.
	/// </summary>
	public class BossCordinateParam
	{
		public float FrequencySpecial = 4f;
		public float ChargeTime = 5f;
		public float DownTime = 9f;
		public float AttackSpeed = 1f;
		public float WaitTime = 2f;

		public float FrequencySpecialRand = 0.1f;
		public float ChargeTimeRand = 0.1f;
		public float DownTimeRand = 0.1f;
		public float AttackSpeedRand = 1f;
		public float WaitTimeRand = 2f;

		/// <summary>
		/// Keeps the field initialisers as defaults.
		/// </summary>
		public BossCordinateParam()
		{
		}

		/// <summary>
		/// Argument order matches the field order: the five base values first, then the five
		/// spreads in the same order.
		/// </summary>
		public BossCordinateParam(float f, float c, float d, float a, float w,
			float rf, float rc, float rd, float ra, float rw)
		{
			FrequencySpecial = f;
			ChargeTime = c;
			DownTime = d;
			AttackSpeed = a;
			WaitTime = w;

			FrequencySpecialRand = rf;
			ChargeTimeRand = rc;
			DownTimeRand = rd;
			AttackSpeedRand = ra;
			WaitTimeRand = rw;
		}
	}

	/// <summary>
	/// Records which distance ring produced a hit in onSearchEnemy. None means nothing was found,
	/// and onActionSequence then skips the attack. The value travels over the network as an int.
	/// </summary>
	private enum SearchType : int
	{
		None = 0,
		Near,
		Middle,
		Far,
	}

	/// <summary>
	/// Decisions the host makes and peers must mirror. sendForceParamEx packs them into nine ints,
	/// and forceActionExt unpacks them in the same order.
	/// </summary>
	private struct SyncParam
	{
		public SearchType searchType_;
		public int attackTargetIndex_;
		public UnityEngine.Vector3 attackTargetPos_;
		/// <summary>
		/// Sent to peers cast to int, so any fractional part of the range is dropped on their side.
		/// </summary>
		public float attackTargetRange_;
		/// <summary>
		/// Index into the four corner targets built in _onBroken; only the host draws it.
		/// </summary>
		public int coreBreakDirection_;
		/// <summary>
		/// Counts swing checks since the last special swing; onAttackSwing compares it with
		/// FrequencySpecial.
		/// </summary>
		public int attackCnt_;
		/// <summary>
		/// True until the first special swing. While it is true, onActionSequence skips the
		/// pre-attack wait and onAttackSequence always consults the extra evaluator.
		/// </summary>
		public bool firstAttack_;
	}
	
	/// <summary>
	/// Grid distance added to nextAttackRange to form the value passed to onMove1 by onWalkSimple.
	/// </summary>
	public const float walkRange_g = 2f;
	/// <summary>
	/// Copied into the base shake rate by setup.
	/// </summary>
	public const float shakeRate_g = 0.68f;
	
	private const string coreAnimHead = "c_";
	private const int longerRange = 5;
	private const int defaultsmallRange = 5;
	private const int defaultmiddleRange = 9;
	private const int defaultlongRange = 14;
	private SoundPlayer soundPlayer;
	private float nextAttackRange;
	/// <summary>
	/// Number of times _onBroken has run. onIdle walks to the field centre only while this is zero.
	/// </summary>
	private int brokenCnt;
	private PoliticMap map_;
	private DamageParameter footDamage_;
	/// <summary>
	/// Position of the core's own shadow in the node shadow list. setup computes it and _onDead
	/// uses it to hide that shadow.
	/// </summary>
	private int coreShadowIndex;
	private SyncParam syncParam_;
	/// <summary>
	/// Seconds allowed for one search pass. setup sets it to 10, and it is also the idle wait used
	/// by the parameterless onWaitForDirectionCenter.
	/// </summary>
	private float waitSearchTime_;
	public BossCordinateParam cordinateParam;
	/// <summary>
	/// Where the core stood when it broke; _onRebuild slides it back to this point.
	/// </summary>
	private UnityEngine.Vector3 brokenReturnPos_;

	/// <summary>
	/// Holds every attack action; the four evaluators share it, so cool times are common to all of
	/// them.
	/// </summary>
	private BossAction<BossBehavior_01_0006_core>.Group m_actionGroup;
	/// <summary>
	/// Evaluators for the near, middle and far rings. The extra evaluator is consulted first on the
	/// first attack or when HP is at or below 70 percent.
	/// </summary>
	private BossAction<BossBehavior_01_0006_core>.Evaluator m_evaluator_s;
	private BossAction<BossBehavior_01_0006_core>.Evaluator m_evaluator_m;
	private BossAction<BossBehavior_01_0006_core>.Evaluator m_evaluator_l;
	private BossAction<BossBehavior_01_0006_core>.Evaluator m_evaluatorEx;

	/// <summary>
	/// Star effect started by onDownEvent. Its callback clears it, and rebuild, death and battle
	/// end stop it.
	/// </summary>
	private PoliticEffectBody m_downEffect;
	private bool m_isDead;
	private bool m_isEndOfBattle;
	/// <summary>
	/// Cached death coroutine, so repeated onDead calls resume it instead of restarting it.
	/// </summary>
	private IEnumerator m_onDead_e;
	/// <summary>
	/// Drawn once per swing by updateChargeTime, so every read during one swing sees the same
	/// value.
	/// </summary>
	private float m_chargeTime;

	public bool IsDead
	{
		get
		{
			return m_isDead;
		}
	}

	public bool IsEndOfBattle
	{
		get
		{
			return m_isEndOfBattle;
		}
	}
	
	/// <summary>
	/// Grid radii of the three search rings. onActionSequence widens middle and long when the body
	/// has an arm weak point.
	/// </summary>
	private int			smallRange;
	private int			middleRange;
	private int			longRange;
	/// <summary>
	/// Largest angle, in degrees, between facing and target before onWaitLookAtBody turns the boss.
	/// </summary>
	private int			TurnDegree_;
	/// <summary>
	/// Intro camera zoom; the core close-up uses this value minus 100.
	/// </summary>
	private float		zoom;
	/// <summary>
	/// Intro timing: seconds spent showing the whole boss. coreWait is the seconds spent on the
	/// core, and it is also converted to frames as coreWait*60.
	/// </summary>
	private float		armorWait;
	private int			coreWait;
	/// <summary>
	/// Fraction of DownTime used as the swing's chance window. setup replaces this value from the
	/// animation table.
	/// </summary>
	private float		chanceTimeRate;
	
	public BossBehavior_01_0006_core(BossBase bossBase) : base(bossBase)
	{
		smallRange = 5;
		middleRange = 9;
		longRange = defaultlongRange;
		TurnDegree_ = 90;
		zoom = 700.0f;
		armorWait = 4.0f;
		coreWait = 4;
		chanceTimeRate = 0.3f;
		map_ = ServiceLocator<PoliticMap>.Instance;
		// Stores this class's breakWeakPoint as the break callback. setWeakState installs it on
		// the core node, so breaking that node calls breakWeakPoint.
		breakWeakPoint_ = breakWeakPoint;
	}

	private BossBehavior_01_0006_body body_
	{
		get
		{
			// Returns null when the slave's behaviour is not the body type. Most callers use it
			// without a null check, so slave_[0] must be that body.
			return bossBase_.slave_[0].BossBehavior as BossBehavior_01_0006_body;
		}
	}

	public override void setHostBehavior()
	{
		// The host falls back to the onIdle action in a loop whenever nothing else is playing.
		bossBase_.ActivityController.setIdleAction("onIdle");
		bossBase_.ActivityController.setIdleLoop(true);
	}

	public override void setWeakPoint(byte[] nodeIds, bool isDefeatNow)
	{
		// Empty input, or an empty id table, leaves the weak state unchanged.
		if (nodeIds == null || nodeIds.Length <= 0)
		{
			return;
		}
		if (weakRaidIdList == null || weakRaidIdList.Count <= 0)
		{
			return;
		}

		// Stored before the parent-broken early return below, so the last received ids are kept
		// even when they are not applied.
		BeforeRaidIds = nodeIds;

		int RaidId = nodeIds[0];
		PoliticMonsterTargetNode tmpWeak = null;
		string nowWeakNode = string.Empty;

		photonRaidId = RaidId;

		// An id missing from weakRaidIdList leaves tmpWeak null, which actWeakReaction handles as
		// "no weak point on the core".
		if (weakRaidIdList.TryGetValue(RaidId, out nowWeakNode))
		{
			tmpWeak = findTargetNode(nowWeakNode);
		}

		PoliticMonsterTargetNode body_nowWeak = null;
		if (bossBase_.parent_ != null)
		{
			body_nowWeak = bossBase_.parent_.BossBehavior.getNowWeakNode();
			// While the parent is broken, no new weak point is applied. If the parent has no weak
			// node, it is asked to pick the next one; otherwise a non-host peer strips the core's
			// weak node and plays "out".
			if (bossBase_.parent_.BossBehavior.IsBroken)
			{	// 弱点が壊れているので、設定しない
				if (body_nowWeak == null){
					bossBase_.parent_.BossBehavior.setNextWeakPoint();
				}else {
					if (bossBase_.getHost() == false) {
						PoliticMonsterTargetNode nowNode = bossBase_.BossBehavior.getNowWeakNode();
						if (nowNode != null) {
							nowNode.IsWeak = false;
							nowNode.CurrentWeak = false;
							nowNode.setNodeChainParam();
						}
						bossBase_.playWeakMotion("out", 0.0f);
						bossBase_.BossBehavior.setNowWeak(null);
					}
				}
				return;
			}
		}

		actWeakReaction(tmpWeak, body_nowWeak, isDefeatNow);
	}

	public override void actWeakReaction(PoliticMonsterTargetNode node, PoliticMonsterTargetNode parentNode, bool isDefeatNow){
		// Switches the weak point on defeat, or when the node changes while the core is not
		// broken. Otherwise, in the else branch, it re-asserts the current nowWeak.
		if (isDefeatNow || ( ! isBroken_ && nowWeak != node )) {
			bool showDefeatAnim = false;
			// The defeat effect plays only during battle and only when an old weak node exists. A
			// new node always shows it; a defeat with no new node shows it only when the parent
			// has no current weak node.
			if (PoliticBrains.ClanGate.isStartBattle() && nowWeak != null) {
				if(node != null)
				{
					nowWeak.playBreakAction();  // ハートをクリックした時は、やっつけた時の演出を表示する
					showDefeatAnim = true;
				}

				if (isDefeatNow && ! showDefeatAnim) {
					if (parentNode == null || ( parentNode != null && !parentNode.CurrentWeak)) {
						nowWeak.playBreakAction();  // 全体パーツ(本体on他パーツに弱点設定されてない時)弱点の時を倒したときだけ、やっつけた時の演出を表示
					}
				}
			}

			// With a parent, a null node while the parent holds a weak node clears the core's
			// flags. A real node takes the weak point from the parent and swaps the "out"/"in"
			// motions.
			if (bossBase_.parent_ != null) {
				if (node == null && parentNode != null && nowWeak != null) {
					nowWeak.CurrentWeak = false;
					nowWeak.IsWeak      = false;
				} else if (node != null) {
					if (parentNode != null) {
						bossBase_.parent_.BossBehavior.setNowWeak(null);
						bossBase_.parent_.playWeakMotion("out", 0.0f);
						bossBase_.playWeakMotion("in", 0.0f);
					}
					if (nowWeak != null) {
						nowWeak.CurrentWeak = true;
						nowWeak.IsWeak      = true;
					}
				}
			}

			setWeakPoint(node);
		} else {
			// Same node again: its flags are set once more and chain parameters refreshed, and the
			// parent's weak node is dropped when there is one.
			if (nowWeak != null) {
				if (bossBase_.parent_ != null && parentNode != null) {
					bossBase_.parent_.BossBehavior.setNowWeak(null);
					bossBase_.parent_.playWeakMotion("out", 0.0f);
					bossBase_.playWeakMotion("in", 0.0f);
				}
				nowWeak.CurrentWeak = true;
				nowWeak.IsWeak      = true;
				nowWeak.setNodeChainParam();
			}
		}
	}

	public override void setWeakPoint()
	{
		// The core node is made weak at full HP, on the host only while not broken, and on peers
		// always. It immediately starts onDamage, and unlike setWeakState it installs no break
		// callback.
		PoliticMonsterTargetNode node = findTargetNode(bossBase_.coreNode_);
		if (node != null)
		{
			if (isBroken_ == false || bossBase_.getHost() == false)
			{
				node.HpL = node.MaxHpL;
				node.breakClear();
				node.IsWeak = true;
				node.setBreakAction(null);

				node.setNodeChainParam();
				// Plays onDamage at once, which runs the broken sequence.
				playAction("onDamage", true);

				bossBase_.TargetManager.showTargetSight(node.Id);
				nowWeak = node;
				nowWeak.CurrentWeak = true;
			}
		}
	}

	/// <summary>
	/// With true, makes the core node weak at full HP with breakWeakPoint as its break action. With
	/// false, clears nowWeak. In both cases no action starts, unlike setWeakPoint.
	/// </summary>
	public void setWeakState(bool activate)
	{
		if (activate) {
			PoliticMonsterTargetNode node = findTargetNode(bossBase_.coreNode_);
			if (node == null) {
				return;
			}

			node.HpL = node.MaxHpL;
			node.breakClear();
			node.IsWeak = true;
			node.setBreakAction(breakWeakPoint_);

			node.CurrentWeak = true;

			nowWeak = node;
		} else {
			if (nowWeak != null) {
				nowWeak.IsWeak = false;
				nowWeak.CurrentWeak = false;
				nowWeak = null;
			}
		}
	}
	
	public float getAttackSpeed()
	{
		return cordinateParam.AttackSpeed;
	}
	
	/// <summary>
	/// Example: ChargeTime 5 and ChargeTimeRand 0.1 give a charge time somewhere from 4.9 to 5.1
	/// seconds, kept until the next call.
	/// </summary>
	public void updateChargeTime()
	{
		m_chargeTime = cordinateParam.ChargeTime
			+ bossBase_.brain_.Random.Range(-cordinateParam.ChargeTimeRand, cordinateParam.ChargeTimeRand);
	}

	public float getChargeTime()
	{
		return m_chargeTime;
	}
	
	/// <summary>
	/// Drawn fresh on each call. With the defaults, WaitTime 2 and WaitTimeRand 2, the result lies
	/// between 0 and 4 seconds.
	/// </summary>
	public float getWaitTime()
	{
		return cordinateParam.WaitTime
			+ bossBase_.brain_.Random.Range(-cordinateParam.WaitTimeRand, cordinateParam.WaitTimeRand);
	}
	
	public float getDownTime()
	{
		return cordinateParam.DownTime;
	}
	
	/// <summary>
	/// Example: DownTime 9 with a rate of 0.3 gives a 2.7 second chance window.
	/// </summary>
	public float getChanceTime()
	{
		return getDownTime() * chanceTimeRate;
	}
	
	/// <summary>
	/// Returns null when there are no opposing monsters, or when the final pick is dead. The pick
	/// is dead only when every opposing monster is dead.
	/// </summary>
	private PoliticMonster getTargetInfo(SearchType type)
	{
		// result starts at the first monster even when it is dead, and any living monster replaces
		// a dead result. Near and Middle both keep the nearest living monster; Far keeps the
		// farthest.
		List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
		if (monsters.Count == 0) {
			return null;
		}

		PoliticMonster result = monsters[0];

		switch(type)
		{
		case SearchType.Near:
			for (int i=1; i<monsters.Count; ++i) {
				if (monsters[i].IsDead == false) {
					// Example: with distances 8 (dead), 5 and 3, the dead 8 is replaced by 5, and
					// then 3 replaces 5 because it is nearer.
					if (result.IsDead || (result.Position - bossBase_.Position).magnitude > (monsters[i].Position - bossBase_.Position).magnitude) {
						result = monsters[i];
					}
				}
			}
			break;
		case SearchType.Middle:
			for (int i=1; i<monsters.Count; ++i) {
				if (monsters[i].IsDead == false) {
					if (result.IsDead || (result.Position - bossBase_.Position).magnitude > (monsters[i].Position - bossBase_.Position).magnitude) {
						result = monsters[i];
					}
				}
			}
			break;
		case SearchType.Far:
			for (int i=1; i<monsters.Count; ++i) {
				if (monsters[i].IsDead == false) {
					if (result.IsDead || (result.Position - bossBase_.Position).magnitude < (monsters[i].Position - bossBase_.Position).magnitude) {
						result = monsters[i];
					}
				}
			}
			break;
		}

		if (result.IsDead) {
			return null;
		}

		return result;
	}

	private void sendForceParamEx()
	{
		// forceActionExt reads these nine values back, starting at index 10, in exactly this
		// order; changing the order here means changing it there too.
		sendForceParam(
			new int[]
			{
				(int)syncParam_.searchType_		,
				syncParam_.attackTargetIndex_		,
				(int)syncParam_.attackTargetPos_.x	,
				(int)syncParam_.attackTargetPos_.y	,
				(int)syncParam_.attackTargetPos_.z	,
				(int)syncParam_.attackTargetRange_	,
				syncParam_.coreBreakDirection_		,
				syncParam_.attackCnt_				,
				syncParam_.firstAttack_ ? 1 : 0
			}
		);
	}
	public override void forceActionExt(int[] param	)
	{
		// Each field is updated only when the array is long enough, so a shorter message leaves
		// older values in place.
		if (param.Length > 10)
		{
			syncParam_.searchType_ = (SearchType)param[10];
		}
		if (param.Length > 11)
		{
			syncParam_.attackTargetIndex_ = param[11];
		}
		if (param.Length > 12)
		{
			// The position is rebuilt from three consecutive ints, so peers hold it only to
			// whole-unit precision.
			syncParam_.attackTargetPos_.Set(param[12], param[13], param[14]);
		}
		if (param.Length > 15)
		{
			syncParam_.attackTargetRange_ = param[15];
		}
		if (param.Length > 16)
		{
			syncParam_.coreBreakDirection_ = param[16];
		}
		if (param.Length > 17)
		{
			syncParam_.attackCnt_ = param[17];
		}
		if (param.Length > 18)
		{
			syncParam_.firstAttack_ = (param[18] == 0 ? false : true);
		}
	}

	public override void updateSyncObj()
	{
		base.updateSyncObj();

		// On peers while not broken, the one-shot slave-sync request set by _onBroken is honoured
		// unless the boss is dead. Then any weak node held outside the broken/core/rebuild
		// animations is handed back to the body.
		if (bossBase_.getHost() == false && isBroken_ == false) {
			if (isNeedSlaveSync_) {
				if (bossBase_.IsDead == false) {
					bossBase_.IsSyncSlave_ = true;
				}
				isNeedSlaveSync_ = false;
			}

			string playingAnimation = bossBase_.AnimationController.PlayingAnimation;
			if(nowWeak != null && playingAnimation.Contains("broken")==false && playingAnimation.Contains("core")==false && playingAnimation.Contains("rebuild")==false)
			{
				nowWeak.IsWeak = false;
				nowWeak.CurrentWeak = false;
				nowWeak.setNodeChainParam();
				nowWeak = null;
				body_.setForceWeak();
			}
		}
	}


	/// <summary>
	/// Keeps the effect at node+offset every frame. It stops when the effect becomes invalid, when
	/// the animation changes from animationName, or, if endTime is above zero, once play time
	/// passes endTime. The callback runs on every exit.
	/// </summary>
	IEnumerator EffectConstrainPoint(Transform node, Vector3 offset, PoliticEffectBody effect, string animationName, Action callback, float endTime = 0.0f)
	{
		while (effect != null && effect.IsValid)
		{
			Vector3 pos = node.position + offset; 
			effect.setPosition(pos, false);
			if (endTime > 0.0f && bossBase_.AnimationController.PlayTime > endTime) {
				effect.stop();
				effect = null;
				callback();
				yield break;
			}
			if (bossBase_.AnimationController.PlayingAnimation != animationName) {
				effect.stop();
				effect = null;
				callback();
				yield break;
			}
			yield return null;
		}
		if (effect != null) {
			effect.stop();
			effect = null;
		}
		callback();
	}

	public void onDownEvent()
	{
		// Animation event registered in setup on idle_broken. The null check stops duplicate stars
		// until the coroutine's callback clears the field.
		if (m_downEffect == null)
		{
			Transform bone = bossBase_.findNode("root_pilot");

			// Places the star 400 units above the root_pilot bone.
			Vector3 offset = new Vector3(0, 400, 0);
			Vector3 pos = bone.position + offset;
			m_downEffect = playAttackEffect("core_down_star", pos, null); 

			// The follow coroutine runs on the effect itself with endTime 0, so only an animation
			// change or an invalid effect ends it.
			m_downEffect.StartCoroutine(
				EffectConstrainPoint(bone
					, offset
					, m_downEffect
					, bossBase_.AnimationController.PlayingAnimation
					, () =>
					{
						m_downEffect = null;
					}
					, 0.0f
				)
			);
		}
	}
	
	public override IEnumerator onFirstContact()
	{
		PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
		string bgmName = setting.BgmName;
		// Starts the quest BGM, then marks the intro as played so onAppearance skips itself later.
		soundPlayer.bgmPlayWithPointLoop(bgmName, 0.0f, -1.0f, true, () => {});
		isFirstTime_ = true;
		body_.setupFirstContact();
		//boss初期動作	
		string initAnim = "init_wait";
		bossBase_.AnimationController.play(initAnim, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(initAnim, bossBase_.TimeScale);
		
		IEnumerator e = onFirstAppearance();
		while (e.MoveNext())
		{
			// The position node's scale is reset to one on every frame of the intro.
			Transform node = bossBase_.findNode("position");
			node.localScale = Vector3.one;
			yield return null;
		}
	}
	
	public IEnumerator onFirstAppearance()
	{
		// Intro cutscene timed with elapsedFrame_ and FixedFrameToSec: 4 s on the whole boss, 4 s
		// on the core, the appearance animation with timed cues, a white fade, idle for 1.5 s,
		// then a fade back.
		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		Boss_param_TableAccessor paramTbl = new Boss_param_TableAccessor("boss_param_06");
		Fader fader = ServiceLocator<Fader>.Instance;
		
		// ボス名前エフェクト表示
		string bynameId = paramTbl.getName(bossBase_.bossName_);
		string name = msgTable_.getMessage(bynameId);
		BossBehaviorBase.BossNameEffecter nameObj = new BossBehaviorBase.BossNameEffecter(name, "0.5,0.2,0.80,1");
		
		Transform rootNode_ = bossBase_.findNode("root_pilot");
		
		setCameraFocus(bossBase_.Position, zoom, false);
		elapsedFrame_ = 0;
		
		while (FixedFrameToSec(elapsedFrame_) < armorWait)
		{
			yield return null;
		}
		
		// 全体を見せてからコアに寄る(入場アニメのタイムラグ)
		elapsedFrame_ = 0;
		Vector3 v = rootNode_.transform.position;
		float tmpx = v.x; 
		// Camera move to the core lasts coreWait*60 frames, which is 240 with coreWait 4.
		setCameraFocus(rootNode_.position, zoom - 100, coreWait*60, true);
		
		soundPlayer.sePlayWithStream("VOICE_boss_0001");
		
		while (FixedFrameToSec(elapsedFrame_) < coreWait)
		{
			yield return null;
		}
		
		// 初期動作
		elapsedFrame_ = 0;
		bossBase_.AnimationController.play("appearance", bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play("appearance", bossBase_.TimeScale);
		// seq makes each cue fire once and in order: 0→3 at 1.6 s, 3→5 at 3.3 s, 5→10 at 5 s,
		// 10→20 at 7.1 s. The camera refocus repeats every frame while seq is 0. Cues later than
		// animTime never fire; for example, with a 6 s animation the 7.1 s fade is skipped.
		int seq = 0;
		float animTime = bossBase_.AnimationController.getAnimLength("appearance");
		while (FixedFrameToSec(elapsedFrame_) < animTime)
		{
			if (FixedFrameToSec(elapsedFrame_) > 0f && seq == 0)
			{
				setCameraFocus(new Vector3(tmpx,
				                           rootNode_.transform.position.y,
				                           rootNode_.transform.position.z)	,
				               zoom - 100, false
				);
			}
			if (FixedFrameToSec(elapsedFrame_) > 1.6f && seq == 0)
			{
				bossBase_.zoomCnt = 1;
				seq = 3;
			}
			if (FixedFrameToSec(elapsedFrame_) > 3.3f && seq == 3)
			{
				soundPlayer.sePlayWithStream("se_boss01_in");
				seq = 5;
			}
			if (FixedFrameToSec(elapsedFrame_) > 5f && seq == 5)
			{
				nameObj.play();
				shakeCamera(64,2);
				seq = 10;
			}
			if (FixedFrameToSec(elapsedFrame_) > 7.1f && seq == 10)
			{
				fader.setColor(255,255,255);
				fader.play(1.0f, 1.0f, true);
				seq = 20;
			}
			yield return null;
		}
		
		// Waits for the white fade to finish before switching both parts to idle.
		while (fader.IsRunning)
		{
			yield return null;
		}
		elapsedFrame_ = 0;
		nameObj.destroyFont();
		bossBase_.AnimationController.play("idle", bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play("idle", bossBase_.TimeScale);
		
		elapsedFrame_ = 0;
		while (FixedFrameToSec(elapsedFrame_) < 1.5f)
		{
			yield return null;
		}
		// Ends the intro by returning the fader to zero.
		fader.play (0.0f, 0.0f, true);
	}

	
	public IEnumerator onInitialWait()
	{
		string animationName = "idle";
		// Parts-broken counting stays off and the idle action stays onInitialWait until the battle
		// has started and the body reports it is initialised.
		bossBase_.isEnablePartsBrokenCount_ = false;
		bossBase_.ActivityController.setIdleAction("onInitialWait");
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);

		while (PoliticBrains.ClanGate.isStartBattle() == false || body_.IsInitialized == false)
		{
			yield return null;
		}
		bossBase_.isEnablePartsBrokenCount_ = true;
		bossBase_.ActivityController.setIdleAction("onIdle");
		// If the core already holds the current weak point, its entry motion is shown now that the
		// battle is live.
		if (nowWeak != null) {
			if (nowWeak.CurrentWeak) {
				bossBase_.playWeakMotion("in_init", 0f);
			}
		}
		bossBase_.AnimationController.ForceUpdate = false;
	}
	
	public IEnumerator onAppearance()
	{
		// Skipped when onFirstContact ran the intro; otherwise the body plays its appearance and
		// the core waits on the same animation.
		if (isFirstTime_) {
			yield break; 
		}
		string animationName = "appearance";
		body_.playAction("onAppearance");
		IEnumerator e = onMotionWait(animationName);
		while (e.MoveNext())
		{
			yield return null;
		}
		yield return null;
	}

	public void playAction(string command, Action callback, bool forced = true)
	{
		// forced, which defaults to true, plays even after battle end; with false the command is
		// dropped once IsEndOfBattle is set.
		if (forced || IsEndOfBattle == false) {
			bossBase_.ActivityController.play(command, callback);
		}
	}

	public void playAction(string command, bool forced = true)
	{
		playAction(command, () => {}, forced);
	}

	public override void breakWeakPoint(PoliticMonsterTargetNode target)
	{
		// Break callback for the core weak node. The guard stops a second break while already
		// broken or already playing "broken".
		bossBase_.TimeScale = 1.0f;
		if (isBroken_ == false && bossBase_.AnimationController.PlayingAnimation != "broken")
		{
			playAction("onBrokenWeakPoint", true);
		}
	}

	public override IEnumerator onBrokenWeakPoint()
	{
		// Plays the body's current weak node's broken motion on the core only. It is skipped when
		// either part is broken or the node has no motion. It is held in e_ so onEnd can finish
		// it.
		if (isBroken_ == false && body_.IsBroken == false)
		{
			PoliticMonsterTargetNode weak = body_.getNowWeakNode();
			if (weak != null && weak.brokenMotion_ != string.Empty)
			{
				bossBase_.TimeScale = 1.0f;
				e_ = onMotionWait(weak.brokenMotion_, false);
				while (e_!=null && e_.MoveNext())
				{
					yield return null;
				}
				e_ = null;
			}
		}
	}
	
	public IEnumerator onWaitForDirectionCenter()
	{
		// Uses waitSearchTime_, so the idle wait matches the length of a search pass.
		return onWaitForDirectionCenter(waitSearchTime_);
	}
	
	public IEnumerator onWaitForDirectionCenter(float sec)
	{
		string animationName = "idle";
		// Sets targetPosition_s to grid cell (4, 43), then turns toward targetPosition_ before
		// idling both parts for sec seconds.
		targetPosition_s.x = 4.0f;
		targetPosition_s.y = 43.0f;
		bossBase_.TargetPosition = targetPosition_;
		IEnumerator e = onLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
		e = waitSec(sec);
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	
	public override IEnumerator onWait(float sec)
	{
		string animationName = "idle";
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
		IEnumerator e = waitSec(sec);
		while (e.MoveNext())
		{
			yield return null;
		}
	}

	/// <summary>
	/// When interruptable, ends early as soon as the core's animation is no longer animationName.
	/// withSlave also plays the animation on the body.
	/// </summary>
	public IEnumerator onWait(string animationName, float sec, bool interruptable, bool withSlave)
	{
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		if (withSlave) {
			bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
		}
		IEnumerator e = waitSec(sec);
		while (e.MoveNext())
		{
			if (interruptable){
				if (animationName != bossBase_.AnimationController.PlayingAnimation)
				{
					yield break;
				}
			}
			yield return null;
		}
	}
	
	public override IEnumerator onWait(string animationName, float sec)
	{
		// Non-interruptible, and on both parts.
		return onWait(animationName, sec, false, true);
	}

	public IEnumerator onMotionPlay(string animationName, float sec, bool withSlave)
	{
		// Plays on the core only and returns after sec seconds, or earlier if another animation
		// replaces it.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale, () => {});
		IEnumerator e = waitSec(sec);
		while (e != null && e.MoveNext())
		{
			if (animationName != bossBase_.AnimationController.PlayingAnimation)
			{
				yield break;
			}
			yield return null;
		}
	}

	public IEnumerator onMotionPlayFit(string animationName, float sec, bool withSlave)
	{
		bool isFinish = false;
		// Stretches the animation to last sec seconds. Example: a 2 s clip with sec 5 plays at a
		// time scale of 0.4. sec must not be zero.
		float timeScale = bossBase_.AnimationController.getAnimLength(animationName) / sec;
		bossBase_.AnimationController.play(animationName, timeScale, () =>
		{
			isFinish = true;
		});
		if (withSlave) {
			bossBase_.slave_[0].AnimationController.play(animationName, timeScale);
		}
		while (isFinish == false)
		{
			if (animationName != bossBase_.AnimationController.PlayingAnimation)
			{
				yield break;
			}
			yield return null;
		}
	}

	public IEnumerator onMotionWait(string animationName, bool withSlave)
	{
		bool isFinish = false;
		// Finishes on the clip's completion callback, or as soon as another animation replaces it,
		// so an interrupted clip never leaves the loop waiting.
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale, () =>
		{
			isFinish = true;
		});
		if (withSlave) {
			bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
		}
		while (isFinish == false)
		{
			if (animationName != bossBase_.AnimationController.PlayingAnimation)
			{
				yield break;
			}
			yield return null;
		}
	}
	
	public override IEnumerator onMotionWait(string animationName)
	{
		// Plays on both parts.
		return onMotionWait(animationName, true);
	}

	private void SynchronizeWeak() {
		// On peers only. If the core still holds a weak node, it is cleared, the broken flag is
		// reset, and the weak point returns to the body with the body's "in_init" motion.
		if (bossBase_.getHost() == false) {
			if (nowWeak != null) {
				isBroken_ = false;
				bossBase_.IsSyncSlave_ = true;
				nowWeak.IsWeak = false;
				nowWeak.CurrentWeak = false;
				nowWeak.setNodeChainParam();
				nowWeak = null;
				bossBase_.playWeakMotion("out", 0f);
				body_.setForceWeak();

				bossBase_.slave_[0].playWeakMotion("in_init", 1.5f);
			}
		}
	}
	
	public override IEnumerator onIdle()
	{
		e_ = null;
		// Only before the first break: walks to just past the grid centre. Example: 40×40 cells
		// gives cell (21, 21).
		if (brokenCnt == 0)
		{
			targetPosition_s.x = map_.Field.MainGrid.CellNumX / 2 + 1;
			targetPosition_s.y = map_.Field.MainGrid.CellNumY / 2 + 1;
			bossBase_.TargetPosition = targetPosition_;

			e_ = onWalkSimple();
			while (e_!=null && e_.MoveNext())
			{
				yield return null;
			}
			e_ = null;
		}
		body_.playAction("onIdle");
		body_.sendForceParam();

		// The attack loop never ends by itself; SynchronizeWeak runs on every frame of it.
		IEnumerator e = onActionSequence();
		while (e.MoveNext())
		{
			SynchronizeWeak();  // 同期が取れない場合があるのでここでチェック
			
			yield return null;
		}
	}

	public IEnumerator onWalkSimple()
	{
		// Tells the body to walk as well, then passes walkRange_g + nextAttackRange to onMove1,
		// which is 2 when nextAttackRange is 0.
		body_.setTargetPosition(targetPosition_);
		body_.playAction("onWalkSimple");
		IEnumerator e = onMove1(walkRange_g + nextAttackRange);
		while (e.MoveNext())
		{
			yield return null;
		}
	}

	private void checkWeakState()
	{
		// Photon quests only. When the body's weak node is no longer current while the core still
		// holds one, the core drops its weak state.
		if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest)
		{
			PoliticMonsterTargetNode weakNode = body_.getNowWeakNode();
			if (weakNode != null && nowWeak != null && ! weakNode.CurrentWeak) {
				setWeakState(false);
			}
		}
	}

	public IEnumerator _onBroken()
	{
		// Broken sequence: the host picks a corner and shares it, and the core then slides there
		// during "broken". It goes on through idle_rebuild_soon and idle_broken, turns back toward
		// its first target point, and has the body wait for rebuild. It never finishes by itself
		// and keeps copying HP and checking weak state every frame.
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticField field = map.Field;
		PoliticBuildingGrid grid = field.MainGrid;
		
		bossBase_.TimeScale = 1.0f;
		elapsedFrame_ = 0;
		bossBase_.IsSyncSlave_ = false;
		brokenCnt++;
		bossBase_.isWallEnable_ = false;
		isBroken_ = true;
		bossBase_.isStunDamage_ = false;
		// Peers ask updateSyncObj for a one-shot slave sync.
		if (bossBase_.getHost() == false) {
			isNeedSlaveSync_ = true;
		}
		if (bossBase_.getHost()) {
			// Only the host draws the direction; peers use the value received through
			// forceActionExt.
			syncParam_.coreBreakDirection_ = bossBase_.brain_.Random.Range(0, 3);
		}
		sendForceParamEx();
		sendForceAction("onBroken");

		// All peers wait here so that coreBreakDirection_ matches before it is used as an index.
		IEnumerator ie = waitPhotonRecieve();
		while (ie.MoveNext())
		{
			yield return null;
		}
		int xNum = field.MainGrid.CellNumX;
		int yNum = field.MainGrid.CellNumY;
		// Corners sit 12 cells in from each edge. Example: a 60×60 grid gives (12,12), (48,12),
		// (12,48) and (48,48).
		int outMargin = 12;
		Vector2[] targets =
		{
			new Vector2(outMargin		, outMargin			)	,
			new Vector2(xNum - outMargin, outMargin			)	,
			new Vector2(outMargin		, yNum - outMargin	)	,
			new Vector2(xNum - outMargin, yNum - outMargin	)	,
		};
		targetPosition_ = targets[syncParam_.coreBreakDirection_];
		body_.sendForceParam();
		body_.playAction("onBroken");

		Vector3 firstPos = bossBase_.Position;
		bossBase_.playWeakMotion("in_init", 0f);
		soundPlayer.sePlay("nt_bat_002");
		brokenReturnPos_ = firstPos;
		float allTime = bossBase_.AnimationController.getAnimLength("broken") 
				+ bossBase_.AnimationController.getAnimLength("idle_rebuild_soon")
				+ bossBase_.slave_[0].AnimationController.getAnimLength("rebuild");
		Vector3 startNodePos = bossBase_.TargetManager.TargetPoints[0].WorldPosition;
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
		Vector3 vec = targetPos - bossBase_.Position;
		float length = vec.magnitude;
		bossBase_.quickLookAtXZ(targetPos);
		// Speed is distance divided by clip length × animation speed × TimeScale, so the slide
		// covers the distance in one playback. Example: 30 units over 3 s at speed 1 gives 10.
		IEnumerator e = onMove1(0.0f, "broken", length / (bossBase_.AnimationController.getAnimLength("broken")
		                                                           * bossBase_.AnimationTable.getAnimation_speed("broken")
		                                                           * bossBase_.TimeScale));
		while (e.MoveNext())
		{
			// While the boss cannot be hit from the ground, each target point's range is saved
			// into oriRange and widened to Both; ForceStand restores the saved values.
			if ((bossBase_.Range & PoliticRange.Ground) == 0)
			{
				PoliticTargetPoint[] tps = bossBase_.TargetManager.TargetPoints;
				if (tps != null)
				{
					for (int i=0;i<tps.Length;i++)
					{
						oriRange[i] = tps[i].Range;
						tps[i].Range = PoliticRange.Both;
					}
				}
				bossBase_.recalcPoliticRange();
			}
			// The body is kept at the core's HP on every frame of the break.
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();

			yield return null;
		}
		e = onMotionWait("idle_rebuild_soon", false);
		while (e.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		// idle_broken fills what remains of DownTime. Example: DownTime 15 gives 2.3 s.
		float wTime = cordinateParam.DownTime - 12.7f;
		e = onWait("idle_broken", wTime);
		while (e.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		bossBase_.slave_[0].HpL = bossBase_.HpL;
		// Turns back toward the grid cell of the first target point, captured before the slide.
		targetPosition_ = grid.getWorldToGridPosition(startNodePos);
		e = onLookAtImplement("core_move", "core_move");
		while (e.MoveNext())
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}

		bossBase_.slave_[0].HpL = bossBase_.HpL;
		// The body is told to wait for rebuild only while the battle is still running.
		if (IsEndOfBattle == false) {
			body_.playAction("onWaitRebuild");
		}
		while (true)
		{
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}
	}

	public IEnumerator onBroken()
	{
		// Held in e_ so onEnd can run it to completion.
		e_ = _onBroken();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
	}

	public IEnumerator _onRebuild()
	{
		bossBase_.TimeScale = 1.0f;
		sendForceAction("onRebuild");
		// The star effect is stopped, because the down state ends here.
		if (m_downEffect != null)
		{
			m_downEffect.stop();
			m_downEffect = null;
		}

		body_.playAction("onRebuild");

		Vector3 rebuildStartPos = bossBase_.Position;
		// The slide back takes the rebuild action-wait time. Example: 2 s at a 0.02 s fixed step
		// reaches brokenReturnPos_ after 100 frames, then stays there.
		float sec = bossBase_.AnimationTable.getAction_wait("rebuild");
		float ratio = 0f;
		float time = 0f;
		IEnumerator e = onMotionWait("rebuild", false);
		// Copies the body's facing first, so the rebuild starts aligned with it.
		bossBase_.Rotation = bossBase_.slave_[0].Rotation;
		while (e.MoveNext())
		{
			ratio = Mathf.Min(time / sec, 1f);
			bossBase_.Position = Vector3.Lerp(rebuildStartPos, brokenReturnPos_, ratio);
			
			time += Time.fixedDeltaTime;
			bossBase_.slave_[0].HpL = bossBase_.HpL;
			checkWeakState();
			yield return null;
		}
		// Both parts are returned to normal state once the rebuild clip ends.
		ForceStand();
		body_.ForceStand();
	}
	

	public IEnumerator onRebuild()
	{
		e_ = _onRebuild();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		// Falls back into the attack loop after standing.
		playAction("onIdle", true);
	}
	
	private void ForceStand()
	{
		// Restores the ranges saved by _onBroken, so _onBroken must have filled oriRange first. It
		// then clears the broken state and drops any core weak node.
		PoliticTargetPoint[] tps = bossBase_.TargetManager.TargetPoints;
		if (tps != null)
		{
			for(int i=0;i<tps.Length;i++)
			{
				tps[i].Range = oriRange[i];
			}
			bossBase_.recalcPoliticRange();
		}
		isBroken_ = false;
		bossBase_.isStunDamage_ = true;
		bossBase_.isWallEnable_ = true;
		bossBase_.IsSyncSlave_ = true;
		bossBase_.slave_[0].HpL = bossBase_.HpL;
		if (nowWeak != null)
		{
			nowWeak.IsWeak = false;
			nowWeak.CurrentWeak = false;
			nowWeak.setNodeChainParam();
			nowWeak = null;
			bossBase_.playWeakMotion("out", 0f);
		}
	}
	

	public IEnumerator onWaitLookAtBody()
	{
		// Waits for peers first, so everyone turns toward the same synced targetPosition_.
		IEnumerator ie = waitPhotonRecieve();
		while (ie.MoveNext())
		{
			yield return null;
		}
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
		Vector3 relative = bossBase_.transform.InverseTransformPoint(targetPos);
		
		// Angle of the target in local space. The boss turns only beyond TurnDegree_; for example,
		// local (1, 0, -1) gives 135 degrees and triggers a turn.
		float deg = Mathf.Atan2(relative.x , relative.z) * (180.0f / Mathf.PI);
		if (Mathf.Abs(deg) > TurnDegree_)
		{
			IEnumerator e = onLookAtBody();
			while (e.MoveNext())
			{
				yield return null;
			}
		}
	}

	public IEnumerator _onAttackVSlash()
	{
		// Attack pattern: broadcast the action, run both parts at AttackSpeed, face the target,
		// tell the body, play the core clip, then restore the saved time scales.
		sendForceAction("onAttackVSlash");
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackVSlash");
		body_.sendForceParam();
		
		e = onMotionWait("attack_vslash", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackVSlash()
	{
		// Held in e_ so onEnd can finish it; afterwards the attack loop resumes through onIdle.
		e_ = _onAttackVSlash();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;

		playAction("onIdle", true);
	}
	
	public IEnumerator _onAttackHSlash()
	{
		// Same pattern as the vertical slash, with the horizontal clip.
		sendForceAction("onAttackHSlash");
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackHSlash");
		body_.sendForceParam();
		
		e = onMotionWait("attack_hslash", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackHSlash()
	{
		e_ = _onAttackHSlash();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;

		playAction("onIdle", true);
	}
	
	public IEnumerator onAttackKick()
	{
		// The kick side follows the body's current weak node, so that node must exist when Kick is
		// chosen.
		PoliticMonsterTargetNode weakNode = body_.getNowWeakNode();
		if (weakNode.nodeName_ == "L_toe")
		{
			return onAttackLKick();
		}
		else
		{
			return onAttackRKick();
		}
	}
	

	public IEnumerator _onAttackLKick()
	{
		// Left kick, using the standard attack pattern.
		sendForceAction("onAttackLKick");
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackLKick");
		body_.sendForceParam();
		
		e = onMotionWait("attack_lkick", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackLKick()
	{
		e_ = _onAttackLKick();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator _onAttackRKick()
	{
		// Right kick, using the standard attack pattern.
		sendForceAction("onAttackRKick");
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackRKick");
		body_.sendForceParam();
		
		e = onMotionWait("attack_rkick", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackRKick()
	{
		e_ = _onAttackRKick();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator onAttackSwing()
	{
		// attackCnt_ is incremented only when firstAttack_ is false. Example: with
		// FrequencySpecial 4, the first call swings; the next three return null and the fourth
		// swings again.
		if (syncParam_.firstAttack_ 
		    || ++syncParam_.attackCnt_ >= cordinateParam.FrequencySpecial)
		{
			syncParam_.firstAttack_ = false;
			syncParam_.attackCnt_ = 0;
			// A result of 0 selects the left swing.
			int rand = bossBase_.brain_.Random.Range(0, 1);
			if (rand == 0)
			{
				return onAttackLSwing();
			}
			else
			{
				return onAttackRSwing();
			}
		}
		// null tells onAttackSequence to fall back to the range-based evaluator.
		return null;
	}
	
	
	public IEnumerator _onAttackLSwingHit()
	{
		sendForceAction("onAttackLSwingHit");
		// Waits for the body to reach its swinging state before speeding up and playing the hit
		// clip.
		IEnumerator e = body_.waitForLSwinging();
		while (e.MoveNext())
		{
			yield return null;
		}
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		body_.playAction("onAttackLSwingHit");
		body_.sendForceParam();
		
		e = onMotionWait("attack_lswing_04", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackLSwingHit()
	{
		e_ = _onAttackLSwingHit();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator onAttackLSwingSequence()
	{
		// Windup, a charge stretched to getChargeTime, the strike, then a failure stagger. The
		// middle stagger lasts the chance time, but it is cut short if its animation is replaced.
		IEnumerator e = onMotionWait("attack_lswing_01", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		// Example: a charge time of 5 s stretches attack_lswing_02 to five seconds, whatever its
		// clip length is.
		e = onMotionPlayFit("attack_lswing_02", getChargeTime(), false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionWait("attack_lswing_03", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionWait("failure_lswing_01", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		// Core only, and interruptible, so a break during the chance window ends it at once.
		e = onWait("failure_lswing_02", getChanceTime(), true, false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionWait("failure_lswing_03", false);
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	
	public IEnumerator _onAttackLSwing()
	{
		sendForceAction("onAttackLSwing");
		// The charge time is redrawn before the sequence, so each swing can differ.
		updateChargeTime();
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackLSwing");
		body_.sendForceParam();
		
		e = onAttackLSwingSequence();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackLSwing()
	{
		e_ = _onAttackLSwing();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator _onAttackRSwingHit()
	{
		sendForceAction("onAttackRSwingHit");
		// Mirror of the left swing hit.
		IEnumerator e = body_.waitForRSwinging();
		while (e.MoveNext())
		{
			yield return null;
		}
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		body_.playAction("onAttackRSwingHit");
		body_.sendForceParam();
		
		e = onMotionWait("attack_rswing_04", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackRSwingHit()
	{
		e_ = _onAttackRSwingHit();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator onAttackRSwingSequence()
	{
		// Mirror of the left swing sequence.
		IEnumerator e = onMotionWait("attack_rswing_01", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionPlayFit("attack_rswing_02", getChargeTime(), false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionWait("attack_rswing_03", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionWait("failure_rswing_01", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onWait("failure_rswing_02", getChanceTime(), true, false);
		while (e.MoveNext())
		{
			yield return null;
		}
		
		e = onMotionWait("failure_rswing_03", false);
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	
	public IEnumerator _onAttackRSwing()
	{
		sendForceAction("onAttackRSwing");
		// Mirror of the left swing.
		updateChargeTime();
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackRSwing");
		body_.sendForceParam();
		
		e = onAttackRSwingSequence();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackRSwing()
	{
		e_ = _onAttackRSwing();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator _onAttackBrandish()
	{
		// Standard attack pattern with the brandish clip.
		sendForceAction("onAttackBrandish");
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		IEnumerator e = onWaitLookAtBody();
		while (e.MoveNext())
		{
			yield return null;
		}
		
		body_.playAction("onAttackBrandish");
		body_.sendForceParam();
		
		e = onMotionWait("attack_brandish", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackBrandish()
	{
		e_ = _onAttackBrandish();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}
	
	public IEnumerator _onAttackThrow()
	{
		// Unlike the other attacks, the throw does not turn to face the target first.
		sendForceAction("onAttackThrow");
		float tmptime = bossBase_.TimeScale;
		bossBase_.TimeScale = getAttackSpeed();
		bossBase_.slave_[0].TimeScale = bossBase_.TimeScale;
		
		body_.playAction("onAttackThrow");
		body_.sendForceParam();
		
		IEnumerator e = onMotionWait("attack_throw", false);
		while (e.MoveNext())
		{
			yield return null;
		}
		bossBase_.TimeScale = tmptime;
		bossBase_.slave_[0].TimeScale = tmptime;
	}
	
	public IEnumerator onAttackThrow()
	{
		e_ = _onAttackThrow();
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;
		
		playAction("onIdle", true);
	}

	public override IEnumerator onDamage()
	{
		bossBase_.TimeScale = 1.0f;
		// The host runs the broken sequence only while not broken, and peers run it always.
		// Outside Photon quests, the body is reset and picks its next weak point afterwards.
		if (isBroken_ == false || bossBase_.getHost() == false)
		{
			IEnumerator e = onBroken();
			while (e.MoveNext())
			{
				yield return null;
			}
			if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest == false)
			{
				body_.SetIsBroken(false);
				body_.setNextWeakPoint();
			}
		}
	}

	IEnumerator _onDead()
	{
		e_ = null;
		// Sets the end-of-battle flag too, so later non-forced actions are dropped.
		m_isDead = true;
		m_isEndOfBattle = true;
		
		bossBase_.HpL = 0;
		if (m_downEffect != null)
		{
			m_downEffect.stop();
			m_downEffect = null;
		}

		// The broken state is captured before it is cleared; it picks the dead_broken clip and the
		// slide toward the body.
		bool isBroke = isBroken_;
		bossBase_.TimeScale = 1.0f;
		body_.SetIsBroken(isBroken_);
		body_.playAction("onDead");
		string animationName = "dead";
		bossBase_.zoomCnt = 1;
		if (isBroken_)
		{
			animationName = "dead_broken";
		}
		bossBase_.playWeakMotion("out", 0f);
		isBroken_ = false;
		bossBase_.isStunDamage_ = true;
		if (nowWeak != null)
		{
			nowWeak.IsWeak = false;
			nowWeak.CurrentWeak = false;
			nowWeak.setNodeChainParam();
			nowWeak = null;
		}

		soundPlayer.sePlayWithStream("se_boss01_deth");

		Vector3 rebuildStartPos = bossBase_.Position;
		// The slide toward the body lasts one second less than the dead_broken action-wait time.
		float sec = bossBase_.AnimationTable.getAction_wait("dead_broken") - 1.0f;
		float ratio = 0f;
		float time = 0f;
		IEnumerator e = onMotionWait(animationName, false);
		while (e.MoveNext())
		{
			// Stops as soon as the action-wait point is reached, without waiting for the whole
			// clip.
			if (bossBase_.AnimationController.isActionWaitDone) {
				break;
			}
			if (isBroke) {
				ratio = Mathf.Min(time / sec, 1f);
				bossBase_.Position = Vector3.Lerp(rebuildStartPos, bossBase_.slave_[0].Position, ratio);
				
				time += Time.fixedDeltaTime;
			}
			yield return null;
		}
		// Hides the core's own shadow; setup must have found the core node for this index to
		// exist.
		bossBase_.ShadowList[coreShadowIndex].ShadowScale = 0f;
		bossBase_.ShadowList[coreShadowIndex].ShadowId = -1;
		
		// Never ends, so the dead state stays held.
		while (true)
		{
			yield return null;
		}
	}
	
	public override IEnumerator onDead()
	{
		// Reuses the cached coroutine, so a repeated onDead resumes rather than replays the death.
		if (m_onDead_e == null) {
			m_onDead_e = _onDead();
		}
		while (m_onDead_e.MoveNext())
		{
			yield return null;
		}
	}
	
	public IEnumerator onActionSequence()
	{
		// Shares the initial syncParam_ before looping.
		sendForceParamEx();

		IEnumerator e = null;

		// An arm weak node widens the rings: middle becomes 14 and long becomes 19.
		foreach (int key in body_.WeakList.Keys)
		{
			string weakNode = body_.WeakList[key];
			if (weakNode.StartsWith("L_arm") 
			    || weakNode.StartsWith("R_arm"))
			{
				longRange = 19;
				middleRange = defaultlongRange;
				break;
			}
		}
		nextAttackRange = 0f;
		while (true)
		{
			// Resets the frame counter that onSearchEnemy's time limit is measured against.
			elapsedFrame_ = 0;
			if (IsEndOfBattle)
			{
				// After battle end, only the end idle motion loops.
				e = onMotionWait(endIdleMotion_);
				while (e.MoveNext())
				{
					yield return null;
				}
			}
			else
			{
				//最初は待機せず、即時攻撃開始
				if (syncParam_.firstAttack_ == false)
				{
					// Skipped for the very first attack, so the boss attacks at once.
					e = onWaitForAttack();
					while (e.MoveNext())
					{
						yield return null;
					}
				}

				//対象検索
				e = onSearchEnemy();
				while (e.MoveNext())
				{
					yield return null;
				}
				
				//攻撃開始
				if (syncParam_.searchType_ != SearchType.None)
				{
					//ホストで停止
					while (bossBase_.getHost() == false)
					{
						// Peers stay parked here while they are not host.
						yield return null;
					}
					
					e = onAttackSequence();
					while (e.MoveNext())
					{
						yield return null;
					}
				}
			}
		}
	}

	public IEnumerator onSearchEnemy()
	{
		IEnumerator e = onWaitForDirectionCenter();
		
		// Cleared and broadcast first, so a search with no hit leaves peers at None.
		syncParam_.searchType_ = SearchType.None;
		syncParam_.attackTargetIndex_ = -1;
		sendForceParamEx();
		// Limit in frames. Example: 10 s at a 0.02 s fixed step is 500 frames. The pass also ends
		// when the idle wait finishes.
		while (elapsedFrame_ < waitSearchTime_ / Time.fixedDeltaTime
		       && e.MoveNext())
		{
			if (bossBase_.getHost())
			{
				// Only the host tests rings, innermost first: small, then middle, then long.
				if (searchByGrid(smallRange, true))
				{
					syncParam_.searchType_ = SearchType.Near;
				}
				else if (searchByGrid(middleRange, true))
				{
					syncParam_.searchType_ = SearchType.Middle;
				}
				else if (searchByGrid(longRange, true))
				{
					syncParam_.searchType_ = SearchType.Far;
				}
			}
			if (syncParam_.searchType_ != SearchType.None)
			{
				break;
			}
			yield return null;
		}
		sendForceParamEx();
	}
	
	public IEnumerator onAttackSequence()
	{
		IEnumerator e = null;
		PoliticMonster target = null;
		if (syncParam_.searchType_ != SearchType.None)
		{
			if (bossBase_.getHost())
			{
				// The host picks a living target, shares its position and range, sets the path
				// target, and broadcasts.
				target = getTargetInfo(syncParam_.searchType_);
				if (target != null) {
					syncParam_.attackTargetPos_ = target.Position;
					syncParam_.attackTargetRange_ = target.attackAbility_.ShotFar;
					targetPosition_ = findTargetMonster();
					bossBase_.TargetPosition = targetPosition_;
					sendForceParamEx();
				}
			}
			
			// All peers wait here so the shared target data matches.
			IEnumerator ie = waitPhotonRecieve();
			while (ie.MoveNext())
			{
				yield return null;
			}

			if (bossBase_.getHost() == false) {
				target = null;
				// On peers, the target only gates the evaluator; monsters[0] stands in whenever
				// the host sent a non-negative index.
				if (syncParam_.attackTargetIndex_ >= 0) {
					List<PoliticMonster> monsters = map_.MonsterManager.getMonstersOf(Side.getOpposite(bossBase_.SideType));
					target = monsters[0];
				}
			}

			if (target != null)
			{
				// Cool times advance once per attack decision, before any evaluator runs.
				m_actionGroup.UpdateCoolTime();
				// Example: 700/1000 HP is 0.7, which passes, so the extra evaluator is tried
				// first.
				if (syncParam_.firstAttack_ || (float) bossBase_.HpL / (float) bossBase_.MaxHpL <= 0.7f)
				{
					e = m_evaluatorEx.Evaluate(
						this,
						bossBase_.brain_.Random
					);
					sendForceParamEx();
				}
				// Uses the ring evaluator when the extra evaluator yields no coroutine, such as
				// when Swing is not yet due.
				if (e == null) {
					switch(syncParam_.searchType_)
					{
					case SearchType.Near:
						e = m_evaluator_s.Evaluate(
							this,
							bossBase_.brain_.Random
						);
						break;
					case SearchType.Middle:
						e = m_evaluator_m.Evaluate(
							this,
							bossBase_.brain_.Random
						);
						break;
					case SearchType.Far:
						e = m_evaluator_l.Evaluate(
							this,
							bossBase_.brain_.Random
						);
						break;
					}
				}
				if (e != null) {
					while (e.MoveNext())
					{
						yield return null;
					}
				}
			}
		}
	}

	public IEnumerator onWaitForAttack()
	{
		IEnumerator e = onWait(getWaitTime());
		while (e.MoveNext())
		{
			yield return null;
		}
	}
	
	protected IEnumerator onLookAtImplement(params string[] anim)
	{
		// Picks anim[0] when the yaw difference is negative and anim[1] otherwise; only the first
		// two names are read.
		Vector3 selfPos = bossBase_.Position;
		Vector3 targetPos = bossBase_.getGrid2WorldPosition(targetPosition_);
		Vector3 direction = Vector3.Normalize(targetPos - selfPos);
		
		Quaternion src = bossBase_.Rotation;
		Quaternion tar = Quaternion.LookRotation(direction);
		Vector3 vec3 = PoliticUtil.deltaAngle(src.eulerAngles, tar.eulerAngles);
		string animationName = 0.0f > vec3.y ? anim[0] : anim[1];
		
		// Falls back to a speed of 10 when the table gives 0.
		float speed = bossBase_.AnimationTable.getSpeed(animationName);
		if (speed == 0.0f) {
			speed = 10.0f;
		}
		sendForceParam();
		// When the first rotation step already completes, no turn animation is played.
		if (bossBase_.rotateFromVelocityXZ(direction, speed))
		{
			yield break;
		}
		bossBase_.AnimationController.play(animationName, bossBase_.TimeScale);
		bossBase_.slave_[0].AnimationController.play(animationName, bossBase_.TimeScale);
		
		while (bossBase_.rotateFromVelocityXZ(direction, speed) == false)
		{
			yield return null;
		}
	}
	
	public IEnumerator onLookAtBody()
	{
		return onLookAtImplement("rotation_l", "rotation_r", "c_rotation_l", "c_rotation_r");
	}

	public override IEnumerator onEnd()
	{
		// Marks the battle end, stops the star, broadcasts, then runs any coroutine held in e_ to
		// completion.
		m_isEndOfBattle = true;
		if (m_downEffect != null)
		{
			m_downEffect.stop();
			m_downEffect = null;
		}

		sendForceAction("onEnd");
		while (e_ != null && e_.MoveNext())
		{
			yield return null;
		}
		e_ = null;

		// Loops the end idle motion forever.
		while (true)
		{
			IEnumerator e = onMotionWait (endIdleMotion_);
			while(e.MoveNext())
			{
				yield return null;
			}
		}
	}
	
	public override void setup()
	{
		// Resets the death and end flags so the behaviour can be set up again.
		m_onDead_e = null;
		m_isDead = false;
		m_isEndOfBattle = false;
		soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		// キャラパラメータ
		Boss_param_TableAccessor tableAccessor = new Boss_param_TableAccessor("boss_param_06");

		string LABEL_ATTACK_SPEED = "attack_speed";
		string LABEL_CHARGE_TIME = "charge_time";
		string LABEL_DOWN_TIME = "down_time";
		string LABEL_FREQUENCY_SPECIAL = "frequency_special";
		string LABEL_WAIT_TIME = "wait_time";

		string LABEL_ATTACK_SPEED_RAND = "attack_speed_rand";
		string LABEL_CHARGE_TIME_RAND = "charge_time_rand";
		string LABEL_DOWN_TIME_RAND = "down_time_rand";
		string LABEL_FREQUENCY_SPECIAL_RAND = "frequency_special_rand";
		string LABEL_WAIT_TIME_RAND = "wait_time_rand";
		
		cordinateParam = new BossCordinateParam(
			// 値
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_,
				LABEL_FREQUENCY_SPECIAL),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_CHARGE_TIME),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_DOWN_TIME),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_ATTACK_SPEED),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_WAIT_TIME),
			// ブレ
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_,
				LABEL_FREQUENCY_SPECIAL_RAND),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_CHARGE_TIME_RAND),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_DOWN_TIME_RAND),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_ATTACK_SPEED_RAND),
			tableAccessor.getFloatParamByLabel(bossBase_.bossName_, 
				LABEL_WAIT_TIME_RAND)
		);
		// 開始モーション
		playAction("onInitialWait", true);
		// The chance rate comes from the action-wait value of failure_rswing_02. Zero or negative
		// falls back to 0.3.
		chanceTimeRate = bossBase_.AnimationTable.getAction_wait("failure_rswing_02");
		if (chanceTimeRate <= 0f)
		{
			chanceTimeRate = 0.3f;
		}
		// Every action is added with weight 0; the per-ring weights come from the AI table below.
		m_actionGroup = new BossAction<BossBehavior_01_0006_core>.Group();
		{	// 通常 (0)
			m_actionGroup.AppendAction(
				"VSlash",
				actor => actor.onAttackVSlash(),
				0
			);
			m_actionGroup.AppendAction(
				"HSlash",
				actor => actor.onAttackHSlash(),
				0
			);
			m_actionGroup.AppendAction(
				"Kick",
				actor => actor.onAttackKick(),
				0
			);
			m_actionGroup.AppendAction(
				"Brandish",
				actor => actor.onAttackBrandish(),
				0
			);
			m_actionGroup.AppendAction(
				"Throw",
				actor => actor.onAttackThrow(),
				0
			);
		}
		{	// 特殊
			m_actionGroup.AppendAction(
				"Swing",
				actor => actor.onAttackSwing(),
				0
			);
		}
		Boss_ai_06TableAccessor boss_ai_06Table = new Boss_ai_06TableAccessor();
		m_evaluator_s = new BossAction<BossBehavior_01_0006_core>.Evaluator(m_actionGroup);
		m_evaluator_m = new BossAction<BossBehavior_01_0006_core>.Evaluator(m_actionGroup);
		m_evaluator_l = new BossAction<BossBehavior_01_0006_core>.Evaluator(m_actionGroup);
		m_evaluatorEx = new BossAction<BossBehavior_01_0006_core>.Evaluator(m_actionGroup);
		// 重み・クールタイム取得
		foreach (string key in m_actionGroup.Keys)
		{
			// Cool times are set per action, and only positive weights are registered with each
			// evaluator.
			m_actionGroup.SetCoolTimeMax(key, (int) boss_ai_06Table.getCoolTime(key));
			
			int value = (int) boss_ai_06Table.getWeightingFactor_Sr(key);
			if (value > 0)
			{
				m_evaluator_s.AppendWeight(key, value);
			}
			value = (int) boss_ai_06Table.getWeightingFactor_Mr(key);
			if (value > 0)
			{
				m_evaluator_m.AppendWeight(key, value);
			}
			value = (int) boss_ai_06Table.getWeightingFactor_Lr(key);
			if (value > 0)
			{
				m_evaluator_l.AppendWeight(key, value);
			}
			value = (int) boss_ai_06Table.getWeightingFactor_Ex(key);
			if (value > 0)
			{
				m_evaluatorEx.AppendWeight(key, value);
			}
		}
		// Draws a first charge time so getChargeTime has a value before any swing.
		updateChargeTime();
		// soft collider node list 作成
		createBossNode();
		// 射程の半径統一
		PoliticTargetPoint[] tps = bossBase_.TargetManager.TargetPoints;
		// Gives every target point the radius of the second one, so at least two target points
		// must exist.
		if (tps != null)
		{
			for(int i=0;i<tps.Length;i++)
			{
				tps[i].Radius = tps[1].Radius;
			}
		}

		// アニメーションイベント取得
		List<BossBehaviorBase.AnimationEventParam> events
			= new List<BossBehaviorBase.AnimationEventParam>
		{
			new BossBehaviorBase.AnimationEventParam("idle_broken", (1f / 30), onDownEvent)
		};
		// Registers onDownEvent on idle_broken; it spawns the down star.
		bossBase_.animationEvent = events;
		setMotionEvents(events);
		// エフェクト生成
		createAttackEffect();
		// soft collider node list 作成
		List<string> nodes = new List<string>();
		bool isNode = false;
		// Collects every node name after the first "position" node, in GetComponentsInChildren
		// order, for per-node shadows.
		Transform[] nodesList = bossBase_.BodyModel.GetComponentsInChildren<Transform>();
		foreach (Transform node in nodesList)
		{
			if (isNode)
			{
				nodes.Add(node.name);
			}
			
			if (node.name == "position")
			{
				isNode = true;
			}
		}
		
		nodes.Remove("hip_pilot");
		nodes.Remove("tail");
		nodes.Remove("L_ear");
		nodes.Remove("R_ear");
		float[] shadowSize = new float[nodes.Count];
		for (int i = 0; i < nodes.Count;i ++)
		{
			// Limb nodes get half-size shadows.
			if (nodes[i].Contains("hand") || nodes[i].Contains("knee") || 
			    nodes[i].Contains("leg") || nodes[i].Contains("shin"))
				shadowSize[i] = bossBase_.Model.ShadowScale * 0.5f;
			else
				shadowSize[i] = bossBase_.Model.ShadowScale;
		}
		// The core node must be among the collected names, or IndexOf returns -1.
		shadowSize[nodes.IndexOf(bossBase_.coreNode_)] = bossBase_.Model.ShadowScale * 0.5f;
		coreShadowIndex = nodes.IndexOf(bossBase_.coreNode_);
		bossBase_.createNodesShadow(nodes.ToArray(), shadowSize);
		// The model's single shadow is turned off, since per-node shadows replace it.
		bossBase_.Model.ShadowScale = 0.0f;
		bossBase_.Model.ShadowId = -1;
		// 変数初期化
		syncParam_.searchType_ = SearchType.None;
		syncParam_.attackTargetIndex_ = -1;
		syncParam_.coreBreakDirection_ = 0;
		syncParam_.attackCnt_ = 0;
		// The first attack starts without a wait and is judged by the extra evaluator.
		syncParam_.firstAttack_ = true;
		waitSearchTime_ = 10f;
		shakeRate_ = shakeRate_g;
		// Starting facing is 225 degrees about the vertical axis.
		bossBase_.transform.localEulerAngles = new Vector3(0f, 225f, 0f);
		// Damage settings built from an effect, with range 3 and attack 1, fixed to the defense
		// side.
		footDamage_ = DamageParameter.createFromEffect("effect01_0010");
		footDamage_.event_.attackerSide_ = Side.Type.Defense;
		footDamage_.base_.range_ = 3;
		footDamage_.attack_.attack_ = 1;

		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;
		// The first target point is untargetable until a break widens the ranges.
		bossBase_.TargetManager.TargetPoints[0].Range = PoliticRange.None;
		bossBase_.recalcPoliticRange();
		bossBase_.Range = PoliticRange.None;

		// Priorities: broken, rebuild, damage, dead and end are top; attacks and waitForAttack are
		// one lower; walk and direction-center are two lower; idle is three lower.
		List<BossBehaviorBase.ForceMotionParam> forceMotionParamList = new List<BossBehaviorBase.ForceMotionParam>();
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onWalkSimple"	, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 2));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onBroken"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onRebuild"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onDamage"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onDead"			, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onIdle"			, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 3));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onWaitForDirectionCenter"	, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 2));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onWaitForAttack"	, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackVSlash"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackHSlash"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackLKick"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackRKick"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackLSwingHit"	, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackLSwing"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackRSwingHit"	, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackRSwing"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackBrandish"	, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onAttackThrow"		, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX - 1));
		forceMotionParamList.Add(new BossBehaviorBase.ForceMotionParam("onEnd"			, null, BossBehaviorBase.ForceMotionParam.PRIORITY_MAX));
		createForceAction(forceMotionParamList);
		bossBase_.isEnablePartsBrokenCount_ = false;
		isNeedSlaveSync_ = false;
		bossBase_.isCanSwitchIdle_ = false;
	}
}
