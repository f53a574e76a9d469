using System;

// A level that rises by timed upgrades: an upgrade started to the next level ends when its time is reached.
public class PoliticTimeLevel
{
	public class EndUpgradeEvent
	{
		public PoliticTimeLevel Src { get; private set; }
		public int OldLevel { get; private set; }

		public EndUpgradeEvent(PoliticTimeLevel src, int oldLevel)
		{
			Src = src;
			OldLevel = oldLevel;
		}
	}

	public event Action<EndUpgradeEvent> EndUpgradeHandler;

	public string Name { get; set; }
	public int Level { get; private set; }
	public DateTimeRange BuildupTimeRange { get; private set; }
	public bool IsNowUpgrading { get; private set; }
	public bool IsEndUpgrade { get; private set; }
	public bool IsEndCutTime { get; private set; }
	// Gem paid by the last cutTime.
	public int UsedGemForCutTime { get; private set; }
	public EndUpgradeEvent LastEndUpgradeEvent { get; private set; }

	private static DateTime Now
	{
		get { return ServiceLocator<ClockTimer>.Instance.Date; }
	}

	// The time an upgrade that takes sec seconds from now ends at, in whole server seconds as the server counts it
	// from the time the client acted at.
	public static DateTime getFinishTimeDate(double sec)
	{
		return ServiceLocator<ClockTimer>.Instance.ServerDate.AddSeconds(sec);
	}

	public void setup()
	{
		IsEndUpgrade = false;
		IsEndCutTime = false;
		LastEndUpgradeEvent = null;
	}

	public void clear()
	{
		EndUpgradeHandler = null;
		IsNowUpgrading = false;
		setup();
	}

	public void resetLevel(int level)
	{
		Level = level;
		IsNowUpgrading = false;
	}

	// With keepLevel the level stays when the time ends (a plain countdown).
	private bool keepLevel_;

	// level is the level now held; an upgrade is running while the range has not ended at now. A countdown runs until a
	// check ends it: one already over at now ends at the first check, which tells of its end (a tour that ended away).
	public void loadFromServer(int level, DateTimeRange range, DateTime now, bool keepLevel = false)
	{
		keepLevel_ = keepLevel;
		Level = level;
		BuildupTimeRange = range;
		IsNowUpgrading = keepLevel || now < range.EndAt;
		IsEndUpgrade = false;
		IsEndCutTime = false;
	}

	public void startUpgrade(int nextLevel, DateTimeRange range)
	{
		keepLevel_ = false;
		Level = nextLevel - 1;
		BuildupTimeRange = range;
		IsNowUpgrading = true;
		IsEndUpgrade = false;
		IsEndCutTime = false;
	}

	// The upgrade stops now: its range ends now, as the server keeps it.
	public void cancelUpgrade()
	{
		BuildupTimeRange = DateTimeRange.makeByStartEndAt(BuildupTimeRange.StartAt, ServiceLocator<ClockTimer>.Instance.ServerDate);
		IsNowUpgrading = false;
		IsEndUpgrade = false;
	}

	public double RestSec
	{
		get { return IsNowUpgrading ? (BuildupTimeRange.EndAt - Now).TotalSeconds : 0.0; }
	}

	// Share of the upgrade time already past, 0 to 1.
	public float RestPercentage
	{
		get { return IsNowUpgrading ? BuildupTimeRange.getProgressPercentage(Now) : 1f; }
	}

	public int GemForCutTime
	{
		get
		{
			double sec = RestSec;
			return sec > 0.0 ? GemconvertTableCache.Instance.toGem(GemconvertTableCache.TargetTypeIds.Seconds, Math.Ceiling(sec)) : 0;
		}
	}

	// Ends the upgrade when its time is reached; true when it ended now.
	public bool checkEndUpgrade()
	{
		if (!IsNowUpgrading || Now < BuildupTimeRange.EndAt)
		{
			return false;
		}
		endUpgrade();
		return true;
	}

	// Pays gem from the user's wallet and ends the upgrade at once.
	public void cutTime(UserDataHolder user, int gem)
	{
		if (!IsNowUpgrading)
		{
			return;
		}
		if (gem > 0)
		{
			user.Status.WalletGem.Value -= gem;
		}
		IsEndCutTime = true;
		UsedGemForCutTime = gem;
		// It ends now, as the server keeps it.
		BuildupTimeRange = DateTimeRange.makeByStartEndAt(BuildupTimeRange.StartAt, ServiceLocator<ClockTimer>.Instance.ServerDate);
		endUpgrade();
	}

	private void endUpgrade()
	{
		int oldLevel = Level;
		IsNowUpgrading = false;
		IsEndUpgrade = true;
		if (!keepLevel_)
		{
			Level = oldLevel + 1;
		}
		LastEndUpgradeEvent = new EndUpgradeEvent(this, oldLevel);
		if (EndUpgradeHandler != null)
		{
			EndUpgradeHandler(LastEndUpgradeEvent);
		}
	}
}
