// Hands the battle's crystals (reward ids from the server) out to the defending buildings in turn; a crystal is paid out when its building is broken, or all at once by forceAllPayOut.
using System.Collections;
using System.Collections.Generic;

public class PoliticBattleRewardDistributeProcessor
{
	private readonly List<int> crystals_ = new List<int>();
	private readonly List<PoliticBuilding> holders_ = new List<PoliticBuilding>();
	private bool isForceAllPayOut_;

	// Gives crystal i to the i-th standing building (walls, obstacles and traps hold none), going round when there are more crystals.
	public void process(int[] crystals)
	{
		crystals_.Clear();
		holders_.Clear();
		isForceAllPayOut_ = false;
		List<PoliticBuilding> candidates = new List<PoliticBuilding>();
		foreach (PoliticBuilding b in ServiceLocator<PoliticMap>.Instance.BuildingManager.Buildings)
		{
			if (b != null && !b.IsCurGradeZero && !b.IsCategoryWall && !b.IsCategoryObstacle && !b.IsCategoryExObstacle && !b.IsCategoryTrap)
			{
				candidates.Add(b);
			}
		}
		if (crystals == null || candidates.Count == 0)
		{
			return;
		}
		for (int i = 0; i < crystals.Length; i++)
		{
			crystals_.Add(crystals[i]);
			holders_.Add(candidates[i % candidates.Count]);
		}
	}

	public void forceAllPayOut()
	{
		isForceAllPayOut_ = true;
	}

	private bool isPaid(int index)
	{
		return isForceAllPayOut_ || holders_[index] == null || holders_[index].IsDead;
	}

	// The crystals paid out so far.
	public ArrayList payOutIds()
	{
		ArrayList ret = new ArrayList();
		for (int i = 0; i < crystals_.Count; i++)
		{
			if (isPaid(i))
			{
				ret.Add(crystals_[i]);
			}
		}
		return ret;
	}

	// The user building id of the building that paid each crystal of payOutIds, in the same order.
	public ArrayList payoutBuidings()
	{
		ArrayList ret = new ArrayList();
		for (int i = 0; i < crystals_.Count; i++)
		{
			if (isPaid(i))
			{
				ret.Add(holders_[i] != null ? holders_[i].UserBuildingId : string.Empty);
			}
		}
		return ret;
	}
}
