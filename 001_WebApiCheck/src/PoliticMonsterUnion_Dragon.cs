/*
 * Supplies the dragon-type behavior for a monster union: the constructor points common.init and
 * action at this object, and Init must then run with the monster model before any state is used.
 * Init binds the model and its brain, reads the dragon's action node from the dragon table, seeds
 * the range-check countdown and publishes fire and the two attack states as delegates in common.
 * The attack and skill states share attack_wait_ and body_.isAlreadyAction_: each Invoke call
 * steps the brain, occasionally checks range, runs one attack or skill when the body is ready, and
 * leaves the state once the animation loops.
 */
using System;
using UnityEngine;
/// <summary>
/// PoliticMonsterUnion_Dragon class.
/// </summary>
public class PoliticMonsterUnion_Dragon : PoliticMonsterUnionBase, IMonsterUnionActionIF
{
    /// <summary>
    /// Name of the model node attacks are aimed from; fire falls back to a plain attack when the
    /// node is not found.
    /// </summary>
    private string actionNode_;

    public PoliticMonsterUnion_Dragon()
    {
        // The constructor only wires the delegates; nothing in common is set until Init runs.
        this.common.init = new PoliticMonsterUnionCommon.Init(Init);
        action = this;
    }

    public void Init( PoliticMonsterModel body )
    {
        this.common.monster = body;
        this.common.unionId_ = UnionId.Dragon;

		DragonTableAccessor	dragondata = Singleton<DragonTableAccessor>.Instance ;
		// Read from the dragon table using the body's dragonId_, so the body must already be set
		// by the line above.
		actionNode_ = dragondata.getAction_node( this.common.body_.dragonId_ );

		// Starting value of the countdown that decides when to re-check attack range, drawn from
		// the brain's random source.
		attack_wait_ = common.brain_.Random.Range( 1, 300 );

        this.common.fire_ = new PoliticMonsterModel.ModelAction(fire);  

        this.common.stateAttacking_Attacking_ = new FSMBase.State(stateAttacking_Attacking);          
        this.common.stateSkill_DoActive_ = new FSMBase.State(stateSkill_DoActive);  
        this.common.stateAttacking_BreakingWall_ = new FSMBase.State(stateAttacking_BreakingWall);
    }


    public void fire()
    {
        if (this.common.body_.isAlreadyAction_)
        {
            return;
        }

        // When the brain's target is a PoliticMonster and this body cannot heal, it posts a
        // cover-fire request and notifies the target that it is being targeted.
        PoliticMonster targetThreatdMonster = this.common.brain_.PurposeObject as PoliticMonster;
        if ( ( targetThreatdMonster != null ) && 
             ( !this.common.body_.isHealable() ) ) 
        {
            //ヒーラーにヘイト集めるよ☆
            var map = ServiceLocator<PoliticMap>.Instance;
            PoliticMonsterManager mm = map.MonsterManager;
            PoliticMonsterRequestBoard rb = mm.RequestBoard;
            rb.postCoverFireRequest(targetThreatdMonster, this.common.body_);
            targetThreatdMonster.notifyTargetedFunc_(this.common.body_);
        }

		Transform node = this.common.body_.findNode( actionNode_ ) ;
		if( node != null )
		{
			// The offset from the body position to the action node is passed to attack, so the
			// shot starts from that node.
			this.common.body_.attack(this.common.brain_.PurposeObject, this.common.brain_.PurposeTargetPoint.Id, node.position - this.common.body_.Position);
		}
		else
		{
			this.common.body_.attack(this.common.brain_.PurposeObject, this.common.brain_.PurposeTargetPoint.Id);
		}

        var snd = ServiceLocator<SoundPlayer>.Instance;
        // The attack sound plays after every attack, with or without the action node.
        snd.sePlay("nt_bat_016");
    }

	/// <summary>
	/// Shared by both states: it counts down once per Invoke call, and at -1 it triggers a range
	/// check and is re-seeded.
	/// </summary>
	int attack_wait_ ;
    
