/*
 * Reads mini ranking reward rows from reward_miniRanking.json: id, version, type, category,
 * crystal, item id, ratio and count per key.
 */
using UnityEngine;

public class Reward_minirankingTableAccessor : TableAccessorCore
{
	public Reward_minirankingTableAccessor() {
		reset( "reward_miniRanking.json", "reward_miniRanking" );
	}
	/// <summary>
	/// String columns return string.Empty and numeric ones 0 when get finds no row.
	/// </summary>
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	/// <summary>
	/// Numeric values are read as double and narrowed to float.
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
	/// <summary>
	/// ratio, like the other numbers, comes back as a float.
	/// </summary>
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
