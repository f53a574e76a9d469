/*
 * Runs a hero union that can fire several shots within one attack motion. Init hooks its fire
 * routine and three state handlers into the shared common object, so Init must run before the
 * state machine calls them. Each handler receives entry, update and exit signals. Entry resets the
 * frame counters and starts the attack motion. Update waits out the attack interval, restarts the
 * motion, then lets attackOrResearch or attackOrResearchWall fire once per ready shot index until
 * the motion's shot budget is spent. attackNum and curAttackCount are shared by these handlers and
 * are reset by attackAnimation whenever a motion starts.
 */
using UnityEngine;
using System.Collections.Generic;

// 通常攻撃を持ち、間に攻撃を挟めるタイプのユニオン
public class PoliticMonsterUnion_HeroNormal01 : PoliticMonsterUnionBase, IMonsterUnionActionIF
{
	private string actionNode_;			//攻撃処理を行うノード名
	/// <summary>
	/// Maps an animation name to a local muzzle offset, which fire turns by the body's rotation. It
	/// is null when the monster manager holds no offset for this dragon, and then every shot uses a
	/// zero offset.
	/// </summary>
	private Dictionary<string, Vector3> nodeTrs_;	//! ヒーロ座標位置補正用

	/// <summary>
	/// Shot budget of the current attack motion, copied from ActionWaitOptNum in attackAnimation.
	/// Shots fire only while curAttackCount is below it.
	/// </summary>
	private int attackNum;				//! 攻撃発射回数
	/// <summary>
	/// Index of the next shot in the current motion. It restarts at 0 on each new motion and is
	/// passed to isReadyToFire, so each shot waits for its own timing.
	/// </summary>
	private int curAttackCount;			//! 現在の攻撃回数
	// 初期化
	public PoliticMonsterUnion_HeroNormal01()
	{
		// Only the init hook is set here. The fire and state delegates are wired in Init, so the
		// union must be initialised before its states run.
		common.init = Init;
		action = this;
	}

	/// <summary>
	/// Read-only view of how many shots the current motion has already fired.
	/// </summary>
	public int CurAttackCount {
		get { return curAttackCount; }
	}


	/// <summary>
	/// Binds the body, reads this dragon's action node name, hooks this class's fire and state
	/// handlers into common and clears both shot counters. It loads the hero offsets only when the
	/// monster manager has them for this dragon.
	/// </summary>
	public void Init(PoliticMonsterModel body)
	{
		common.monster = body;
		common.unionId_ = UnionId.Hero;

		DragonTableAccessor dragonAccessor = Singleton<DragonTableAccessor>.Instance;
		actionNode_ = dragonAccessor.getAction_node(common.body_.dragonId_);
		
		// デリゲートの登録
		common.fire_ = this.fire;
		common.stateAttacking_Attacking_ = this.stateAttacking_Attacking;
		common.stateSkill_DoActive_ = this.stateSkill_DoActive;
		common.stateAttacking_BreakingWall_ = this.stateAttacking_BreakingWall;

		common.body_.motionName.attackVariation = 3;
		attackNum = 0;
		curAttackCount = 0;

		//! ヒーロオフセット座標取得
		if(common.body_.monsterMgr_.hasHeroOffset(common.body_.dragonId_)){
			nodeTrs_ = common.body_.monsterMgr_.getHeroOffset(common.body_.dragonId_);
		}else{
			nodeTrs_ = null;
		}

	}

