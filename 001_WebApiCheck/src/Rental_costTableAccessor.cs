/*
 * Reads rental costs per key from guest and friend columns. Instance exposes the shared Singleton
 * instance.
 */
using UnityEngine;

public class Rental_costTableAccessor : TableAccessorCore
{
	public static Rental_costTableAccessor Instance { get { return Singleton<Rental_costTableAccessor>.Instance; } }

	public Rental_costTableAccessor() {
		reset( "rental_cost.json", "rental_cost" );
	}
	public float getGuest( string key ) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["guest"]);
	}

	public float getFriend( string key ) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["friend"]);
	}

	/// <summary>
	/// Relation "guild" or "friend" reads the friend column and "etc" the guest column. Any other
	/// relation, including differently cased text, returns 0.
	/// </summary>
	public float getPointByRarietyAndRelation( string relation, string key ) {
		if( relation == "guild" || relation == "friend" ){
			return getFriend(key );
		} else if ( relation == "etc") {
			return getGuest(key);
		}
		return 0;
	}
}
