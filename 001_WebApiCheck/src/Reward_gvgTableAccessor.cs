/*
 * Reads gvg reward rows, each giving id, version, type, category, crystal, item id, ratio and
 * count. Every getter looks the row up with get and returns string.Empty or 0 when none is found.
 */
using UnityEngine;

public class Reward_gvgTableAccessor : TableAccessorCore
{
	public Reward_gvgTableAccessor() {
		reset( "reward_gvg.json", "reward_gvg" );
	}
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	/// <summary>
	/// Numeric columns are read as double and then narrowed to float, so large values may lose
	/// precision.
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
