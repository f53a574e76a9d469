/*
 * Pairs a money type with an amount, built from the first cost listed for a building grade.
 */
using UnityEngine;

public struct PoliticMoney
{
	public DataModel.MoneyType	moneyType_;
	public int					amount_;

	public PoliticMoney(DataModel.MoneyType moneyType , int amount )
	{
		moneyType_ = moneyType;
		amount_ 	= amount;
	}

	public static PoliticMoney getByBuilding_gradeTable( string buildingGradeId )
	{
		int lv 	=  0;

		PoliticMoney pm;
		pm = new PoliticMoney();

		Building_gradeTableAccessor 	bgta = Singleton<Building_gradeTableAccessor>.Instance;
		ParameterTable.Array 			ary = bgta.getCostTypes(buildingGradeId);
		// With no cost types, the default is returned: the default money type and an amount of 0.
		if( ary == null )
			return pm;


		if( ary != null && ary.Count > lv )
		{
			string moneyStr = (string)ary[lv];
			pm.moneyType_	= DataModel.MoneyType.getByName(moneyStr);
			

			var bta 		= Singleton<BuildingTableAccessor>.Instance;
			// The building id is the first two underscore-separated parts of the grade id, so
			// "a_b_3" gives "a_b".
			var parts 		= buildingGradeId.Split('_');
			var buildingId 	= parts[0] + "_" + parts[1];
			var categoryId 	= bta.getCategoryId(buildingId);
			if( (int)categoryId == (int)PoliticBuildingCategory.BuilderHouse )
			{
				//右クリック時のみ正確なので●金額を表示する建物だけ注意すること（灰色で●金額を表示する時は使わないように）
				Gem_for_builderTableAccessor bft 	= Singleton<Gem_for_builderTableAccessor>.Instance;


				var buildingManager 				= ServiceLocator<PoliticMap>.Instance.BuildingManager;
				int labors							= buildingManager.LaborHouses.Count;

				// Builder houses are priced by how many labor houses exist: with 2 already built,
				// the key is "3".
				pm.amount_ = (int)bft.getGem( "" + (labors+1) );
			}
			else
			{
				// The cast expects the stored value to be a double, which is then truncated into
				// an int.
				pm.amount_ = (int)(double)bgta.getCostAmounts(buildingGradeId)[ lv ];
			}
		}


		return pm;
	}
}
