/*
 * Runs a hero union that fires a single shot per attack motion. Init registers its fire routine
 * and state handlers on the shared common object. The attack state waits out the interval,
 * restarts the motion and fires once when the body reports it ready. It then waits for the motion
 * to end before clearing isAlreadyAction_. The skill state follows the same interval-and-ready
 * pattern but triggers the active skill, and it checks reach again only after a random countdown.
 * Wall breaking is handed to the body's own handler.
 */
using UnityEngine;

// 通常攻撃を持ち、間に攻撃を挟めないタイプのユニオン
public class PoliticMonsterUnion_HeroNormal02 : PoliticMonsterUnionBase, IMonsterUnionActionIF
{
	private string actionNode_;			//攻撃処理を行うノード名
	/// <summary>
	/// Counts skill-state updates until reach is checked again. It is drawn from the brain's random
	/// source in Init and drawn again whenever it drops below zero.
	/// </summary>
	private int attack_wait_;

	// 初期化
	public PoliticMonsterUnion_HeroNormal02()
	{
		common.init = Init;
		action = this;
	}

	public void Init(PoliticMonsterModel body)
	{
		common.monster = body;
		common.unionId_ = UnionId.Hero;

		DragonTableAccessor dragonAccessor = Singleton<DragonTableAccessor>.Instance;
		actionNode_ = dragonAccessor.getAction_node(common.body_.dragonId_);
		attack_wait_ = common.brain_.Random.Range(1, 300);

		// デリゲートの登録
		common.fire_ = this.fire;
		common.stateAttacking_Attacking_ = this.stateAttacking_Attacking;
		common.stateSkill_DoActive_ = this.stateSkill_DoActive;
		common.stateAttacking_BreakingWall_ = this.stateAttacking_BreakingWall;
		
		common.body_.motionName.attackVariation = 3;
	}

	public void fire()
	{
		// Does nothing once this motion has already fired. The offset passed to attack is the
		// action node's world position minus the body position, the vector from body to node.
		// Without the node no offset is given. A sound effect plays on each shot.
		if (common.body_.isAlreadyAction_ == false) 
		{
			PoliticMonster monster = common.brain_.PurposeObject as PoliticMonster;
			if(monster != null && common.body_.isHealable() == false) {
				var map = ServiceLocator<PoliticMap>.Instance;
				var monsterManager = map.MonsterManager;
				var requestBoard = monsterManager.RequestBoard;
				requestBoard.postCoverFireRequest(monster, common.body_);

				monster.notifyTargetedFunc_(common.body_);
			}

			Transform node = common.body_.findNode(actionNode_);
			if (node != null) {
				common.body_.attack (common.brain_.PurposeObject, common.brain_.PurposeTargetPoint.Id, node.position - common.body_.Position);
			} else {
				common.body_.attack(common.brain_.PurposeObject, common.brain_.PurposeTargetPoint.Id);
			}

			//SE再生
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			soundPlayer.sePlay("nt_bat_016");
		}
	}
	
	/// 攻撃。撃ち合い手前
	public int stateAttacking_Attacking( int signal )
	{
		// The signal is shifted by SIGNEL_OFFSET and matched against the offset constants, while
		// the other handlers here switch on the raw signal.
		switch (signal + PoliticMonsterUnionCommon.SIGNEL_OFFSET) {
		case PoliticMonsterUnionCommon.ENTRY_SIGNAL_OFFSET:

			// 状態遷移から来た時のみ、リセットが入る
			common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
			common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + common.body_.hitTimingInit_;
			common.body_.tl_.clear ();
			common.body_.isAlreadyAction_ = false;
			// Entry clears the ignore list and faces the purpose target point directly, with no
			// range check before the attack motion starts. PurposeTargetPoint is read without a
			// null test.
			common.brain_.clearIgnoreList();

			common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.PurposeTargetPoint.WorldPosition);

			common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK);
			
			break;
		case PoliticMonsterUnionCommon.UPDATE_SIGNAL_OFFSET:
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

