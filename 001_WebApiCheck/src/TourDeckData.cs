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

	// A tour of tour/get_state ("daily" or "chara"): the monsters in its slots ("slot1".."slot6", or
	// "monster_slot1".. in data of ver 0, as TouringInfo reads them), and the lock while its mission is under way.
	public override void LoadData(HashAccessor ha)
	{
		if (ha == null)
		{
			return;
		}
		string slotKey = ha.hasKey("ver") && ha.getInt("ver") != 0 ? "slot" : "monster_slot";
		for (int i = 0; i < AvailableSlotSize; ++i)
		{
			MonsterIds[i] = ha.getInt(slotKey + (i + 1));
		}
		IsChanged = false;
		UpdatePrevMonsterIds();
		if (0 < ha.getInt("mission_id"))
		{
			setLockTour(ha.getInt("mission_id"), ha.getLong("start_time"), ha.getLong("end_time"));
		}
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
