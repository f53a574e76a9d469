/*
 * Records each cannon's bullet count before a reload request and compares it with the server
 * reply. load stores the counts, keyed by user building id, together with the gold wallet. check
 * then requires every recorded cannon to appear under the reply's "cannons" key, so load must run
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataModel;

namespace WebApiCheck.Checkers
{
	public class HomeMapReloadCannonChecker : IChecker
	{
		private const string key_traps_g = "cannons";
		private const string key_resources_g = "resources";

		private HashAccessor clHash_;

		public HomeMapReloadCannonChecker() {}

		public void load( IList<PoliticBuilding> cannons )
		{
			UserStatus userStatus = UserDataHolder.Own.Status;

			var trapsHash = new Hashtable(cannons.Count);
			foreach( var cannon in cannons )
			{
				trapsHash[cannon.UserBuildingId] = new Hashtable(){
					{"bulletCount", cannon.Cannon.BulletCount}
				};
			}

			clHash_ = new HashAccessor(
				new Hashtable(){
					{key_resources_g, userStatus.walletToCheckerFormat( MoneyType.Gold )},
					{key_traps_g, trapsHash}
				}
			);
		}

		/// <summary>
		/// Wraps the single cannon in a one-element list so both overloads build the same snapshot.
		/// </summary>
		public void load( PoliticBuilding cannon )
		{
			var list = new List<PoliticBuilding>();
			list.Add( cannon );
			load( list );
		}

		public void check( CheckedResult cr )
		{
			HashAccessor svHash = cr.TargetAccessor;

			// The client "bulletCount" is compared with the server's "amount" for the same
			// building id, and a missing "cannons" key throws code 2001.
			Util.checkCannons( clHash_[key_traps_g], Util.getHashAccessor( svHash, key_traps_g ) );
		}
	}

	public class HomeMapReloadCannonAllChecker : HomeMapReloadCannonChecker
	{
		public HomeMapReloadCannonAllChecker() {}
	}
}