			if (common.body_.isAlreadyAction_ == false) {
				if (common.body_.ope_.FrameCount >= common.body_.attackIntervalCounter_ && common.body_.attackInterval_ > 0) {

					if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && !common.body_.AnimationController.isMotionEnd) {
						break;
					}

					common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
					common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.hitTiming_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));

					// A healer with a full-HP target goes idle before turning or restarting the
					// motion.
					if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {
						common.fsm_.transition(common.body_.stateIdlingFunc_);
						break;
					}

					// Reach is checked against the purpose target point here, while the exit check
					// below looks at the watched target.
					if (common.body_.attackAbility_.canSingleAttack (common.body_.Position, common.brain_.PurposeTargetPoint) == false) {

						common.fsmSub_.transition(common.body_.stateAttacking_Moving_);

						break;
					}
					common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.PurposeTargetPoint.WorldPosition);


					common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK);

				}

				// Only one shot per motion fires here. isReadyToFire takes no shot index, and
				// isAlreadyAction_ blocks further shots until the motion ends.
				if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && common.body_.isReadyToFire()) {
					fire();

					common.body_.isAlreadyAction_ = true;
				}
			}

			//! 攻撃後モーション待ち
			if( common.body_.isAlreadyAction_ && common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && common.body_.AnimationController.isMotionEnd ) {
				common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_IDLE);

				if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {

					common.fsm_.transition(common.body_.stateIdling_);
					break;
				}

				common.body_.isAlreadyAction_ = false;
			}

			//! タゲ当たり判定不正対策のため(距離がない状態で攻撃)
			//! 	連続した攻撃終了後に岩やブロックなどの攻撃した場合が想定される
			//! 以上なら どっか行け
			if(common.brain_.PurposeTargetPoint != null && (common.brain_.PurposeTargetPoint.Range & common.body_.AttackRange) == 0 || common.brain_.targetPointWatcher_.TargetPoint == null)
			{
				// 移動からだと、接触判定と攻撃判定がずれて急に止まることがあるため待ちを追加
				if (common.body_.getNowPtn() == PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK && !common.body_.AnimationController.isMotionEnd)
				{
					break;
				}

				// After any playing attack motion ends, a target out of reach or a lost watched
				// target sends the union to research with the idle pattern. A dead target is not
				// tested here.
				common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
				common.fsm_.transition(common.body_.stateResearch_);
			}
			break;
		case PoliticMonsterUnionCommon.EXIT_SIGNAL_OFFSET:
			break;
		}
		
		return 0;
	}
	
	/// アクティブスキル
	public int stateSkill_DoActive( int signal )
	{
		// Entry only faces the target and starts the skill motion. In update, the skill fires when
		// the body reports it ready, and the state ends after the animation has looped at least
		// once.
		switch (signal) {
		case PoliticMonsterUnionCommon.ENTRY_SIGNAL:

			// 状態遷移から来た時のみ、リセットが入る
			common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
			common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + common.body_.hitTimingInit_;
			common.body_.tl_.clear ();
			common.body_.isAlreadyAction_ = false;

			common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.PurposeTargetPoint.WorldPosition);

			common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_SKILL);


			break;
		case PoliticMonsterUnionCommon.UPDATE_SIGNAL:
			common.brain_.step();
			common.body_.tl_.step();

			if(common.brain_.receiveRequest() && common.body_.transitStateByBrainPurpose(true)){
				break;
			}

			//! 攻撃範囲じゃなければ
			if(attack_wait_ < 0) {
				// Reach is tested only once the countdown goes below zero, and then a new
				// countdown is drawn. For example, a countdown of 3 is decremented on four updates
				// and checked on the fifth. Moving away is skipped once the skill has fired.
				attack_wait_ = common.brain_.Random.Range(1, 300);
				if (common.body_.attackAbility_.canSingleAttack (common.body_.Position, common.brain_.targetPointWatcher_.TargetPoint) == false
				&& common.body_.isAlreadyAction_ == false) {

					common.fsmSub_.transition(common.body_.stateAttacking_Moving_);

					break;
				}
			}else{
				attack_wait_--;
			}

			if (common.body_.isAlreadyAction_ == false) {
				if (common.body_.ope_.FrameCount >= common.body_.attackIntervalCounter_ && common.body_.attackInterval_ > 0) {

					common.body_.attackIntervalCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.attackInterval_ * common.body_.DamageParameter.accelParam_.attackWait_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));
					common.body_.hitTimingCounter_ = common.body_.ope_.FrameCount + (int)(common.body_.hitTiming_ / common.body_.DamageParameter.base_.getBufRate (BuffCategory.ATK_SP));

					// This transition breaks, so rotation and the skill motion do not run
					// in the same frame.
					if (common.body_.isHealable() == true && common.brain_.PurposeTargetPoint.IsHpFull == true) {
						common.fsm_.transition(common.body_.stateIdlingFunc_);
						break;
					}

					common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.PurposeTargetPoint.WorldPosition);
					
					common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_SKILL);
				}

				if (common.body_.getNowPtn () == PoliticMonsterUnionCommon.PatternEnum.PE_SKILL 
					&& common.body_.isReadyToFire()) {

					// The skill fires once, and isAlreadyAction_ blocks further triggers until the
					// loop-count check below returns to idle.
					common.body_.actuateActiveSkill();
					common.body_.isAlreadyAction_ = true;
				}
			} else {
				// A non-zero loop count ends the skill state: the body goes to the idle pattern,
				// both machines reset and the action flag clears.
				if( common.body_.animationLoopCount_() != 0){
					common.body_.updateUnionAnimation( PoliticMonsterUnionCommon.PatternEnum.PE_IDLE );
					common.fsmSub_.transition(common.body_.stateEmpty_);
					common.fsm_.transition(common.body_.stateIdling_);
					common.body_.isAlreadyAction_ = false;
				}
			}
			break;
		case PoliticMonsterUnionCommon.EXIT_SIGNAL:
			break;
		}
		return 0;
	}

	/// <summary>
	/// No wall-breaking logic is kept in this union. The signal goes to the body's handler and its
	/// result is returned.
	/// </summary>
	public int stateAttacking_BreakingWall( int signal ){
		//本体側の壁破壊処理に任せる
		return common.body_.stateAttacking_BreakingWall_(signal);
	}
}
