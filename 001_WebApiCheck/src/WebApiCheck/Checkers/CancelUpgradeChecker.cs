/*
 * Builds expectations for cancelling a building upgrade. A building at grade zero is expected to
 * be removed; any other building is expected to remain with its current state. Labor and maker
 * entries are added when they apply. check runs each Util comparison only for the expectations
 * that load created, matching each one to its own response section, so load must run before check.
 */
using System.Collections.Generic;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// アップグレード中止チェッカー。
	/// </summary>
	public class CancelUpgradeChecker : IChecker
	{
		private Dictionary<string, string> clRemovedBuildings_;
		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private Dictionary<string, WebApiCheck.Models.Maker> clMakers_;
		private Dictionary<string, WebApiCheck.Models.Labor> clLabors_;
		private Dictionary<string, WebApiCheck.Models.DeckInfo> deckInfos_;

		private Dictionary<string, int> clResources_;

		public CancelUpgradeChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		/// <param name="pb"></param>
		public void load(PoliticBuilding pb, PoliticBuilding pLaborHouse)
		{
			// At grade zero the building is expected in the removed list, keyed "0", instead of
			// the buildings list, so only one of the two dictionaries is set.
			if (pb.IsCurGradeZero)
			{
				clRemovedBuildings_ = new Dictionary<string, string>();
				clRemovedBuildings_.Add("0", pb.UserBuildingId);
			}
			else
			{
				clBuildings_ = new Dictionary<string, WebApiCheck.Models.Building>();
				var bldg = new WebApiCheck.Models.Building();
				bldg.loadByPoliticBuilding(pb);
				clBuildings_.Add(pb.UserBuildingId, bldg);
			}

			// 労働
			clLabors_ = new Dictionary<string, WebApiCheck.Models.Labor>();
			// Labors are always checked: a null labor house leaves an empty dictionary, not null.
			if (null != pLaborHouse)
			{
				var l = new WebApiCheck.Models.Labor();
				l.loadByPoliticBuilding(pLaborHouse);
				clLabors_.Add(pLaborHouse.UserBuildingId, l);
			}

			// マネ関連の.
			if (null != pb.MoneyMaker)
			{
				clMakers_ = new Dictionary<string, WebApiCheck.Models.Maker>(1);
				var up = new WebApiCheck.Models.Maker();
				up.loadByPoliticBuilding(pb);
				clMakers_.Add(pb.UserBuildingId, up);
			}

			clResources_ = new Dictionary<string, int>();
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
			// Each null test matches a branch in load, so check reads only the response sections
			// that load prepared.
			if (null != clRemovedBuildings_)
				Util.checkRemovedBuildings(clRemovedBuildings_, target["removed_buildings"]);
			if (null != clBuildings_)
				Util.checkBuildings(clBuildings_, target["buildings"]);
			if (null != clMakers_)
				Util.checkMakers(clMakers_, target["makers"]);
			if (null != clLabors_)
				Util.checkLabors(clLabors_, target["labors"]);
		}
	}
}
