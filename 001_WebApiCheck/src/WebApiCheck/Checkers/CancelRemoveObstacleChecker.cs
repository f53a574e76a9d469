/*
 * Captures the expected state of one building before an obstacle removal is cancelled, and of its
 * labor house when one is given. It also stores the current balance of the money type in the
 * building's upgrade cost. check passes the building and labor expectations to Util with the
 * response's "buildings" and "labors" sections, so load must come first.
 */
using System.Collections.Generic;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// お邪魔物除去をキャンセルする種のチェッカー.
	/// </summary>
	public class CancelRemoveObstacleChecker : IChecker
	{
		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private Dictionary<string, WebApiCheck.Models.Labor> clLabors_;
		private Dictionary<string, int> clResources_;

		public CancelRemoveObstacleChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		public void load(PoliticBuilding pb, PoliticBuilding pLaborHouse)
		{
			clBuildings_ = new Dictionary<string, WebApiCheck.Models.Building>();
			var bldg = new WebApiCheck.Models.Building();
			bldg.loadByPoliticBuilding(pb);
			clBuildings_.Add(pb.UserBuildingId, bldg);

			// 労働
			clLabors_ = new Dictionary<string, WebApiCheck.Models.Labor>();
			// A null labor house leaves the labor dictionary empty rather than null, so check
			// still runs checkLabors, against an empty set.
			if (null != pLaborHouse)
			{
				var l = new WebApiCheck.Models.Labor();
				l.loadByPoliticBuilding(pLaborHouse);
				clLabors_.Add(pLaborHouse.UserBuildingId, l);
			}

			clResources_ = new Dictionary<string, int>();
			// The wallet is chosen by the cost's money type, and its balance is stored under that
			// type's Name.
			PoliticMoney cost = pb.UpgradeInfo.Cost;
			
			UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(cost.moneyType_);
			clResources_.Add(cost.moneyType_.Name, wallet.Value);
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkBuildings(clBuildings_, target["buildings"]);
			Util.checkLabors(clLabors_, target["labors"]);
		}
	}
}
