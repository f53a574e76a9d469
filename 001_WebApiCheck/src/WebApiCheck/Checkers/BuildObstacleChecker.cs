/*
 * Snapshots a set of buildings and the user's obstacle build time. check sends the buildings to
 * Util.checkBuildings and compares the stored time with the response profile's "buildObstacleAt"
 * through Util.checkUnixTimeDiff. load must run before check.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// お邪魔物を建造する.
	/// </summary>
	public class BuildObstacleChecker : IChecker
	{
		private Dictionary<string, WebApiCheck.Models.Building> clBuildings_;
		private HashAccessor clProfile_;

		public BuildObstacleChecker()
		{
		}

		/// <summary>
		/// 事前情報読み込み。
		/// </summary>
		public void load(IList<PoliticBuilding> pBuildings)
		{
			// Entries are keyed by UserBuildingId, so two buildings with the same id make Add
			// throw.
			clBuildings_ = new Dictionary<string, WebApiCheck.Models.Building>(pBuildings.Count);
			foreach (PoliticBuilding pb in pBuildings)
			{
				var bldg = new WebApiCheck.Models.Building();
				bldg.loadByPoliticBuilding(pb);
				clBuildings_.Add(pb.UserBuildingId, bldg);
			}

			clProfile_ = new HashAccessor(new Hashtable(){
				{"buildObstacleAt", ClockTimer.getUnixTime(UserDataHolder.Own.Status.BuildObstacleAt)},
			});
		}
		
		/// <summary>
		/// 検査。
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			HashAccessor target = cr.TargetAccessor;
			Util.checkBuildings(clBuildings_, target["buildings"]);
			HashAccessor userProfile = Util.getHashAccessor(target, "profile");
			// load converted the stored value with ClockTimer.getUnixTime, so both sides are
			// compared as Unix-time longs.
			Util.checkUnixTimeDiff(
				clProfile_.getLong("buildObstacleAt", 0),
				userProfile.getLong("buildObstacleAt", 0),
				"buildObstacleAt");
		}
	}
}
