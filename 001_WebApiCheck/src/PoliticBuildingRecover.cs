/*
 * Tracks the repair of a destroyed building with states None (intact), Broken, Delay and Recover.
 * startRecover enters Delay with a start time of Time.time plus the delay. update, called by its
 * owner, moves Delay to Recover once that time passes, then refreshes the time gauge until the
 * interval ends. At that point it plays the build-complete particle and sound and restores full HP
 * through setBroken(false). Trap, obstacle, broken guild, ex-obstacle and signboard buildings are
 * not breakable, and setBroken leaves them unchanged.
 */
using UnityEngine;
using Parameters = ParameterTable;

/**
 * 建物修理.
 */
public class PoliticBuildingRecover {
	/**
	 * 状態.
	 **/
	enum States
	{
		None = 0,

		/**
		 * 破壊状態.
		 */
		Broken,

		/**
		 * 回復開始前（仮にエフェクトを表示する目的）.
		 */
		Delay,

		/**
		 * 回復中.
		 */
		Recover,
	}

	/**
	 * 親.
	 **/
	PoliticBuilding building_;

	/**
	 * 回復開始時間.
	 **/
	float recoverStartSec_;

	/**
	 * 回復インターバル時間.
	 **/
	float recoverIntervalSec_;

	/**
	 * タイマーの終了時間.
	 */
	float recoverEndSec_;

	/**
	 * 状態.
	 */
	States state_;
	
	/**
	 * セットアップ.
	 **/
	public void setup(PoliticBuilding b) {
		this.building_ = b;
		this.state_ = States.None;
	}

	/**
	 * 壊せるかどうか.
	 */
	public bool IsBrokenable {
		get {
			return !this.building_.IsCategoryTrap
				&& !this.building_.IsCategoryObstacle
				&& !this.building_.IsBrokenGuildBuilding
				&& !this.building_.IsCategoryExObstacle
				&& !this.building_.IsCategorySignboard;
		}
	}
	
	/**
	 * プロパティ. 破壊状態であるか.
	 */
	public bool IsBroken {
		get {
			return this.building_.IsDead && this.IsBrokenable;
		}
	}
	
	/**
	 * 状態に従った破壊状態であるか.
	 */
	public bool IsBrokenState {
		get {
			return this.state_ == States.Broken;
		}
	}
	
	/**
	 * プロパティ. 回復中であるか.
	 */
	public bool IsRecovering {
		get {
			// Both Delay and Recover count as recovering.
			return this.state_ != States.Broken && this.state_ != States.None;
		}
	}

	/**
	 * 状態に従った破壊状態.
	 */
	public void setBrokenState(bool isBroken) {
		// Only the state changes here, whereas setBroken also sets HP and refreshes the gauge,
		// animation and side joints.
		if (isBroken) {
			this.state_ = States.Broken;
		}
		else {
			this.state_ = States.None;
		}
	}


	/**
	 * 破壊状態の設定.
	 **/
	public void setBroken(bool isBroken) {
		if (!IsBrokenable) {
			return;
		}
		
		if (isBroken) {
			this.building_.HpL = 0;
			this.state_ = States.Broken;
		}
		else {
			this.building_.HpL = this.building_.MaxHpL;
			this.state_ = States.None;
		}
		this.building_.updateTimeGauge();
		this.building_.updateAnimation();
		this.building_.updateSideJoint(true);
	}
	
	/**
	 * 回復を開始する.
	 **/
	public void startRecover(float delaySec, float intervalSec) {
		this.state_ = States.Delay;
		// Example: startRecover(2, 10) at Time.time 100 enters Recover on the first update at or
		// after 102 and ends 10 seconds after that update.
		this.recoverStartSec_ = Time.time + delaySec;
		this.recoverIntervalSec_ = intervalSec;
	}

	/**
	 * プロパティ. 回復終了済みかどうか.
	 */
	public bool IsEndRecover {
		get {
			return this.state_ == States.None;
		}
	}

	/**
	 * タイムゲージを更新.
	 */
	public void updateTimeGauge() {
		bool isPlay = this.state_ == States.Recover;
		if (!isPlay) {
			this.building_.stopTimeGauge(2);
			return;
		}

		var serverDate = ServiceLocator<ClockTimer>.Instance.ServerDate;
		// The range starts at the server date and spans the seconds left; outside Recover, gauge
		// slot 2 is stopped instead.
		var range = DateTimeRange.makeByStartAt(serverDate, this.recoverEndSec_ - Time.time);
		this.building_.playTimeGauge(range, 2, PoliticHudTimeGauge2.PresetBarId.Recover);
	}
	
	/**
	 * 更新.
	 **/
	public void update() {
		switch (this.state_) {
		case States.None:
		case States.Broken:
			return;
		case States.Delay:
			// 開始時刻を過ぎたので、回復を開始する
			if (this.recoverStartSec_ <= Time.time) {
				this.recoverEndSec_ = Time.time + this.recoverIntervalSec_;
				this.state_ = States.Recover;
			}
			break;
		case States.Recover:
			// 終了時刻ではないので、タイムゲージだけ更新する
			if (Time.time < this.recoverEndSec_) {
				this.building_.updateTimeGauge();
			}
			// 終了時刻を過ぎたので、復活させる
			else {
				this.building_.Decoration.playParticle(PoliticDecoration.Purpose.BuildComplete, this.building_.Position);
				ServiceLocator<SoundPlayer>.Instance.sePlaySolo(this.building_.Decoration.getSound(PoliticDecoration.Purpose.BuildComplete));
				// setBroken(false) sets the state back to None, which IsEndRecover reports as
				// finished.
				this.setBroken(false);
			}
			break;
		}
	}

}
