/*
 * Reads shield rows keyed by string: an id plus numeric time, cooldown and gem values. The numbers
 * are read as double and narrowed to float, and a missing row gives string.Empty or 0.
 */
using UnityEngine;

public class ShieldTableAccessor : TableAccessorCore
{
	public ShieldTableAccessor() {
		reset( "shield.json", "shield" );
	}
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	public float getTime( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["time"]);
	}
	public float getCooldown( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["cooldown"]);
	}
	public float getGem( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["gem"]);
	}
}