	/// <summary>
	/// Fires at the given target. If the purpose object is a monster and this body cannot heal, it
	/// first posts a cover-fire request to the map's request board and tells that monster it is
	/// targeted. The offset is the nodeTrs_ entry for the animation now playing, turned by the
	/// body's rotation. For example, (0,0,1) with the body turned 90 degrees about Y becomes
	/// (1,0,0). With no entry the offset is zero.
	/// </summary>
	public void fire( IPoliticTarget attackTarget )
	{
		// 攻撃要請情報検索
		PoliticMonster monster = common.brain_.PurposeObject as PoliticMonster;
		if(monster != null && common.body_.isHealable() == false) {
			var map = ServiceLocator<PoliticMap>.Instance;
			var monsterManager = map.MonsterManager;
			var requestBoard = monsterManager.RequestBoard;
			requestBoard.postCoverFireRequest(monster, common.body_);

			monster.notifyTargetedFunc_(common.body_);
		}

		Vector3 nodeoffset;
		string playAnimName = common.body_.AnimationController.PlayingAnimation;
		if( nodeTrs_ != null && nodeTrs_.ContainsKey(playAnimName)){
			nodeoffset = common.body_.Rotation * nodeTrs_[playAnimName];
		} else {
			nodeoffset = Vector3.zero;
		}
		// The offset is passed only when the action node exists on the model. Without the node,
		// attack gets no offset even if nodeTrs_ had one.
		Transform node = common.body_.findNode (actionNode_);
		if (node != null) {
			common.body_.attack (attackTarget, common.brain_.PurposeTargetPoint.Id, nodeoffset);

		} else {
			common.body_.attack (attackTarget, common.brain_.PurposeTargetPoint.Id);
		}
	}

	/// <summary>
	/// Fires at the brain's current purpose object.
	/// </summary>
	public void fire()
	{
		fire (common.brain_.PurposeObject);
	}
	
	/// 攻撃。撃ち合い手前
	public int stateAttacking_Attacking( int signal )
	{
		// Entry prepares the first shot and may leave at once. Update runs every frame, and exit
		// does nothing. Every path of this handler returns 0.
		switch (signal) {
		case PoliticMonsterUnionCommon.ENTRY_SIGNAL:
			common.body_.resetFindPathOptionParameter ();

			// 状態遷移から来た時のみ、リセットが入る
			common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
			// Entry schedules the first hit from hitTimingInit_ unscaled. Later motions in update
			// divide hitTiming_ by the ATK_SP rate instead.
			common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + common.body_.hitTimingInit_;
			common.body_.tl_.clear ();
			common.body_.isAlreadyAction_ = false;

			// Range and AttackRange are combined as bit flags, and an empty intersection means the
			// target is out of this body's reach. For example, a target range of 0b010 against an
			// attack range of 0b101 gives 0. A missing watched target point also ends the attack.
			if( (common.brain_.PurposeTargetPoint != null && (common.brain_.PurposeTargetPoint.Range & common.body_.AttackRange) == 0) // 定義された距離にいない を超えて攻撃してくる敵にマッチ（壁を超えて攻撃してくるかもしれないので
			   || common.brain_.targetPointWatcher_.TargetPoint == null) // 壁をこわせるかもしれないので
			   {
				// A body in the deadly bombing state keeps that state instead of dropping to idle.
				if (common.fsm_.equals(common.body_.stateDeadlyBombing_) == false)
				{
					common.fsm_.transition(common.body_.stateIdlingFunc_);
				}

				break;
			}

			// A healing body skips a target whose HP is full, raising isAttack only in that case.
			// It also turns back to idle when the purpose object is an opposite-side building or
			// monster.
			if (common.body_.isHealable() == true) {

				if (common.brain_.PurposeTargetPoint.IsHpFull == true) {
					common.body_.isAttack = true;
					common.fsm_.transition(common.body_.stateIdlingFunc_);

					break;
				}

				PoliticBuilding targetBuilding = common.brain_.PurposeObject as PoliticBuilding;
				if (targetBuilding != null) {
					if (targetBuilding.SideType == Side.getOpposite (common.body_.SideType)) {
						common.fsm_.transition (common.body_.stateIdlingFunc_);

						break;
					}
				}

				PoliticMonster targetUnion = common.brain_.PurposeObject as PoliticMonster;
				if (targetUnion != null) {
					if (targetUnion.SideType == Side.getOpposite (common.body_.SideType)) {
						common.fsm_.transition (common.body_.stateIdlingFunc_);

						break;
					}
				}
			}

			// Turns toward the watched target point before the attack motion starts.
			common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.targetPointWatcher_.WorldPosition);

			attackAnimation();		//! 攻撃再生
			
			//! 攻撃ボイス
			DragonTableAccessor dragonAccessor = Singleton<DragonTableAccessor>.Instance;
			common.body_.playHeroVoice(dragonAccessor.getAttackVoice(common.body_.dragonId_), 200);
			break;
		case PoliticMonsterUnionCommon.UPDATE_SIGNAL:
			common.brain_.step();
			common.body_.tl_.step();

			// 攻撃間に入るので、最初から
			if (common.body_.getNowPtn() != PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && common.brain_.receiveRequest() && common.body_.transitStateByBrainPurpose(true)) {
				// Reached when a brain request arrived between attack motions and switched the
				// state. The rest of this update is skipped.
				break;
			}

			// A counter attack waits for the current motion to end. It then lets the brain purpose
			// pick the state and clears the flag.
			if(common.body_.AnimationController.isMotionEnd && common.body_.isCounterAttack) {
				common.body_.transitStateByBrainPurpose (false);
				common.body_.isCounterAttack = false;
			}

			if (common.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.MoveToGuide && !common.brain_.IsGuideAlive()) {
			        common.brain_.cancelGuideObj();
			}
		
			// While the summoning user's drone is active and a guide object is set, both machines
			// drop to empty and idle and the update stops.
			if (common.body_.monsterMgr_.isDroneNow(common.body_.summonUserId_) && common.brain_.guideObj_ != null) {

				common.fsmSub_.transition(common.body_.stateEmpty_);
				common.fsm_.transition (common.body_.stateIdlingFunc_);
				return 0;
			}

			// Before this motion has fired, an elapsed interval starts a new attack motion and
			// then a shot is tried. After it has fired, shots are still tried, so the remaining
			// shots of a multi-shot motion go out.
			if (common.body_.isAlreadyAction_ == false) {
				if (common.body_.ope_.FrameCount >= common.body_.attackIntervalCounter_ && common.body_.attackInterval_ > 0) {

					// An elapsed interval never restarts an attack motion that is still playing.
					if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && !common.body_.AnimationController.isMotionEnd) {
						break;
					}

					// The next attack is due attackInterval_ times the wait factor, divided by the
					// ATK_SP buff rate, frames from now. For example, 60 × 1 / 2 gives 30 frames,
					// so a higher buff rate shortens the wait. The int cast drops any fraction.
					common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
					common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.hitTiming_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));

