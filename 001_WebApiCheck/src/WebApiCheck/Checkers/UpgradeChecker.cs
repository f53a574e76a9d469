/*
 * Builds expectations for a building upgrade: the building's state, its attached labor house and
 * maker when it has them, and the current balance of the money type its grade costs. check always
 * compares buildings, and compares makers and labors only when load created them. load must run
 * before check.
 */
using System.Collections.Generic;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 建物強化.
	/// </summary>
	public class UpgradeChecker : IChecker
	{
		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private Dictionary<string, WebApiCheck.Models.Maker> clMakers_;
		private Dictionary<string, WebApiCheck.Models.Labor> clLabors_;
		private Dictionary<string, WebApiCheck.Models.DeckInfo> deckInfos_;
		/// <summary>強化に必要なリソース.
		/// key: リソース名, value: 残高
		/// </summary>
		private Dictionary<string, int> clChangedResources_;

		public UpgradeChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		/// <param name="pb"></param>
		public void load(PoliticBuilding pb)
		{
			clBuildings_ = new Dictionary<string, WebApiCheck.Models.Building>();
			var bldg = new WebApiCheck.Models.Building();
			bldg.loadByPoliticBuilding(pb);
			clBuildings_.Add(pb.UserBuildingId, bldg);

			// Labor and maker dictionaries stay null when they do not apply, and the null tests in
			// check rely on this.
			if (pb.HasAttachedLabor)
			{
				clLabors_ = new Dictionary<string, WebApiCheck.Models.Labor>();
				var pbLaborHouse = pb.AttachedLaborHouse;
				var d = new WebApiCheck.Models.Labor();
				d.loadByPoliticBuilding(pbLaborHouse);
				clLabors_.Add(pbLaborHouse.UserBuildingId, d);
			}

			if (null != pb.MoneyMaker)
			{
				clMakers_ = new Dictionary<string, WebApiCheck.Models.Maker>();
				var mk = new WebApiCheck.Models.Maker();
				mk.loadByPoliticBuilding(pb);
				clMakers_.Add(pb.UserBuildingId, mk);
			}

			clChangedResources_ = new Dictionary<string, int>();
			// An upgrading building looks up the grade id for NextGrade, an idle one for CurGrade.
			// For example, with CurGrade 2 and NextGrade 3, an upgrading building uses the cost
			// for 3, an idle one the cost for 2.
			string buildingGradeId
				= pb.IsNowUpgrading ? pb.getBuildingGradeId(pb.NextGrade) : pb.getBuildingGradeId(pb.CurGrade);

			PoliticMoney bgCost = PoliticBuildingManager.getBuildingGradeCost(buildingGradeId);

			UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(bgCost.moneyType_);
			// Only the wallet balance is stored, keyed by the money type's Name.
			clChangedResources_.Add(bgCost.moneyType_.Name, wallet.Value);
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			// Buildings are compared on every check; the optional sections follow the null state
			// set in load.
			Util.checkBuildings(clBuildings_, target["buildings"]);
			if(null != clMakers_)
				Util.checkMakers(clMakers_, target["makers"]);
			if(null != clLabors_)
				Util.checkLabors(clLabors_, target["labors"]);
		}
	}
}
