/*
 * load records the building's user id under key "0" of removed_buildings, along with the wallet
 * for the sale price's currency. check then requires the server's removed_buildings to hold the
 * same id under each recorded key, or it fails with code 3003.
 */
using System.Collections;
using DataModel;

namespace WebApiCheck.Checkers
{
	public class HomeMapSellChecker : IChecker
	{
		private const string key_resources_g = "resources";
		private const string key_removedBuildings_g = "removed_buildings";

		private HashAccessor clHash_;

		public HomeMapSellChecker() {}

		public void load( PoliticBuilding building )
		{
			PoliticMoney price = building.Charm.PriceForSell;
			clHash_ = new HashAccessor(
				new Hashtable(){
					{key_resources_g, UserDataHolder.Own.Status.walletToCheckerFormat( price.moneyType_ )},
					{key_removedBuildings_g, new Hashtable(){{"0", building.UserBuildingId}} }
				}
			);
		}

		public void check( CheckedResult cr )
		{
			HashAccessor svHash = cr.TargetAccessor;

			Util.checkRemovedBuildings( clHash_[key_removedBuildings_g], Util.getHashAccessor( svHash, key_removedBuildings_g ) );
		}
	}
}
