/*
 * Reads a stage list table whose name the caller chooses, so one class serves several stage
 * tables. Getters return one column of a keyed row, or string.Empty or 0 when the row is missing.
 */
using UnityEngine;

public class Raidboss_stagelist_TableAccessor : TableAccessorCore
{
	/// <summary>
	/// The name is used twice: with a .json suffix as the file and bare as the second argument. For
	/// example, name "x" gives reset("x.json", "x").
	/// </summary>
	public Raidboss_stagelist_TableAccessor( string name ) {
		reset( name + ".json", name );
	}
	
	public string getId( string key ) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	
	public string getLayoutName( string key ) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["layoutName"]);
	}
	
	public string getMapName( string key ) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["mapName"]);
	}
	
	public string getBgmName( string key ) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["bgmName"]);
	}
	
	/// <summary>
	/// bp and the other numeric columns are read as double and narrowed to float.
	/// </summary>
	public float getBp( string key ) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["bp"]);
	}
	
	public float getA_exp( string key ) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["a_exp"]);
	}
	
	public float getU_exp( string key ) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["u_exp"]);
	}
	
	public float getCost( string key ) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["cost"]);
	}
}
