/*
 * Reads tour reward rows, each with an id, type, lottery id, crystal amount, item id, ratio and
 * count. String columns fall back to string.Empty and numeric ones to 0 when get finds no row.
 * Numbers are read as double and narrowed to float, which can lose precision on large values.
 */
using UnityEngine;

public class Reward01_tourTableAccessor : TableAccessorCore
{
	public Reward01_tourTableAccessor() {
		reset( "reward01_tour.json", "reward01_tour" );
	}
	public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}
	public float getType( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["type"]);
	}
	public float getLotteryId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["lotteryId"]);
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
