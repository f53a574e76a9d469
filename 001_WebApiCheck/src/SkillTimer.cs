/*
 * Value-type frame timer. setCount stores an absolute target frame from the battle's frame
 * counter. isCurrent is true while that frame is still ahead. gainProc, once the frame arrives,
 * runs either the skill's trap cancel or the stored action, then clears everything.
 */
using System;

public struct SkillTimer {

	PoliticObject		owner_;
	PoliticBattleMonsterOperator	mo_;
	
	int		cnt_;

	SkillParam		resetSkill_;
	Action			resetSkillProc_;
	
	public SkillTimer( PoliticObject owner ) {
		owner_ = owner;
		// -1 marks no timer running; gainProc ignores it.
		cnt_ = -1;
		resetSkillProc_ = null;
		resetSkill_ = null;
		
		if( null != PoliticMap.Instance.Battle ) {
			mo_ = PoliticMap.Instance.Battle.MonsterOperator;
		} else {
			mo_ = null;
		}
	}
	
	public void setCount( int cnt ) {
		if( null == mo_ ) {
			cnt_ = cnt;
		} else {
			// With FrameCount 100 and cnt 30, the target is 130, and isCurrent holds until frame
			// 130.
			cnt_ = mo_.FrameCount + cnt;
		}
	}
	
	public void setTimerSkill( SkillParam skill ) {
		resetSkill_ = skill;
	}
	
	public void setTimerProc( Action proc ) {
		resetSkillProc_ = proc;
	}
	
	public void init() {
		cnt_ = -1;
		resetSkillProc_ = null;
		resetSkill_ = null;
		
		if( null != PoliticMap.Instance.Battle ) {
			mo_ = PoliticMap.Instance.Battle.MonsterOperator;
		} else {
			mo_ = null;
		}
	}	
	
	public bool isCurrent() {
		
		if( null == mo_ ) {
			return false;
		}
	
		return cnt_ > mo_.FrameCount;
	}

	public void gainProc() {
		if( cnt_ >= 0 ) {
			if( mo_.FrameCount >= cnt_ ) {
				// A set skill takes precedence over the action; the action runs only when no skill
				// is set.
				if( null != resetSkill_ ){ 
					resetSkill_.cancelTrapSkill_( owner_, 99 );
			 	} else {
					resetSkillProc_();
				}
				cnt_ = -1;
				resetSkillProc_ = null;
				resetSkill_ = null;
			}
		}
	}
	
} // SkillTimer
