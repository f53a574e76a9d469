/*
 * Reads crown mini ranking rewards with the same columns as the plain mini ranking table: id,
 * version, type, category, crystal, item id, ratio and count.
 */
using UnityEngine;

public class Reward_minirankingcrownTableAccessor : TableAccessorCore
{
	public Reward_minirankingcrownTableAccessor() {
		reset( "reward_miniRankingCrown.json", "reward_miniRankingCrown" );
	}
	/// <summary>
	/// Each getter looks the key up with get and returns the named column, or string.Empty or 0
	/// when there is no row.
	/// </summary>
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	/// <summary>
	/// Numbers are read as double and narrowed to float.
	/// </summary>
	public float getVersion( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["version"]);
	}
	public float getType( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["type"]);
	}
	public float getCategory( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["category"]);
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
	public float getRatio( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["ratio"]);
	}
	public float getCount( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["count"]);
	}
}
