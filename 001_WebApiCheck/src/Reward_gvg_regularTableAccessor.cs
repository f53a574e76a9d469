/*
 * Reads regular gvg reward rows with the same columns as Reward_gvgTableAccessor except ratio: id,
 * version, type, category, crystal, item id and count.
 */
using UnityEngine;

public class Reward_gvg_regularTableAccessor : TableAccessorCore
{
	public Reward_gvg_regularTableAccessor() {
		reset( "reward_gvg_regular.json", "reward_gvg_regular" );
	}
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	/// <summary>
	/// Each numeric getter returns 0 for a missing row, which callers cannot tell apart from a
	/// stored 0.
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
	/// <summary>
	/// itemId is returned as a string, or string.Empty when the row is missing.
	/// </summary>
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