					// If the watched target is out of reach, the sub machine moves the body closer
					// instead of attacking.
					if (common.body_.attackAbility_.canSingleAttack(common.body_.Position, common.brain_.targetPointWatcher_.TargetPoint) == false) {

						common.fsmSub_.transition(common.body_.stateAttacking_Moving_);

						break;
					}

					PoliticTargetPoint purposeTargetPoint = common.brain_.PurposeTargetPoint;
					PoliticTargetPoint targetPoint = common.brain_.targetPointWatcher_.TargetPoint;

					// 攻撃対象が突然いなくなっていたときは攻撃遷移前まで巻き戻り
					if(purposeTargetPoint == null || targetPoint == null)
					{
						common.fsmSub_.transition(common.body_.stateEmpty_);
						common.fsm_.transition (common.body_.stateIdlingFunc_);
						common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );

						return 0;
					}

					common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.targetPointWatcher_.WorldPosition);
					attackAnimation();
					
					//! 攻撃ボイス
					dragonAccessor = Singleton<DragonTableAccessor>.Instance;
					common.body_.playHeroVoice(dragonAccessor.getAttackVoice(common.body_.dragonId_), 200);
				}

				// A healer whose target has reached full HP stops attacking, raises isAttack and
				// moves on.
				if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {

					common.body_.isAttack = true;
					common.fsmSub_.transition(common.body_.stateMovingFunc_);

					break;
				}

				// A negative result means attackOrResearch has already sent the union back to
				// idle, so nothing else may run this frame.
				if (attackOrResearch() < 0) {
					return 0;
				}
				// 攻撃要請お迎え中に更新
				if (common.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.MoveToGuide && !common.brain_.IsGuideAlive()) {
				        common.brain_.cancelGuideObj();
				}
			} else {

				if (attackOrResearch () < 0) {
					return 0;
				}
			}

			//! 攻撃後1アニメ待ち →idleモーション１回再生後アイドルに移行
			if( common.body_.isAlreadyAction_ && common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && common.body_.AnimationController.isMotionEnd ) {
				// Once the motion that fired has finished, the body returns to the idle pattern. A
				// healer with a full-HP target also goes idle and restarts path finding.
				common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );

				if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {

					common.fsm_.transition(common.body_.stateIdlingFunc_);
					common.fsmSub_.transition(common.body_.stateAttacking_FindingPath_);

					break;
				}

				// Cleared only after the fired motion has ended, so the interval check above
				// cannot restart a motion midway.
				common.body_.isAlreadyAction_ = false;
			}

			//! タゲ当たり判定不正対策のため(距離がない状態で攻撃)
			//! 	連続した攻撃終了後に岩やブロックなどの攻撃した場合が想定される
			//! 以上なら どっか行け
			if(common.brain_.PurposeTargetPoint != null && (common.brain_.PurposeTargetPoint.Range & common.body_.AttackRange) == 0 || (common.brain_.PurposeTargetPoint == null || common.brain_.PurposeTargetPoint.IsDead || common.brain_.targetPointWatcher_.TargetPoint == null))
			{
			    	// 移動からだと、接触判定と攻撃判定がずれて急に止まることがあるため待ちを追加
			    	if (common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && !common.body_.AnimationController.isMotionEnd)
				{
					break;
				}
				// Once no attack motion is still playing, a target that left reach, died or
				// vanished sends the union to research with the idle pattern.
				common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
				common.fsm_.transition(common.body_.stateResearch_);
			}
			break;
		case PoliticMonsterUnionCommon.EXIT_SIGNAL:
			break;
		}

		return 0;
	}

	/**
	 * @brief 攻撃モーション移行
	 */
	private void attackAnimation()
	{
		// Each new motion resets the shot budget: attackNum takes the motion's ActionWaitOptNum
		// and curAttackCount restarts at 0. For example, a value of 3 lets shots fire at indices
		// 0, 1 and 2.
		common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK );
		attackNum = common.body_.AnimationController.ActionWaitOptNum;
		curAttackCount = 0;
	}

	/**
	 * @brief 攻撃状態で呼ばれる処理
	 */
	private int attackOrResearch()
	{
		// Fires at most one shot per call, only during the attack pattern and only when
		// isReadyToFire accepts the current index. Both the purpose and the watched target points
		// must exist and be within single-attack reach. Otherwise nothing fires and the method
		// returns 0, or returns -1 after sending the union to idle when the motion has ended and
		// attackNum is not positive.
		if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK) {
			// 発射可能なら、攻撃
			if (curAttackCount < attackNum && common.body_.isReadyToFire(curAttackCount)) {

				PoliticTargetPoint purposeTargetPoint = common.brain_.PurposeTargetPoint;
				PoliticTargetPoint targetPoint = common.brain_.targetPointWatcher_.TargetPoint;

				// 攻撃対象が死亡したら攻撃遷移前へ戻り
				// 負けた時の表示は移動させないパターン
				if(purposeTargetPoint == null || 
					(purposeTargetPoint != null && !common.body_.attackAbility_.canSingleAttack(common.body_.Position, purposeTargetPoint)) ||
					(targetPoint == null || (targetPoint != null && !common.body_.attackAbility_.canSingleAttack(common.body_.Position, targetPoint))) )
				{
					//! 攻撃モーション再生さえ終わっていれば 再ステート移行
					if( common.body_.AnimationController.isMotionEnd && attackNum <= 0 )
					{
						common.fsmSub_.transition(common.body_.stateEmpty_);
						common.fsm_.transition (common.body_.stateIdlingFunc_);
						common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
						return -1;
					}else{
						return 0;
					}
				}

				// The shot goes to the purpose object. Setting isAlreadyAction_ makes the update
				// handler wait for the motion to end before starting another interval.
				fire(common.brain_.PurposeObject);
				curAttackCount++;

				common.body_.isAlreadyAction_ = true;
			}
		}
		return 0;
	}
	/**
	 * @brief 攻撃状態で呼ばれる処理 壁貫通バージョン  
	 */
	private int attackOrResearchWall( IPoliticTarget attackWall)
	{
		// Uses the same shot gating as attackOrResearch, with two differences. The target points
		// are checked only for being dead, not for reach, and the shot goes to the given wall
		// instead of the purpose object.
		if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK) {
			// 発射可能なら、攻撃
			if (curAttackCount < attackNum && common.body_.isReadyToFire(curAttackCount)) {

				PoliticTargetPoint purposeTargetPoint = common.brain_.PurposeTargetPoint;
				PoliticTargetPoint targetPoint = common.brain_.targetPointWatcher_.TargetPoint;

				// 攻撃対象が死亡したら攻撃遷移前へ戻り
				// 負けた時の表示は移動させないパターン
				if(purposeTargetPoint == null || 
					(purposeTargetPoint != null && purposeTargetPoint.IsDead ) ||
					(targetPoint == null || (targetPoint != null && targetPoint.IsDead )) )
				{
					//! 攻撃モーション再生さえ終わっていれば 再ステート移行
					if( common.body_.AnimationController.isMotionEnd && attackNum <= 0 )
					{
						common.fsmSub_.transition(common.body_.stateEmpty_);
						common.fsm_.transition (common.body_.stateIdlingFunc_);
						common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
						return -1;
					}else{
						return 0;
					}
				}

				fire(attackWall);
				curAttackCount++;

				common.body_.isAlreadyAction_ = true;
			}
		}
		return 0;
	}
	/// アクティブスキル
	public int stateSkill_DoActive( int signal )
	{
		// Entry resets the counters and faces the watched target when either target point exists.
		// It then starts the skill motion with its voice and triggers the active skill at once.
		// Update only waits for that motion to end, or for another pattern to replace it, and then
		// returns to idle.
		switch (signal) {
		case PoliticMonsterUnionCommon.ENTRY_SIGNAL:
			common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
			common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + common.body_.hitTimingInit_;

			common.body_.tl_.clear ();
			common.body_.isAlreadyAction_ = false;

			if (common.brain_.PurposeTargetPoint != null || common.brain_.targetPointWatcher_.TargetPoint != null) {
				common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.targetPointWatcher_.WorldPosition);
			}

			common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_SKILL );

			//! スキルボイス
			SkillTableAccessor skillAccessor = Singleton<SkillTableAccessor>.Instance;
			common.body_.playHeroVoice(skillAccessor.getVoice(common.body_.UsingSkill), 1000);

			common.body_.actuateActiveSkill();
			break;
		case PoliticMonsterUnionCommon.UPDATE_SIGNAL:
			common.brain_.step();
			common.body_.tl_.step();

			//! 現在は一番長いモーション＝自然停止であるようにしてある
			if( (common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_SKILL && common.body_.AnimationController.isMotionEnd) 
				|| common.body_.getNowPtn() != PoliticMonsterUnionCommon.PatternEnum.PE_SKILL)
			{
				common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
				common.fsmSub_.transition( common.body_.stateEmpty_);
				common.fsm_.transition(common.body_.stateIdlingFunc_);
				common.body_.isAlreadyAction_ = false;

				break;
			}
			break;
		case PoliticMonsterUnionCommon.EXIT_SIGNAL:
			break;
		}
		return 0;
	}
	
	//! 壁を壊す系
	public int stateAttacking_BreakingWall( int signal )
	{
		// Runs the attack state while PassWalls holds a wall to break. Entry matches the plain
		// attack state except for three things: it clears the brain's ignore list, checks healers
		// only against opposite-side buildings and resets the jump flag.
		switch (signal) {
		case PoliticMonsterUnionCommon.ENTRY_SIGNAL:
			common.body_.resetFindPathOptionParameter ();

			// 状態遷移から来た時のみ、リセットが入る
			common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
			common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + common.body_.hitTimingInit_;
			common.body_.tl_.clear ();
			common.body_.isAlreadyAction_ = false;

			if((common.brain_.PurposeTargetPoint != null && (common.brain_.PurposeTargetPoint.Range & common.body_.AttackRange) == 0) // 定義された距離にいない を超えて攻撃してくる敵にマッチ（壁を超えて攻撃してくるかもしれないので
			   || common.brain_.targetPointWatcher_.TargetPoint == null) // 壁をこわせるかもしれないので
			{
				if (common.fsm_.equals(common.body_.stateDeadlyBombing_) == false)
				{
					common.fsm_.transition(common.body_.stateIdlingFunc_);
				}

				break;
			}
			// The ignore list is cleared only after the range check passes, so an entry that
			// aborts leaves it unchanged.
			common.brain_.clearIgnoreList();

			if (common.body_.isHealable() == true) {

				if (common.brain_.PurposeTargetPoint.IsHpFull == true) {

					common.body_.isAttack = true;
					common.fsm_.transition(common.body_.stateIdlingFunc_);

					break;
				}

				PoliticBuilding targetBuilding = common.brain_.PurposeObject as PoliticBuilding;
				if (targetBuilding != null) {
					if (targetBuilding.SideType == Side.getOpposite (common.body_.SideType)) {
						common.fsm_.transition (common.body_.stateIdlingFunc_);

						break;
					}
				}
			}

			common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.targetPointWatcher_.WorldPosition);

			attackAnimation();		//! 攻撃再生

			//! 攻撃ボイス
			DragonTableAccessor dragonAccessor = Singleton<DragonTableAccessor>.Instance;
			common.body_.playHeroVoice(dragonAccessor.getAttackVoice(common.body_.dragonId_), 200);
			common.body_.resetJumpFlag ();
			break;
		case PoliticMonsterUnionCommon.UPDATE_SIGNAL:
			common.brain_.step();
			common.body_.tl_.step();

			// 攻撃間に入るので、最初から
			if (common.body_.getNowPtn() != PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && common.brain_.receiveRequest() && common.body_.transitStateByBrainPurpose(true)) {
				break;
			}

			if(common.body_.AnimationController.isMotionEnd && common.body_.isCounterAttack) {
				common.body_.transitStateByBrainPurpose (false);
				common.body_.isCounterAttack = false;
			}

			if (common.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.MoveToGuide && !common.brain_.IsGuideAlive()) {
			        common.brain_.cancelGuideObj();
			}

			if (common.body_.monsterMgr_.isDroneNow(common.body_.summonUserId_) && common.brain_.guideObj_ != null) {

				common.fsmSub_.transition(common.body_.stateEmpty_);
				common.fsm_.transition (common.body_.stateIdlingFunc_);
				return 0;
			}
			// Only the first entry of PassWalls is attacked, and the list must hold at least one
			// wall when update runs. A destroyed wall is removed from the front, so the next one
			// takes its place.
			PoliticBuilding passWall = common.brain_.PassWalls [0];
			if (common.body_.isAlreadyAction_ == false) {
				if (common.body_.ope_.FrameCount >= common.body_.attackIntervalCounter_ && common.body_.attackInterval_ > 0) {

					if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && !common.body_.AnimationController.isMotionEnd) {
						break;
					}

					common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
					common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.hitTiming_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));

					//! 攻撃範囲にない
					if (common.body_.attackAbility_.canSingleAttack (common.body_.Position, common.brain_.targetPointWatcher_.TargetPoint) == false) {
						common.fsmSub_.transition (common.body_.stateAttacking_Moving_);
						break;
					}
					//! 攻撃対象の壁が破壊された
					if (passWall.IsDead) {
						// A destroyed front wall is dropped and the body moves on rather than
						// attacking again.
						common.brain_.PassWalls.RemoveAt(0);
						common.fsmSub_.transition ( common.body_.stateMovingFunc_);
						break;
					}
					// The body must also reach the wall's first target point. If it cannot, it
					// moves instead of attacking.
					if (common.body_.attackAbility_.canSingleAttack(common.body_.Position, passWall.getTargetPoints()[0]) == false) {
						//壁が破壊されてたら
						if (passWall.IsDead)  {
							//除外リストから取り出す
							common.brain_.PassWalls.RemoveAt(0);
						}
						//移動
						common.fsmSub_.transition (common.body_.stateMovingFunc_);
						break;
					}

					PoliticTargetPoint purposeTargetPoint = common.brain_.PurposeTargetPoint;
					PoliticTargetPoint targetPoint = common.brain_.targetPointWatcher_.TargetPoint;

					// 攻撃対象が突然いなくなっていたときは攻撃遷移前まで巻き戻り
					if(purposeTargetPoint == null || targetPoint == null)
					{
						common.fsmSub_.transition(common.body_.stateEmpty_);
						common.fsm_.transition (common.body_.stateIdlingFunc_);
						common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );

						return 0;
					}

					common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.targetPointWatcher_.WorldPosition);
					attackAnimation();

					//! 攻撃ボイス
					dragonAccessor = Singleton<DragonTableAccessor>.Instance;
					common.body_.playHeroVoice(dragonAccessor.getAttackVoice(common.body_.dragonId_), 200);
				}

				if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {

					common.body_.isAttack = true;
					common.fsmSub_.transition(common.body_.stateMovingFunc_);

					break;
				}

				// Shots in this state hit the front wall, not the purpose object.
				if (attackOrResearchWall(passWall) < 0) {
					return 0;
				}
				// 攻撃要請お迎え中に更新
				if (common.brain_.CurrentPurpose == PoliticBrains.MonsterBrain.Purpose.MoveToGuide && !common.brain_.IsGuideAlive()) {
				        common.brain_.cancelGuideObj();
				}

			} else {

				if (attackOrResearchWall (passWall) < 0) {
					return 0;
				}
			}

			//! 攻撃後1アニメ待ち →idleモーション１回再生後アイドルに移行
			if( common.body_.isAlreadyAction_ && common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && common.body_.AnimationController.isMotionEnd ) {
				common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );

				if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {

					common.fsm_.transition(common.body_.stateIdlingFunc_);
					common.fsmSub_.transition(common.body_.stateAttacking_FindingPath_);

					break;
				}

				common.body_.isAlreadyAction_ = false;
			}

			//! タゲ当たり判定不正対策のため(距離がない状態で攻撃)
			//! 	連続した攻撃終了後に岩やブロックなどの攻撃した場合が想定される
			//! 以上なら どっか行け
			if(common.brain_.PurposeTargetPoint != null && (common.brain_.PurposeTargetPoint.Range & common.body_.AttackRange) == 0 || (common.brain_.PurposeTargetPoint == null || common.brain_.PurposeTargetPoint.IsDead || common.brain_.targetPointWatcher_.TargetPoint == null))
			{
				// 移動からだと、接触判定と攻撃判定がずれて急に止まることがあるため待ちを追加
				if (common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && !common.body_.AnimationController.isMotionEnd)
				{
					break;
				}
				common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
				common.fsm_.transition(common.body_.stateResearch_);
				break;
			}

			// When the body reports a broken wall and the brain can plan a path, the next purpose
			// is chosen and path finding starts again.
			if (common.body_.IsWallBroken && common.brain_.requestPath()) {
				common.brain_.decideNextPurpose ();
				common.fsmSub_.transition (common.body_.stateAttacking_FindingPath_);
			}
			break;
		case PoliticMonsterUnionCommon.EXIT_SIGNAL:
			break;
		}

		return 0;
	}

}
