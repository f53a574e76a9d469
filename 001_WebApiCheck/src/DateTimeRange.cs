/*
 * Holds an immutable start and end pair built through the static make methods, each of which also
 * caches EndAt minus StartAt in Interval. getProgressPercentage reports how far a moment lies
 * through that span, from 0 to 1.
 */
using System;
using UnityEngine;
/**
 * 開始と終了の日時を持つデータ型
*/
public struct DateTimeRange {
	/** 開始日時のみ指定 終了日時は同一 */
	public static DateTimeRange make(DateTime dateTime)
	{
		return DateTimeRange.makeByStartAt(dateTime, 0d);
	}
	
	/** 両方指定 */
	public static DateTimeRange makeByStartEndAt(DateTime startAt, DateTime endAt)
	{
		DateTimeRange dtr = new DateTimeRange();
		dtr.StartAt = startAt;
		dtr.EndAt = endAt;
		dtr.Interval = dtr.EndAt - dtr.StartAt;
		return dtr;
	}

	public static DateTimeRange makeByStartAt(DateTime startAt, double diffSec)
	{
		DateTimeRange dtr = new DateTimeRange();
		dtr.StartAt = startAt;
		dtr.EndAt = startAt.AddSeconds(diffSec);
		dtr.Interval = dtr.EndAt - dtr.StartAt;
		return dtr;
	}

	public static DateTimeRange makeByEndAt(DateTime endAt, double diffSec)
	{
		DateTimeRange dtr = new DateTimeRange();
		dtr.EndAt = endAt;
		// diffSec is subtracted, so a positive value puts StartAt before endAt.
		dtr.StartAt = endAt.AddSeconds(-diffSec);
		dtr.Interval = dtr.EndAt - dtr.StartAt;
		return dtr;
	}

	/** Range 開始 */
	public DateTime StartAt{ get; private set; }
	/** Range 終了 */
	public DateTime EndAt{ get; private set; }
	/** 期間 キャッシュ */
	public TimeSpan Interval{ get; private set; }


	// 以下 getter-- --
	/** 残り 進捗率 */
	public float getProgressPercentage(DateTime now)
	{
		if (now <= this.StartAt)
		{
			return 0f;
		}
		if (this.EndAt <= now)
		{
			return 1f;
		}
		
		// 秒数でフルゲージ、現在秒数で現在ゲージ
		long a;
		long b;
		a = this.Interval.Ticks;
		if (a == 0L)
		{
			return 0f;
		}
		b = (this.EndAt - now).Ticks;
		// The fraction remaining is subtracted from 1. For a 10:00 to 10:10 range with now at
		// 10:04, b is 6 minutes of ticks and a is 10, giving 0.4.
		return 1f - UnityEngine.Mathf.Clamp01((float)b / (float)a);
	}
}
