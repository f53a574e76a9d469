/*
 * Compares a Web API reply with values the client worked out locally and forces a restart dialog
 * on a mismatch. Root.check first runs the shared checks, which look for an "error_reason" key or
 * a "reason" containing "404". It then runs the given checker's check and stores any exception in
 * the CheckedResult instead of rethrowing it. Checkers compare through Util, whose helpers walk
 * the client-side keys, fetch the matching server entry and throw a CheckerException with a code.
 * The Models classes read a HashAccessor filled either from the local PoliticBuilding or from the
 * server hash, so both sides go through the same getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WebApiCheck.Checkers;
using WebApiCheck.Models;

namespace WebApiCheck {
	public static class ClassCode
	{
		/// <summary>
		/// Lookup is by exact runtime type, so a subclass needs its own entry:
		/// HomeMapReloadCannonAllChecker gets 1030 instead of inheriting 1029, and an unlisted type
		/// falls back to "0000" in Root.check.
		/// </summary>
		public static readonly Dictionary<Type, string> codes_g = new Dictionary<Type,string>(){
			{ typeof( NewBuildingChecker ), 			"1001" },
			{ typeof( MoveBuildingChecker ), 			"1002" },
			{ typeof( GemToResourceChecker ), 			"1003" },
			{ typeof( HarvestChecker ),					"1004" },
			{ typeof( UpgradeChecker ),					"1005" },
			{ typeof( MultiUpgradeChecker ),			"1006" },
			{ typeof( FinishUpgradeChecker ),			"1007" },
			{ typeof( BoostChecker ),					"1008" },
			{ typeof( CancelUpgradeChecker ),			"1009" },
			{ typeof( BuildObstacleChecker ),			"1010" },
			{ typeof( StartRemoveObstacleChecker ),		"1011" },
			{ typeof( CancelRemoveObstacleChecker ),	"1012" },
			{ typeof( EndRemoveObstacleChecker ),		"1013" },
			{ typeof( FinishRemoveObstacleChecker ),	"1014" },
			{ typeof( DebugResourceAddChecker ),		"1015" },
			{ typeof( DebugItemAddChecker ),			"1016" },
			{ typeof( InboxChecker ),					"1017" },
			{ typeof( SimpleChecker ),					"1018" },
			{ typeof( MonsterEvolutionChecker ),		"1019" },
			{ typeof( MonsterPowerupChecker ),			"1020" },
			{ typeof( MonsterSellChecker ),             "1021" },
			{ typeof( ShieldBuyChecker ),               "1022" },
			{ typeof( HomeMapRapairTrapChecker ),       "1023" },
			{ typeof( HomeMapRepairTrapAllChecker ),    "1024" },
			{ typeof( AnimaUpgradeFinishChecker ),      "1025" },
			{ typeof( AnimaChargeFinishChecker ),       "1026" },
			{ typeof( DragonUpgradeSkillFinishChecker ),"1027" },
			{ typeof( HomeMapSellChecker ),             "1028" },
			{ typeof( HomeMapReloadCannonChecker ),     "1029" },
			{ typeof( HomeMapReloadCannonAllChecker ),     "1030" },
		};
	}
}

namespace WebApiCheck.Models
{
	/// <summary>
	/// Property getters read the wrapped hash, so one of the load methods must set ha_ before any
	/// property is used.
	/// </summary>
	public class Building
	{
		public HashAccessor ha_;

		public Building() {}

		public int Grade { get { return ha_.getInt( "grade" ); } }
		public long BuildupAt { get { return ha_.getLong( "buildup_at" ); } }
		public int X { get { return ha_.getInt( "x" ); } }
		public int Y { get { return ha_.getInt( "y" ); } }

		/// <summary>
		/// Checkers compare buildings by this vector, built from the integer grid coordinates, so
		/// positions match only when both x and y agree.
		/// </summary>
		public UnityEngine.Vector2 Location { get { return new UnityEngine.Vector2( X, Y ); } }

		public void loadByPoliticBuilding( PoliticBuilding b )
		{
			var hash = new Hashtable();

			ha_ = new HashAccessor(hash);

			hash.Add( "grade", (double)b.CurGrade );
			hash.Add( "buildup_at", (double)ClockTimer.getUnixTime( b.BuildupAt ) );
			hash.Add( "x", (int)b.TownGridPos.x );
			hash.Add( "y", (int)b.TownGridPos.y );
		}

		/// <summary>
		/// Same as loadByPoliticBuilding except that x and y come from ForFinishUpgradeTownGridPos
		/// instead of TownGridPos.
		/// </summary>
		public void loadByPoliticBuidingForFinishUpgrade( PoliticBuilding b )
		{
			var hash = new Hashtable();

			ha_ = new HashAccessor(hash);

			hash.Add( "grade", (double)b.CurGrade );
			hash.Add( "buildup_at", (double)ClockTimer.getUnixTime( b.BuildupAt ) );
			hash.Add( "x", (int)b.ForFinishUpgradeTownGridPos.x );
			hash.Add( "y", (int)b.ForFinishUpgradeTownGridPos.y );
		}

		public void loadByHash( HashAccessor ha )
		{
			ha_ = ha;
		}

		/// <summary>
		/// Keeps the first two underscore-separated parts, e.g. "a_b_c" becomes "a_b"; an id with
		/// no underscore makes ret[1] throw IndexOutOfRangeException.
		/// </summary>
		public static string userBuildingId2BuildingId( string userBuildingId )
		{
			var ret = userBuildingId.Split('_');
			return ret[0] + "_" + ret[1];
		}
	}

	public class Maker
	{
		public HashAccessor ha_;

		public Maker() {}

		public string Category { get { return ha_.getString( "category" ); } }
		public int Amount { get { return ha_.getInt( "amount" ); } }
		public long StartAt { get { return ha_.getLong( "start_at" ); } }
		public long BoostEndAt { get { return ha_.getLong( "boostend_at" ); } }

		public void loadByPoliticBuilding( PoliticBuilding b )
		{
			var maker = b.MoneyMaker;
			var hash = new Hashtable();

			ha_ = new HashAccessor(hash);

			hash.Add( "start_at", (double)ClockTimer.getUnixTime( maker.StartAt ) );
			hash.Add( "boostend_at", (double)ClockTimer.getUnixTime( maker.BoostEndAt ) );
			// Amount is stored as the maker reports it, and Util.checkMakers compares it with a
			// tolerance of one.
			hash.Add( "amount", maker.Value );
			hash.Add( "category", b.Category );
		}

		public void loadByHash( HashAccessor ha )
		{
			ha_ = ha;
		}
	}

	public class Labor
	{
		public HashAccessor ha_;

		public Labor() {}

		public string TargetId { get { return ha_.getString( "target_id" ); } }
		public long BuildupAt { get { return ha_.getLong( "buildup_at" ); } }

		public void loadByPoliticBuilding( PoliticBuilding b )
		{
			var hash = new Hashtable();

			ha_ = new HashAccessor(hash);

			// target_id is added as null when there is no target, so the key exists either way.
			if( b.LaborHouse.HasTarget ) {
				hash.Add( "target_id", b.LaborHouse.TargetUserBuildingId );
			}
			else {
				hash.Add( "target_id", null );
			}

			hash.Add( "buildup_at", (double)ClockTimer.getUnixTime( b.LaborHouse.BuildupAt ) );
		}

		public void loadByHash( HashAccessor ha )
		{
			ha_ = ha;
		}
	}

	/// <summary>
	/// Has no local loader, so ha_ comes only through loadByHash from a server hash.
	/// </summary>
	public class DeckInfo
	{
		public HashAccessor ha_;

		public DeckInfo() {}

		public int CostAmount { get { return ha_.getInt("cost_amount"); } }
		public long CostStartAt { get { return ha_.getLong("cost_start_at"); } }

		public void loadByHash( HashAccessor ha )
		{
			ha_ = ha;
		}
	}
}


namespace WebApiCheck
{
	public static class Root
	{
		public static void check( object checkerTarget, IChecker checker )
		{
			CheckedResult cr = new CheckedResult( checkerTarget );
			string code;
			// A checker missing from ClassCode reports with the prefix "0000".
			if( !ClassCode.codes_g.TryGetValue( checker.GetType(), out code ) )
			{
				code = "0000";
			}

			cr.ErrorCodePrefix = code;
			try {
				// The common checks run first, so a reply carrying an error or a 404 reason stops
				// here and the checker's own comparison is not reached.
				Util.checkErrorReason( cr );
				checker.check( cr );
			} catch( Exception e ) {
				// Every exception type is stored on the result, not only CheckerException, so
				// nothing from the checks reaches the caller.
				cr.Exceptions.Add(e);
			}

		finally	{
				// Runs whether or not a check threw; when the result reports an error, the
				// restarter shows a forced dialog that carries the log.
				string log = cr.getLog();
				if( cr.HasError ){
					GameRestarter rs = ServiceLocator<GameRestarter>.Instance;
					rs.notifyForce( cr.MessageForDialog, log, "no" );
				}
			}
		}

		public static void checkSimple( object checkTarget )
		{
			// SimpleChecker.check does nothing, so only the common error_reason and 404 checks
			// apply.
			var checker = new Checkers.SimpleChecker();
			checker.load();
			check( checkTarget, checker );
		}
	}

	static internal class Util
	{
		public static void checkErrorReason( CheckedResult cr )
		{
			HashAccessor svHash = cr.TargetAccessor;

			// A null target accessor skips both checks, and any "error_reason" key fails with code
			// 1002 whatever its value.
			if( svHash != null && svHash.hasKey("error_reason") )
				throw new CheckerException( "1002", "has error_reason." );

			Util.check404( cr );
		}

		private static void check404(CheckedResult cr)
		{
			HashAccessor svHash = cr.TargetAccessor;

			if( svHash == null )
				return;

			// A missing "reason" reads as null and passes; only the substring "404" is tested, so
			// "Not Found 404" fails with code 1003.
			var reason = svHash.getString("reason", null);
			if( reason == null )
				return;

			if( reason.Contains("404") )
				throw new CheckerException( "1003", "reason: " + reason );
		}

		/// <summary>
		/// Walks only the client's keys, so server entries the client did not record are ignored; a
		/// key missing on the server throws 2001, BuildupAt must match exactly (3004) and the
		/// location must match (3101).
		/// </summary>
		public static void checkBuildings( Dictionary<string, Models.Building> clientBuildings, HashAccessor serverBuildings )
		{
			foreach( var key in clientBuildings.Keys )
			{
				var cl = clientBuildings[key];
				var sv = new Models.Building();
				sv.loadByHash( getHashAccessor( serverBuildings, key ) );

				Util.checkUnixTimeDiff( cl.BuildupAt, sv.BuildupAt, "building.BuildupAt" );

				if( cl.Location != sv.Location )
					throw new CheckerException( "3101", StringUtil.format( "location not matched! key:{0} client:{1} server:{2}", key, cl.Location, sv.Location ) );
			}
		}

		public static void checkRemovedBuildings( Dictionary<string, string> clientBuildings, HashAccessor serverBuildings )
		{
			foreach( var key in clientBuildings.Keys )
			{
				var cl = clientBuildings[key];
				string sv = serverBuildings.getString(key);
				Util.checkStringDiff( cl, sv, "remove_building_id" );
			}
		}

		public static void checkRemovedBuildings( HashAccessor clientBuildings, HashAccessor serverBuildings )
		{
			foreach( string key in clientBuildings.Hashtable.Keys )
			{
				var cl = clientBuildings.getString(key);
				string sv = serverBuildings.getString( key );
				Util.checkStringDiff( cl, sv, "remove_building_id" );
			}
		}

		/// <summary>
		/// For each maker the start and boost end times must match exactly, while Amount may differ
		/// by one: client 10 with server 9 passes, but 10 with 8 fails with 3103.
		/// </summary>
		public static void checkMakers( Dictionary<string, Models.Maker> clientMakers, HashAccessor serverMakers )
		{
			foreach( var key in clientMakers.Keys )
			{
				var cl = clientMakers[key];
				var sv = new Models.Maker();
				sv.loadByHash( getHashAccessor( serverMakers, key ) );

				Util.checkUnixTimeDiff( cl.StartAt, sv.StartAt, "maker.StartAt" );
				Util.checkUnixTimeDiff( cl.BoostEndAt, sv.BoostEndAt, "maker.BoostEndAt" );
				Util.checkMakerAmountDiff( cl.Amount, sv.Amount, "maker.Amount" );
			}
		}

		/// <summary>
		/// A resource the server lacks reads as -1, so it fails with 3102 unless the client value
		/// is also -1.
		/// </summary>
		public static void checkResources( Dictionary<string, int> clientResources, HashAccessor serverResources )
		{
			foreach( var key in clientResources.Keys )
			{
				var cl = clientResources[key];
				int sv = serverResources.getInt( key, -1 );
				Util.checkResourceDiff( cl, sv, "resources" );
			}
		}

		public static void checkResources( HashAccessor clientResources, HashAccessor serverResources )
		{
			foreach( string key in clientResources.Hashtable.Keys )
			{
				var cl = clientResources.getInt(key);
				int sv = serverResources.getInt(key, -1);
				Util.checkResourceDiff( cl, sv, "resources" );
			}
		}

		public static void checkLabors( Dictionary<string, Models.Labor> clientLabors, HashAccessor serverLabors )
		{
			foreach( var key in clientLabors.Keys )
			{
				var cl = clientLabors[key];
				var sv = new Models.Labor();
				sv.loadByHash( getHashAccessor( serverLabors, key ) );

				Util.checkUnixTimeDiff( cl.BuildupAt, sv.BuildupAt, "labor.BuildupAt" );
			}
		}

		/// <summary>
		/// For each client trap key, the "is_used" flags must agree or the check fails with 3001.
		/// </summary>
		public static void checkTraps( HashAccessor cl, HashAccessor sv )
		{
			foreach(string key in cl.Hashtable.Keys)
			{
				var cl1 = cl[key];
				var sv1 = getHashAccessor(sv, key);
				Util.checkBoolDiff( cl1.getBool("is_used"), sv1.getBool("is_used"), "trap.is_used" );
			}
		}

		public static void checkCannons( HashAccessor cl, HashAccessor sv )
		{
			foreach(string key in cl.Hashtable.Keys)
			{
				var cl1 = cl[key];
				var sv1 = getHashAccessor(sv, key);
				Util.checkIntDiff( cl1.getInt("bulletCount"), sv1.getInt("amount"), 0, "cannon.bulletCount" );
			}
		}

		public static void checkItems( HashAccessor clItems, HashAccessor svItems )
		{
			foreach( string elementId in clItems.Hashtable.Keys )
			{
				var cl1 = clItems[elementId];
				var sv1 = getHashAccessor(svItems, elementId);
				Util.checkIntDiff( cl1.getInt("amount"), sv1.getInt("amount"), 0, "item.amount" );
			}
		}

		/// <summary>
		/// exp is compared only when the client recorded it, and a server without exp reads as -1.
		/// </summary>
		public static void checkUserProfile( HashAccessor cl, HashAccessor sv )
		{
			if( cl.hasKey("exp") ) {
				Util.checkIntDiff( cl.getInt("exp"), sv.getInt("exp", -1), 0, "exp" );
			}
		}

		/// <summary>
		/// Every nested lookup in these checks goes through here, so a missing key becomes
		/// CheckerException 2001 naming that key.
		/// </summary>
		public static HashAccessor getHashAccessor( HashAccessor ha, string key )
		{
			if( ha.hasKey( key ) )
			{
				return ha[key];
			}
			else
			{
				throw new CheckerException( "2001", StringUtil.format( "key not found. {0}", key ) );
			}
		}

		public static void checkStringDiff( string client, string server, string debugLabel )
		{
			if( client != server ) {
				throw new CheckerException( "3003", StringUtil.format( "{2} not matched. client( {0} ) server( {1} )", client, server, debugLabel ) );
			}
		}

		public static void checkResourceDiff( int client, int server, string debugLabel )
		{
			Util.checkIntDiff( client, server, 0, "3102", debugLabel );
		}

		public static void checkMakerAmountDiff( int client, int server, string debugLabel )
		{
			Util.checkIntDiff( client, server, 1, "3103", debugLabel );
		}

		public static void checkUnixTimeDiff( long client, long server, string debugLabel )
		{
			Util.checkLongDiff( client, server, 0, "3004", debugLabel );
		}

		public static void checkIntDiff( int client, int server, int margin, string debugLabel )
		{
			Util.checkIntDiff( client, server, margin, "3002", debugLabel );
		}

		public static void checkLongDiff( long client, long server, int margin, string debugLabel )
		{
			Util.checkLongDiff( client, server, margin, "3002", debugLabel );
		}

		/// <summary>
		/// Fails when the absolute difference is at least margin, so margin 0 rejects any nonzero
		/// difference: client 1000 and server 1001 give diff -1 and throw.
		/// </summary>
		private static void checkLongDiff( long client, long server, int margin, string errorCode, string debugLabel )
		{
			long diff = client - server;
			string message = StringUtil.format( "{3} diff: client( {0} ) - server( {1} ) = {2}", client, server, diff, debugLabel );
			if( diff != 0 && margin <= UnityEngine.Mathf.Abs( (float)diff ) )
				throw new CheckerException( errorCode, StringUtil.format( "out of range. {0}", message ) );
		}

		/// <summary>
		/// Unlike the long version, this fails only when the absolute difference exceeds margin, so
		/// margin 1 accepts a difference of plus or minus one.
		/// </summary>
		private static void checkIntDiff( int client, int server, int margin, string errorCode, string debugLabel )
		{
			int diff = client - server;
			string message = StringUtil.format( "{3} diff: client( {0} ) - server( {1} ) = {2}", client, server, diff, debugLabel );
			if( diff != 0 && margin < UnityEngine.Mathf.Abs( diff ) )
				throw new CheckerException( errorCode, StringUtil.format( "out of range. {0}", message ) );
		}

		public static void checkBoolDiff( bool client, bool server, string debugLabel )
		{
			string message = StringUtil.format( "{2} client( {0} ) server( {1} )", client, server, debugLabel );
			if( client != server )
				throw new CheckerException( "3001", StringUtil.format( "not match. {0}", message ) );
		}

		/// <summary>
		/// Counts server monsters by monster_id and rejects with 2001 any id the client did not
		/// list; the number of distinct ids and each id's count must then equal the client's. For
		/// example, client {"m1": 2} passes against two server entries with monster_id "m1" but
		/// fails with 3002 against three.
		/// </summary>
		public static void checkAddMonster( Dictionary<string, int> clMonsterIds, HashAccessor svMonsters)
		{
			Dictionary<string, int> svMonsterIds = new Dictionary<string, int>();

			// Webapi の返したモンスターのパターンの count
			foreach( string userMonsterKey in svMonsters.Hashtable.Keys )
			{
				string va = svMonsters[userMonsterKey].getString("monster_id");
				if( clMonsterIds.ContainsKey( va ) ){
					if( !svMonsterIds.ContainsKey( va ) ){
						svMonsterIds.Add( va, 0);
					}
					svMonsterIds[va]++;
				}
				else{
					throw new CheckerException( "2001", StringUtil.format( "key not found. {0}", va ) );
				}
			}

			Util.checkIntDiff( clMonsterIds.Count, svMonsterIds.Count, 0, "monsterId count" );

			foreach( KeyValuePair<string, int> kvp in clMonsterIds )
			{
				if( !svMonsterIds.ContainsKey( kvp.Key ) )
					throw new CheckerException( "2001", StringUtil.format( "key not found. {0}", kvp.Key ) );

				Util.checkIntDiff( kvp.Value, svMonsterIds[kvp.Key], 0, "monster add count");
			}
		}
	}
}
