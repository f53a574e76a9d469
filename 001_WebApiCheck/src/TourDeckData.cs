// The monster deck sent on an expedition (tour); while a tour is under way the deck is locked with that tour's mission and time window.
public class TourDeckData : DeckData
{
	public int missionId_;
	public long tourStartTime { get; private set; }
	public long tourEndTime { get; private set; }

	private bool isLockedTour_;

	public TourDeckData(string name, int maxSlotSize) : base(name, maxSlotSize)
	{
	}

	public override void LoadData(HashAccessor ha)
	{
		setMonsterIds(ha);
	}

	public override void Clear()
	{
		clearDeckData();
		releaseLockTour();
	}

	public void setLockTour(int missionId, long startTimeSecUnixUtc, long timeLimitSecUnixUtc)
	{
		missionId_ = missionId;
		tourStartTime = startTimeSecUnixUtc;
		tourEndTime = timeLimitSecUnixUtc;
		isLockedTour_ = true;
	}

	public void releaseLockTour()
	{
		isLockedTour_ = false;
		missionId_ = 0;
		tourStartTime = 0;
		tourEndTime = 0;
	}

	public bool isLockedTour()
	{
		return isLockedTour_;
	}

	// How many slots hold a monster.
	public int getSetMonsterNumInDeck()
	{
		return MonsterIds.FindAll(id => 0 < id).Count;
	}
}
