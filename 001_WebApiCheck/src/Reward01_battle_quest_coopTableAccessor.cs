/*
 * Reads co-op quest battle reward rows, giving the first item id and its minimum count. A missing
 * row yields string.Empty or 0.
 */
using UnityEngine;

public class Reward01_battle_quest_coopTableAccessor : TableAccessorCore
{
	public Reward01_battle_quest_coopTableAccessor() {
		reset( "reward01_battle_quest_coop.json", "reward01_battle_quest_coop" );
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
}
