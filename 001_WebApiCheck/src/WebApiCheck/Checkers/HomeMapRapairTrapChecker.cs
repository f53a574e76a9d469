/*
 * Records whether each trap to be repaired is currently marked as used, keyed by UserBuildingId,
 * together with the Gold wallet in checker format. check compares the stored trap table with the
 * response's "traps" section through Util.checkTraps, so load must run first.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	/// <summary>
	/// 罠の修理.
	/// </summary>
	public class HomeMapRapairTrapChecker : IChecker
	{
		private const string key_traps_g = "traps";
		private const string key_resources_g = "resources";
		private HashAccessor clHash_;
		
		public HomeMapRapairTrapChecker()
		{
		}

		public void load(IList<PoliticBuilding> traps)
		{
			var user = UserDataHolder.Own;
			Hashtable trapsTable = new Hashtable(traps.Count);
			// Indexer assignment means a repeated UserBuildingId keeps only its last trap, without
			// throwing.
			foreach(var trap in traps)
			{
				trapsTable[trap.UserBuildingId] = new Hashtable(){
					{"is_used", trap.Trap.IsUsed},
				};
			}

			clHash_ = new HashAccessor(new Hashtable(){
				{key_resources_g, user.Status.walletToCheckerFormat(new MoneyType[]{MoneyType.Gold})},
				{key_traps_g, trapsTable},
			});
		}

		/// <summary>
		/// Single-trap overload that wraps the trap in a one-element list.
		/// </summary>
		public void load(PoliticBuilding trap)
		{
			List<PoliticBuilding> traps = new List<PoliticBuilding>();
			traps.Add(trap);
			load(traps);
		}

		/// <summary>
		/// 検査.
		/// </summary>
		/// <param name="cr"></param>
		public void check(CheckedResult cr)
		{
			var target = cr.TargetAccessor;
			Util.checkTraps(clHash_[key_traps_g], Util.getHashAccessor(target, key_traps_g));
		}
	}
}
