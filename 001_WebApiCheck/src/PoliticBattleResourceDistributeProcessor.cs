// Works out how much of each resource the attacker can take from the defending map: the stock of its money makers and tanks, times a share (a percent per resource in quests, a rate in PvP).
using System.Collections.Generic;

public class PoliticBattleResourceDistributeProcessor
{
	public int GoldMakerResourceCount { get; private set; }
	public int GoldTankResourceCount { get; private set; }
	public int ManaMakerResourceCount { get; private set; }
	public int ManaTankResourceCount { get; private set; }
	public int GranMakerResourceCount { get; private set; }
	public int GranTankResourceCount { get; private set; }

	// Ratios in percent of each stock.
	public void processQuest(int goldRatio, int manaRatio, int granRatio)
	{
		process(goldRatio / 100.0, manaRatio / 100.0, granRatio / 100.0);
	}

	// The same rate of every stock.
	public void processPvp(int originScore, double resourceRate)
	{
		process(resourceRate, resourceRate, resourceRate);
	}

	private void process(double goldRate, double manaRate, double granRate)
	{
		int goldMaker = 0, goldTank = 0, manaMaker = 0, manaTank = 0, granMaker = 0, granTank = 0;
		List<PoliticBuilding> buildings = ServiceLocator<PoliticMap>.Instance.BuildingManager.Buildings;
		for (int i = 0; i < buildings.Count; i++)
		{
			PoliticBuilding b = buildings[i];
			if (b == null || b.IsCurGradeZero)
			{
				continue;
			}
			goldMaker += share(b.GoldMaker != null ? b.GoldMaker.Value : 0, goldRate);
			manaMaker += share(b.ManaMaker != null ? b.ManaMaker.Value : 0, manaRate);
			granMaker += share(b.GranMaker != null ? b.GranMaker.Value : 0, granRate);
			goldTank += share(b.GoldTank != null ? b.GoldTank.Value : 0, goldRate);
			manaTank += share(b.ManaTank != null ? b.ManaTank.Value : 0, manaRate);
			granTank += share(b.GranTank != null ? b.GranTank.Value : 0, granRate);
		}
		GoldMakerResourceCount = goldMaker;
		GoldTankResourceCount = goldTank;
		ManaMakerResourceCount = manaMaker;
		ManaTankResourceCount = manaTank;
		GranMakerResourceCount = granMaker;
		GranTankResourceCount = granTank;
	}

	private static int share(int value, double rate)
	{
		return value > 0 && rate > 0.0 ? (int)(value * rate) : 0;
	}
}
