/*
 * Reads localized help-message rows. The constructor hands reset the file name and the name
 * "message". Each getter looks a row up by key with get and returns one language column as a
 * string. A missing row gives string.Empty rather than null.
 */
using UnityEngine;

public class Raidboss_helpmessageTableAccessor : TableAccessorCore
{
	public Raidboss_helpmessageTableAccessor() {
		reset( "raidboss_helpmessage.json", "message" );
	}

	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		// The column value is cast to string only after get has returned a row.
		return (string)(data["id"]);
	}

	/// <summary>
	/// getJp through getEs repeat getId's pattern and differ only in the column name they read.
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