    /// <summary>
    /// Restart schedules the next attack, then either goes idle or faces the target; Invoke drives
    /// the attack loop. Any other signal is ignored, and the method always returns 0.
    /// </summary>
    public int stateAttacking_Attacking(int signal)
    {
        switch (signal)
        {
            case FSMBase.Restart:
                // Next attack frame is the current frame plus attackInterval_ times attackWait_
                // divided by the ATK_SP buff rate; for example, 60 × 1 / 1.5 gives 40 frames.
                // hitTiming_ is scaled the same way.
                this.common.body_.attackIntervalCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.attackInterval_ * this.common.body_.DamageParameter.accelParam_.attackWait_  / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));
                this.common.body_.hitTimingCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.hitTiming_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));
                this.common.body_.tl_.clear();
                this.common.body_.isAlreadyAction_ = false;

                // A healer whose target is already at full HP has nothing to do, so it returns to
                // idle.
                if (this.common.body_.isHealable() && this.common.brain_.PurposeTargetPoint.IsHpFull)
                {// チャンスが終わった
                    this.common.fsm_.transition(this.common.body_.stateIdlingFunc_);
                    break;
                }


                this.common.body_.nextRotate_ = this.common.body_.LookRotate_(this.common.brain_.PurposeTargetPoint.WorldPosition);
                this.common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK);
                break;

            case FSMBase.Invoke:
                this.common.brain_.step();
                this.common.body_.tl_.step();

                // When the brain accepts a new request and the body moves to another state, this
                // frame's attack logic is skipped.
                if (this.common.brain_.receiveRequest() && this.common.body_.transitStateByBrainPurpose(true))
                {
                    //何かしらの事情で他の攻撃に遷移する
                    break;                    
                }

                // The range check runs only when the countdown passes below zero; out of range and
                // not mid-action, the sub-state machine switches to moving toward the target.
                if (attack_wait_ < 0)
				{
					attack_wait_ = common.brain_.Random.Range( 1, 300 );
	                if (!this.common.body_.attackAbility_.canSingleAttack(this.common.body_.Position, this.common.brain_.PurposeTargetPoint))
	                {
                        if (!this.common.body_.isAlreadyAction_)
                        {
                            this.common.fsmSub_.transition(this.common.body_.stateAttacking_Moving_);
                            break;
                        }
	                }
				}
				else
				{
					attack_wait_--;
				}


                if (!this.common.body_.isAlreadyAction_)
                {
                    // A new attack cycle starts only at the scheduled frame, and never when
                    // attackInterval_ is 0 or less.
                    if (this.common.body_.ope_.FrameCount >= this.common.body_.attackIntervalCounter_ && this.common.body_.attackInterval_ > 0)
                    {
                        this.common.body_.attackIntervalCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.attackInterval_ * this.common.body_.DamageParameter.accelParam_.attackWait_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));
                        this.common.body_.hitTimingCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.hitTiming_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));

                        if (this.common.body_.isHealable() && this.common.brain_.PurposeTargetPoint.IsHpFull)
                        {// チャンスが終わったら、、
                            this.common.fsm_.transition(this.common.body_.stateIdlingFunc_);
                            break;
                        }

                        this.common.body_.nextRotate_ = this.common.body_.LookRotate_(this.common.brain_.PurposeTargetPoint.WorldPosition);
                        this.common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_ATTACK);
                    }

                    // isAlreadyAction_ makes each cycle fire at most once, until the animation
                    // loops.
                    if (this.common.body_.isReadyToFire())
                    {
                        this.fire();
                        this.common.body_.isAlreadyAction_ = true;
                    }
                }
                else if (this.common.body_.animationLoopCount_() != 0)
                {
                    this.common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_IDLE);

                    if (this.common.body_.isHealable() && this.common.brain_.PurposeTargetPoint.IsHpFull)
                    {// チャンスが終わったら、、
                        this.common.fsm_.transition(this.common.body_.stateIdlingFunc_);
                        break;
                    }

                    this.common.body_.isAlreadyAction_ = false;

                    if (this.common.body_.IsUsingActiveSkill)
                    {
                        this.common.fsmSub_.transition(this.stateSkill_DoActive);
                    }
                }
                break;
        }

        return 0;
    }

    /// <summary>
    /// Same timing and range logic as the attack state, but it plays the skill pattern and
    /// activates the active skill, then leaves both state machines once the animation loops.
    /// </summary>
    public int stateSkill_DoActive(int signal)
    {
        switch (signal)
        {
            case FSMBase.Restart:
                this.common.body_.attackIntervalCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.attackInterval_ * this.common.body_.DamageParameter.accelParam_.attackWait_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));
                this.common.body_.hitTimingCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.hitTiming_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));
                this.common.body_.tl_.clear();
                this.common.body_.isAlreadyAction_ = false;

                this.common.body_.nextRotate_ = this.common.body_.LookRotate_(this.common.brain_.PurposeTargetPoint.WorldPosition);
                this.common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_SKILL);
                break;

            case FSMBase.Invoke:
                this.common.brain_.step();
                this.common.body_.tl_.step();

                if (this.common.brain_.receiveRequest() && this.common.body_.transitStateByBrainPurpose(true))
                {
                    //何かしらの事情で他の攻撃に遷移する
                    break;                    
                }

                if (attack_wait_ < 0)
				{
					attack_wait_ = common.brain_.Random.Range( 1, 300 );
	                // This range check uses the brain's watched target point instead of
	                // PurposeTargetPoint.
	                if (!this.common.body_.attackAbility_.canSingleAttack(this.common.body_.Position, this.common.brain_.targetPointWatcher_.TargetPoint))
	                {
                          if (!this.common.body_.isAlreadyAction_)
                          {
                                this.common.fsmSub_.transition(this.common.body_.stateAttacking_Moving_);
                                break;
                          }
                    }
				}
				else
				{
					attack_wait_--;
				}

                if (!this.common.body_.isAlreadyAction_)
                {
                    if (this.common.body_.ope_.FrameCount >= this.common.body_.attackIntervalCounter_ && this.common.body_.attackInterval_ > 0)
                    {
                        this.common.body_.attackIntervalCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.attackInterval_ * this.common.body_.DamageParameter.accelParam_.attackWait_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));
                        this.common.body_.hitTimingCounter_ = this.common.body_.ope_.FrameCount + (int)(this.common.body_.hitTiming_ / this.common.body_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP));

                        if (this.common.body_.isHealable() && this.common.brain_.PurposeTargetPoint.IsHpFull)
                        {// チャンスが終わったら、、
                            this.common.fsm_.transition(this.common.body_.stateIdlingFunc_);
                            break;
                        }

                        this.common.body_.nextRotate_ = common.body_.LookRotate_(common.brain_.PurposeTargetPoint.WorldPosition);
                        this.common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_SKILL);
                    }
                    
                    if (this.common.body_.isReadyToFire())
                    {
                        // Runs the body's active skill instead of fire, so no cover-fire request
                        // or attack sound happens here.
                        this.common.body_.actuateActiveSkill();
                        this.common.body_.isAlreadyAction_ = true;
                    }
                }
                else if (this.common.body_.animationLoopCount_() != 0)
                {
                    this.common.body_.updateUnionAnimation(PoliticMonsterUnionCommon.PatternEnum.PE_IDLE);
                    // Empties the sub-state and sends the main state machine to idle, so the skill
                    // runs once per entry.
                    this.common.fsmSub_.transition(this.common.body_.stateEmpty_);
                    this.common.fsm_.transition(this.common.body_.stateIdlingFunc_);
                    this.common.body_.isAlreadyAction_ = false;
                }

                break;
        }

        return 0;
    }

    public int stateAttacking_BreakingWall(int signal)
    {
        // The dragon has no wall-breaking behavior of its own and uses the body's.
        return this.common.body_.stateAttacking_BreakingWall_(signal);
    }
}
