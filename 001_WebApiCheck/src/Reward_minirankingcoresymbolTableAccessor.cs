/*
 * Reads core-symbol mini ranking rewards, where rows carry a version, nest_level and rank
 * alongside the crystal, item id and count paid out. Strings fall back to string.Empty and numbers
 * to 0 for a missing row.
 */
using UnityEngine;

public class Reward_minirankingcoresymbolTableAccessor : TableAccessorCore
{
	public Reward_minirankingcoresymbolTableAccessor() {
		reset( "reward_miniRankingCoreSymbol.json", "reward_miniRankingCoreSymbol" );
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
	/// <summary>
	/// nest_level and rank are numeric columns, read as double and then narrowed to float.
	/// </summary>
	public float getNest_level( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["nest_level"]);
	}
	public float getRank( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["rank"]);
	}
	public float getCrystal( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["crystal"]);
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
