// The game's clock: server time taken from the last server_time (setTime) and carried on by a monotonic timer,
// unix-time helpers (UTC), and error notifiers called when the device clock is turned back while a restart is allowed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using UnityEngine;

public class ClockTimer : MonoBehaviour
{
	public delegate void ErrorNotifer(string api, string error, bool hasConnection);

	public static readonly DateTime unixEpoch_g = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	// How far (seconds) the device clock may fall behind the monotonic timer before it counts as turned back.
	private const double minusTickRangeSec_g = 60.0;

	private long serverBaseSec_ = 0L;
	private readonly Stopwatch elapsed_ = Stopwatch.StartNew();
	private DateTime deviceBase_ = DateTime.UtcNow;
	private bool restartable_ = false;
	private bool notified_ = false;
	private readonly List<ErrorNotifer> errorNotifers_ = new List<ErrorNotifer>();

	// While any bit is set (bit 0: a battle is running), a turned-back device clock is not reported.
	public uint MinusTickRangeMaskBits { get; set; }

	// While the under-attack report is shown, a turned-back device clock is not reported.
	public bool IsUnderAttackReport { get; set; }

	public static long getUnixTime(DateTime date)
	{
		return (long)(date.ToUniversalTime() - unixEpoch_g).TotalSeconds;
	}

	public static DateTime getDateTimeByUnixTime(double unixTime)
	{
		return unixEpoch_g.AddSeconds(unixTime);
	}

	// Reads "yyyy-MM-dd HH:mm:ss" (or any invariant date text) as UTC.
	public static DateTime getDateTimeByString(string text)
	{
		return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
	}

	public void setTime(long unixTime)
	{
		serverBaseSec_ = unixTime;
		elapsed_.Reset();
		elapsed_.Start();
		deviceBase_ = DateTime.UtcNow;
		notified_ = false;
	}

	public void setRestartable(bool restartable)
	{
		restartable_ = restartable;
	}

	public void addErrorNotifer(ErrorNotifer notifer)
	{
		if (null != notifer && !errorNotifers_.Contains(notifer))
		{
			errorNotifers_.Add(notifer);
		}
	}

	public double fServerSec
	{
		get { return serverBaseSec_ + elapsed_.Elapsed.TotalSeconds; }
	}

	public long ServerSec
	{
		get { return (long)fServerSec; }
	}

	public DateTime ServerDate
	{
		get { return getDateTimeByUnixTime(ServerSec); }
	}

	// The server time with its fraction of a second.
	public DateTime Date
	{
		get { return getDateTimeByUnixTime(fServerSec); }
	}

	// The device clock in unix seconds.
	public long DeviceSec
	{
		get { return getUnixTime(DateTime.UtcNow); }
	}

	public bool isTimeEndByServerSec(long endAt)
	{
		return endAt <= ServerSec;
	}

	public string formatForDebug(DateTime date)
	{
		return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
	}

	void Update()
	{
		double deviceElapsed = (DateTime.UtcNow - deviceBase_).TotalSeconds;
		if (deviceElapsed - elapsed_.Elapsed.TotalSeconds >= -minusTickRangeSec_g)
		{
			return;
		}
		if (notified_ || !restartable_ || 0u != MinusTickRangeMaskBits || IsUnderAttackReport)
		{
			return;
		}
		notified_ = true;
		foreach (ErrorNotifer notifer in errorNotifers_.ToArray())
		{
			notifer("clock", "minus_tick", true);
		}
	}
}
