/*
 * Keeps a fixed array of timer slots for one owner, each counting battle frames until a skill's
 * trap effect, or a callback, is undone. addTimer fills the first slot that is not running, and
 * gainTimer checks every slot. A slot that has reached its frame cancels the skill's trap effect,
 * and then calls initialTrapSkill_ when no slot is still running. It then goes idle. Slots read
 * the frame counter through the battle's MonsterOperator and ask their parent list how many slots
 * are still running.
 */
using System;

public class SkillTimerList {

	public struct SkillTimer {

		private SkillTimerList parent_;
		private PoliticObject owner_;
		private PoliticBattleMonsterOperator mo_;
		/// <summary>
		/// -1 marks an idle slot; otherwise this is the frame number at which the slot expires.
		/// </summary>
		private int cnt_;
		private SkillParam resetSkill_;
		private Action resetSkillProc_;

		public SkillTimer(PoliticObject owner, SkillTimerList parent) {
			this.parent_ = parent;
			this.owner_ = owner;
			this.cnt_ = -1;
			this.resetSkillProc_ = null;
			this.resetSkill_ = null;
			if(null != PoliticMap.Instance.Battle) {
				this.mo_ = PoliticMap.Instance.Battle.MonsterOperator;
			}
			else {
				this.mo_ = null;
			}
		}

		public void setCount(int cnt) {
			if(null == this.mo_) {
				this.cnt_ = cnt;
			}
			else {
				// count is relative: with FrameCount 100 and cnt 30 the slot expires at frame 130.
				this.cnt_ = this.mo_.FrameCount + cnt;
			}
		}
		public void setTimerSkill(SkillParam skill) {
			this.resetSkill_ = skill;
		}
		public void setTimerProc(Action proc) {
			this.resetSkillProc_ = proc;
		}

		public void init() {
			this.cnt_ = -1;
			this.resetSkillProc_ = null;
			this.resetSkill_ = null;
			if(null != PoliticMap.Instance.Battle) {
				this.mo_ = PoliticMap.Instance.Battle.MonsterOperator;
			}
			else {
				this.mo_ = null;
			}
		}
		public bool isCurrent() {
			if(null == this.mo_) return false;
			// An idle slot, with cnt_ -1, is never current.
			return (this.mo_.FrameCount < this.cnt_);
		}
		public void gainProc() {
			if(0 > this.cnt_) return;

			if(this.mo_.FrameCount >= this.cnt_) {
				if(null != this.resetSkill_) {
					this.resetSkill_.cancelTrapSkill_(this.owner_, 99);
					// This slot is already past its frame, so the count covers only other slots.
					if(1 > this.parent_.isRemainCnt()) {
						this.resetSkill_.initialTrapSkill_(this.owner_, 99);
					}
				}
				else {
					this.resetSkillProc_();
				}
				this.cnt_ = -1;
				this.resetSkillProc_ = null;
				this.resetSkill_ = null;
			}
		}
	}

	public static int COOP_MAX_SKILL = 24;

	public SkillTimer[] timer_;

	public SkillTimerList(int num, PoliticObject owner) {
		this.timer_ = new SkillTimer[num];
		for(int i = 0; i < this.timer_.Length; ++i) {
			this.timer_[i] = new SkillTimer(owner, this);
		}
	}
	public int isRemainCnt() {
		int n = 0;
		for(int i = 0; i < this.timer_.Length; ++i) {
			if(this.timer_[i].isCurrent()) ++n;
		}
		return n;
	}
	public void resetTimer() {
		for(int i = 0; i < this.timer_.Length; ++i) {
			this.timer_[i].init();
		}
	}
	/// <summary>
	/// When every slot is running, the new timer is dropped.
	/// </summary>
	public void addTimer(SkillParam skill, int count) {
		for(int i = 0; i < this.timer_.Length; ++i) {
			if(false == this.timer_[i].isCurrent()) {
				// A slot that expired but was not yet gained is cancelled once the new timer runs,
				// so the new skill's effect is not reset to the initial state.
				SkillTimer expired = this.timer_[i];
				this.timer_[i].init();
				this.timer_[i].setCount(count);
				this.timer_[i].setTimerSkill(skill);
				expired.gainProc();
				break;
			}
		}
	}
	public void gainTimer() {
		for(int i = 0; i < this.timer_.Length; ++i) {
			this.timer_[i].gainProc();
		}
	}
}
