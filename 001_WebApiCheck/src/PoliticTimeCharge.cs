using System;

// A charge that fills over a time span (anima charge, dragon cure, quest BP) and reports when it is full.
public class PoliticTimeCharge
{
	public class EndChargeEvent
	{
		public PoliticTimeCharge Src { get; private set; }

		public EndChargeEvent(PoliticTimeCharge src)
		{
			Src = src;
		}
	}

	public event Action<EndChargeEvent> EndChargeHandler;

	public string Name { get; set; }
	public DateTimeRange ChargeTimeRange { get; private set; }
	public bool IsNowCharging { get; private set; }
	public bool IsEndCharge { get; private set; }
	public bool IsEndCutTime { get; private set; }
	// Gem paid by the last cutTime.
	public int UsedGemForCutTime { get; private set; }

	private static DateTime Now
	{
		get { return ServiceLocator<ClockTimer>.Instance.Date; }
	}

	public void setup()
	{
		IsEndCharge = false;
		IsEndCutTime = false;
	}

	public void clear()
	{
		EndChargeHandler = null;
		IsNowCharging = false;
		setup();
	}

	public void loadFromServer(DateTimeRange range, DateTime now)
	{
		ChargeTimeRange = range;
		IsNowCharging = now < range.EndAt;
		IsEndCharge = !IsNowCharging;
		IsEndCutTime = false;
	}

	public double RestSec
	{
		get { return IsNowCharging ? (ChargeTimeRange.EndAt - Now).TotalSeconds : 0.0; }
	}

	// Share of the charge already filled, 0 to 1.
	public float RestPercentage
	{
		get { return IsNowCharging ? ChargeTimeRange.getProgressPercentage(Now) : 1f; }
	}

	public int GemForCutTime
	{
		get
		{
			double sec = RestSec;
			return sec > 0.0 ? GemconvertTableCache.Instance.toGem(GemconvertTableCache.TargetTypeIds.Seconds, Math.Ceiling(sec)) : 0;
		}
	}

	// Ends the charge when its time is reached; true when it ended now.
	public bool checkEndCharge()
	{
		if (!IsNowCharging || Now < ChargeTimeRange.EndAt)
		{
			return false;
		}
		endCharge();
		return true;
	}

	// Pays gem from the user's wallet and cuts the charge's time to now; checkEndCharge, which each caller calls next
	// (while it still holds the charge), ends it.
	public void cutTime(UserDataHolder user, int gem)
	{
		if (!IsNowCharging)
		{
			return;
		}
		if (gem > 0)
		{
			user.Status.WalletGem.Value -= gem;
		}
		IsEndCutTime = true;
		UsedGemForCutTime = gem;
		ChargeTimeRange = DateTimeRange.makeByStartEndAt(ChargeTimeRange.StartAt, Now);
	}

	private void endCharge()
	{
		IsNowCharging = false;
		IsEndCharge = true;
		if (EndChargeHandler != null)
		{
			EndChargeHandler(new EndChargeEvent(this));
		}
	}
}
