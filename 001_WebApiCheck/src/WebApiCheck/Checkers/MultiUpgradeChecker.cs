/*
 * Builds expectations for upgrading several buildings at once, all keyed by UserBuildingId. These
 * cover each building's state, the labor house attached to any building that has one, and maker
 * state for buildings with a MoneyMaker. check compares all three dictionaries with the response's
 * "buildings", "makers" and "labors" sections. load creates the dictionaries even when they are
 * empty, so it must run first.
 */
using System.Collections.Generic;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 建物再強化.
	/// </summary>
	public class MultiUpgradeChecker : IChecker
	{
		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private Dictionary<string, WebApiCheck.Models.Maker> clMakers_;
		private Dictionary<string, WebApiCheck.Models.Labor> clLabors_;
		private Dictionary<string, WebApiCheck.Models.DeckInfo> deckInfos_;

		public MultiUpgradeChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み.
		/// </summary>
		/// <param name="pBuildings">pBuildings.</param>
		public void load(IList<PoliticBuilding> pBuildings)
		{
			clBuildings_	= new Dictionary<string, WebApiCheck.Models.Building>();
			clLabors_		= new Dictionary<string, WebApiCheck.Models.Labor>();
			clMakers_		= new Dictionary<string, WebApiCheck.Models.Maker>();

			// Iterates from the last building to the first. Each dictionary uses Add, so a
			// repeated building id, or two buildings attached to the same labor house, makes Add
			// throw.
			for (int i = pBuildings.Count - 1; 0 <= i; --i)
			{
				PoliticBuilding pb = pBuildings[i];

				var bldg = new WebApiCheck.Models.Building();
				bldg.loadByPoliticBuilding(pb);
				clBuildings_.Add(pb.UserBuildingId, bldg);

				if (pb.HasAttachedLabor)
				{
					var pbLaborHouse = pb.AttachedLaborHouse;
					var d = new WebApiCheck.Models.Labor();
					d.loadByPoliticBuilding(pbLaborHouse);
					clLabors_.Add(pbLaborHouse.UserBuildingId, d);
				}

				if (null != pb.MoneyMaker)
				{
					var mk = new WebApiCheck.Models.Maker();
					mk.loadByPoliticBuilding(pb);
					clMakers_.Add(pb.UserBuildingId, mk);
				}
			}
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkBuildings(clBuildings_, target["buildings"]);
			Util.checkMakers(clMakers_, target["makers"]);
			Util.checkLabors(clLabors_, target["labors"]);
		}
	}
}
