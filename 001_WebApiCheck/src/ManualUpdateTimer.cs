/*
 * A countdown timer that the caller drives. play sets the duration and callback, and each
 * update(deltaTime) subtracts elapsed time. The callback runs once, either when the remaining time
 * reaches zero or when stop is called with true.
 */
using UnityEngine;

public class ManualUpdateTimer {

	float remainingTime_;

	float interval_;

	/// <summary>コールバック.</summary>
	System.Action callback_;

	// ---------------------------------------------------------------- 
	// accessor
	// ---------------------------------------------------------------- 

	/// <summary>残り時間を取得する.</summary>
	public float RemainingTime {
		get{ return this.remainingTime_; }
	}

	/// <summary>終了判定.</summary>
	public bool IsFinish {
		get{ return 0 >= this.remainingTime_; }
	}

	/// <summary>経過時間を取得する.</summary>
	public float ProcessTime {
		get{ return this.interval_ - this.remainingTime_; }
	}
	
	/// <summary>開始時間と現在までの比率を返す.</summary>
	float Ratio {
		get{ return (this.interval_ - this.remainingTime_) / this.interval_; }
	}

	// ---------------------------------------------------------------- 
	// public function 
	// ---------------------------------------------------------------- 

	/// <summary>タイマーを止める.</summary>
	public void stop(bool isCallCallback) {
		this.remainingTime_ = 0;
		if(isCallCallback == true && null != this.callback_ ) {
			// The field is cleared before the call, so the callback fires at most once per play. A
			// play call made inside the callback keeps its new callback.
			System.Action callback = this.callback_;
			this.callback_ = null;
			callback ();
		}
	}

	/// <summary>アップデート.</summary>
	public void update(float deltaTime) {
		if ( false == this.IsFinish ) {
			// Clamping keeps RemainingTime at zero or above. For example, 0.3 left with a delta of
			// 0.5 gives 0.
			this.remainingTime_ = Mathf.Max(this.remainingTime_ - deltaTime, 0);
			if ( this.IsFinish && this.callback_ != null ) {
				System.Action callback = this.callback_;
				this.callback_ = null;
				callback ();
			}
		}
	}

	/// <summary>アップデート.</summary>
	public void update(float deltaTime, bool isCountUp ) {
		// This overload adds deltaTime to the remaining time, clamped at zero, and never runs the
		// callback.
		this.remainingTime_ = Mathf.Max( this.remainingTime_+deltaTime, 0 );
	}

	/// <summary>アップデートの設定.</summary>
	public void play(float second, System.Action callback) {
		this.remainingTime_ = second;
		this.interval_ = second;
		this.callback_ = callback;
	}
}
