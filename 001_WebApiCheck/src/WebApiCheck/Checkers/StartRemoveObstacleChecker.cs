/*
 * Captures, before an obstacle removal starts, the expected state of the building and, when it has
 * one, its attached labor house. It also records the balance of the money type in the building's
 * upgrade cost. check compares the building with the response's "buildings" section, and the
 * labors only when a labor house was attached.
 */
using System.Collections.Generic;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// お邪魔物除去を開始する時のチェッカー.
	/// </summary>
	public class StartRemoveObstacleChecker : IChecker
	{
		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private Dictionary<string, WebApiCheck.Models.Labor> clLabors_;
		private Dictionary<string, int> clResources_;

		public StartRemoveObstacleChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		public void load(PoliticBuilding pb)
		{
			clBuildings_ = new Dictionary<string, WebApiCheck.Models.Building>();
			var bldg = new WebApiCheck.Models.Building();
			bldg.loadByPoliticBuilding(pb);
			clBuildings_.Add(pb.UserBuildingId, bldg);

			// Unlike the cancel checkers, clLabors_ is created only when a labor house is
			// attached; otherwise it stays null and check skips the labors.
			if (pb.HasAttachedLabor)
			{
				clLabors_ = new Dictionary<string, WebApiCheck.Models.Labor>();
				var pbLaborHouse = pb.AttachedLaborHouse;
				var lb = new WebApiCheck.Models.Labor();
				lb.loadByPoliticBuilding(pbLaborHouse);
				clLabors_.Add(pbLaborHouse.UserBuildingId, lb);
			}

			clResources_ = new Dictionary<string, int>();
			// The current balance is read from the wallet of the cost's money type and stored
			// under that type's Name.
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
			if(null != clLabors_)
				Util.checkLabors(clLabors_, target["labors"]);
		}
	}
}
