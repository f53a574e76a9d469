/*
 * Ties a charm to its building and prices its sale at half the current grade's upgrade cost, in
 * the same currency, with integer halving (101 becomes 50).
 */
using UnityEngine;

public class PoliticBuildingCharm : PoliticBuildingComponent
{
	public PoliticBuilding Building { get; private set; }
	public void setup( PoliticBuilding building )
	{
		Building = building;
	}

	public PoliticMoney PriceForSell
	{
		get
		{
			PoliticMoney upgradeCost = Building.getUpgradeInfo(Building.CurGrade).Cost;
			return new PoliticMoney() { moneyType_ = upgradeCost.moneyType_, amount_ = upgradeCost.amount_ / 2 };
		}
	}
}
