/*
 * Reads battle reward rows: the first item id, its minimum count and a pickupReward value, with
 * string.Empty or 0 for a missing row. Numbers are read as double and narrowed to float.
 */
using UnityEngine;

public class Reward01_battleTableAccessor : TableAccessorCore
{
	public Reward01_battleTableAccessor() {
		reset( "reward01_battle.json", "reward01_battle" );
	}
	public string getItemId1( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["itemId1"]);
	}
	public float getCount1min( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["count1min"]);
	}
	public float getPickupReward( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["pickupReward"]);
	}
}
