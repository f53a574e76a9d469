/*
 * Counts down to an end time and shows the remaining time in a SpriteText. setStartTime and
 * setEndTime only mark the object dirty. Update then converts both times onto the ClockTimer
 * server-seconds scale, and on every frame clamps the remaining seconds and rewrites the text when
 * the whole-second value changes. ProgressRate gives the elapsed share of the interval.
 */
using UnityEngine;
using System;

/// <summary>
/// SpriteTextを継承したTextLabelを引数に取るprocess
/// </summary>
public class TimeUpdateProcess : MonoBehaviour {

	private const float timeMinuteSecond_g = 60.0f;
	private const float timeHourSecond_g = 3600.0f;
	private const float timeDaySecond_g = 86400.0f;

	#region フィールド

	[SerializeField]
	protected SpriteText spriteText_;
	private bool isDirty_;

	private DateTime startTime_;
	private DateTime endTime_;

	private double startSec_;
	private double endSec_;
	private float intervalSec_;
	private float remainingSec_;

	private ClockTimer timer_;

	#endregion


	#region サードパーティーツール向けのスタティック関数
  /// <summary>
  /// EnhancedScrollのデリゲートのため、静的にしている
  /// </summary>
	public static string getRemainingSecondTimeText(float in_remainingSec)
	{
		return Singleton<TimeFormatter>.Instance.formatTimeSpan_DHMS_to_S(in_remainingSec);
	}
	#endregion

	#region プロパティ

	/// <summary>
	/// 0.0f ～ 1.0f
	/// </summary>
	public float ProgressRate
	{
		get
		{
			// A zero or negative interval, including before any time is set, reports 1 and avoids
			// dividing by zero; with interval 100 and 25 s left, the rate is 0.75.
			if(intervalSec_ <= 0.0f)	return 1.0f;
			return (intervalSec_ - remainingSec_) / intervalSec_;
		}
	}

	#endregion

	#region メソッド
	public virtual void clear() {
		if(this.spriteText_!=null) this.spriteText_.Text = string.Empty;
	}
	public void setStartTime( DateTime startTime )
	{
		startTime_ = startTime;
		isDirty_ = true;
	}
	public virtual void setEndTime( DateTime endTime )
	{
		endTime_ = endTime;
		isDirty_ = true;
	}
	#endregion

	#region Coreメソッド
	protected virtual void Awake()
	{
		isDirty_ = false;
	}
	protected virtual void Start() {
		this.spriteText_.Text = string.Empty;
	}

	protected virtual void Update()
	{
		// Start and end are turned into server-clock seconds once, on the next frame after either
		// one changes. Until the first change timer_ is null, so Update does nothing before then.
		if(isDirty_) {
			timer_ = ServiceLocator<ClockTimer>.Instance;
			var span = endTime_ - startTime_;

			intervalSec_ = (float)span.TotalSeconds;

			var serverDate = timer_.ServerDate;
			// e.g. fServerSec 1000 and a start 30 s after ServerDate give startSec_ 1030; with a
			// 60 s interval, endSec_ is 1090.
			startSec_ = timer_.fServerSec + (float)(startTime_ - serverDate).TotalSeconds;
			endSec_ = startSec_ + intervalSec_;

			isDirty_ = false;
		}

		if(timer_ == null) return;

		float oldSec = remainingSec_;
		remainingSec_ = Mathf.Clamp((float)(endSec_ - timer_.fServerSec), 0.0f, intervalSec_);
		// A drop from 59.9 to 59.2 keeps the text; a drop from 59.2 to 58.9 rewrites it.
		if((int)oldSec != (int)remainingSec_) {
			this.updateText(remainingSec_);
		}
	}

	private void updateText(float remainingSec) {
		string str = string.Empty;
		str = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(remainingSec_);
		if(this.spriteText_.Text != str) this.spriteText_.Text = str;
	}

	#endregion
}
