/*
 * Reads union raid boss white-drop rows. It returns the numeric id as float and the item id as a
 * string, or 0 and string.Empty for a missing row.
 */
using UnityEngine;

public class Reward01_unionraidboss_whitedropTableAccessor : TableAccessorCore
{
	public Reward01_unionraidboss_whitedropTableAccessor() {
		reset( "reward01_unionRaidboss_whiteDrop.json", "reward01_unionRaidboss_whiteDrop" );
	}
	public float getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["id"]);
	}
	public string getItemId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["itemId"]);
	}
}
