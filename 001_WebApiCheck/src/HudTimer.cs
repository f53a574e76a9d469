/*
 * Wraps a ManualUpdateTimer that advances only through explicit update(dt) calls, and shows the
 * remaining time as minutes and seconds, turning red once it reaches the alert threshold. The
 * pause flag blocks updates without altering the timer itself.
 */
using UnityEngine;
using System;

public class HudTimer : MonoBehaviour
{
	[SerializeField]
	private SpriteText text_;
	private float alertTime_;
	private bool isPause_;

	private ManualUpdateTimer timer_ = new ManualUpdateTimer();

	public string timeText
	{
		get
		{
			return text_.Text;
		}
		private set
		{
			text_.Text = value;
		}
	}

	public bool IsFinish
	{
		get { return timer_.IsFinish; }
	}

	public float RemainingTime
	{
		get { return timer_.RemainingTime; }
	}

	public float ProcessTime
	{
		get { return timer_.ProcessTime; }
	}

	public bool isPaused
	{
		get { return isPause_; }
	}


	void Awake()
	{
		timer_ = new ManualUpdateTimer();
		isPause_ = false;
	}

	public void play(float second, float alertTime, System.Action callback)
	{
		alertTime_ = alertTime;

		timer_.play(second, callback);
		updateText();

		isPause_ = false;
	}

	/// <summary>
	/// Resumes from where pause stopped; the timer is not restarted.
	/// </summary>
	public void play()
	{
		isPause_ = false;
	}

	public void pause()
	{
		isPause_ = true;
	}

	public void stop(bool isCallCallback)
	{
		timer_.stop(isCallCallback);
		updateText();
	}

	public void update(float dt)
	{
		// A finished timer is not advanced here; the count-up overload below skips this check and
		// keeps updating.
		if (isPause_ || timer_.IsFinish) return;
		timer_.update(dt);
		updateText();
	}
	public void update(float dt, bool isCountUp)
	{
		if (isPause_) return;
		timer_.update(dt, isCountUp);
		updateText();
	}

	void updateText()
	{
		// Floored for display, so 9.7 seconds left shows as 9 seconds.
		int remainTime = Mathf.FloorToInt(timer_.RemainingTime);

		TimeSpan ts = new TimeSpan(0, 0, remainTime);

		Color col;
		// Compared against the unfloored value; with alertTime 10 the text turns red at 10.0
		// seconds and below.
		if (alertTime_ >= timer_.RemainingTime)	col = new Color(1f, 0.3f, 0.3f, 1f);
		else									col = Color.white;


		text_.Text	= Singleton<TimeFormatter>.Instance.formatTimeSpan_HMS_toMS(ts);
		text_.Color	= col;
	}
}
