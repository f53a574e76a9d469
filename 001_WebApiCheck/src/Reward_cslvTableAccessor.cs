/*
 * Reads cslv reward rows: a numeric id and cslv value, an item_id string with its amount, and a
 * crystal count. Here id is read as a number, so a missing row yields 0 rather than string.Empty.
 */
using UnityEngine;

public class Reward_cslvTableAccessor : TableAccessorCore
{
	public Reward_cslvTableAccessor() {
		reset( "reward_cslv.json", "reward_cslv" );
	}
	public float getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["id"]);
	}
	public float getCslv( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["cslv"]);
	}
	public string getItem_id( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["item_id"]);
	}
	public float getAmount( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["amount"]);
	}
	public float getCrystal( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["crystal"]);
	}
}
