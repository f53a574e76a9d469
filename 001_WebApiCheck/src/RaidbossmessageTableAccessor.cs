/*
 * Reads localized raid boss messages from raidbossMessage.json, with "message" as the second reset
 * argument. Each getter returns one language column of the row found by get, or string.Empty if
 * there is no row.
 */
using UnityEngine;

public class RaidbossmessageTableAccessor : TableAccessorCore
{
	public RaidbossmessageTableAccessor() {
		reset( "raidbossMessage.json", "message" );
	}
	
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	
	/// <summary>
	/// getJp through getEs follow getId's pattern and differ only in the column they cast to
	/// string.
	/// </summary>
	public string getJp( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["jp"]);
	}
	
	public string getEn( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["en"]);
	}
	
	public string getCs( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["cs"]);
	}
	
	public string getCt( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["ct"]);
	}
	
	public string getDe( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["de"]);
	}
	
	public string getFr( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["fr"]);
	}
	
	public string getEs( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["es"]);
	}
}
