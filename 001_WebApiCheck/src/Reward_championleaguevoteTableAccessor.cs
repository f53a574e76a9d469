/*
 * Reads champion league vote reward rows: id and item id as strings, version and count as floats.
 * The file and table names passed to reset use mixed case, unlike the class name.
 */
using UnityEngine;

public class Reward_championleaguevoteTableAccessor : TableAccessorCore
{
	public Reward_championleaguevoteTableAccessor() {
		reset( "reward_championLeagueVote.json", "reward_championLeagueVote" );
	}
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	public float getVersion( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["version"]);
	}
	public string getItemId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["itemId"]);
	}
	public float getCount( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["count"]);
	}
}
