/// <summary>
/// Holds the previous and current PvP class and classifies the change: a higher current number is
/// Up, a lower one is Down, an equal one is Remain. For example, last 3 and now 5 gives a
/// difference of -2, which is Up. The constructor maps unknown or beyond-maximum classes to -1.
/// Mode None returns before that, leaving both at 0. In other modes, when the normalised classes
/// differ and that mode's check against the stored class passes, the raw now value is written into
/// the own user's status.
/// </summary>
public struct PvPClassData
{
	public enum ClassEvent
	{
		Up,
		Down,
		Remain
	}

	public enum Mode
	{
		Login,
		Result,
		DebugResult,
		None
	}

	private int lastPvPClass;
	private int nowPvPClass;

	public PvPClassData(int last, int now, PvPClassData.Mode mode)
	{
		this = new PvPClassData();
		bool shouldStore = true;
		switch (mode)
		{
			case PvPClassData.Mode.Login:
				shouldStore = (now == UserDataHolder.Own.Status.PvpClass);
				break;
			case PvPClassData.Mode.Result:
				shouldStore = (last == UserDataHolder.Own.Status.PvpClass);
				break;
			case PvPClassData.Mode.DebugResult:
				break;
			case PvPClassData.Mode.None:
				return;
		}
		this.init();
		this.lastPvPClass = this.getPvpClass(last, mode);
		this.nowPvPClass = this.getPvpClass(now, mode);
		if (shouldStore && this.lastPvPClass != this.nowPvPClass)
		{
			UserDataHolder.Own.Status.PvpClass = now;
		}
	}

	private int getPvpClass(int pvpClass, PvPClassData.Mode mode)
	{
		if (UserStatus.IsClassUnknown(pvpClass) || UserStatus.IsOverMaxClass(pvpClass))
		{
			return -1;
		}
		else
		{
			return pvpClass;
		}
	}

	public PvPClassData.ClassEvent getClassEvent()
	{
		int classDiff = this.lastPvPClass - this.nowPvPClass;
		if (classDiff == 0)
		{
			return PvPClassData.ClassEvent.Remain;
		}
		if (classDiff <= 0)
		{
			return PvPClassData.ClassEvent.Up;
		}
		return PvPClassData.ClassEvent.Down;
	}

	public int getNowClass()
	{
		return this.nowPvPClass;
	}

	public int getLastClass()
	{
		return this.lastPvPClass;
	}

	private void init()
	{
		this.lastPvPClass = -1;
		this.nowPvPClass = -1;
	}
}
