/*
 * Wraps the raid boss list table. The constructor passes reset the file and table name. Getters
 * read single columns of a keyed row, and getKeyListFromPeriod scans every key to collect the rows
 * of one period. Missing rows yield string.Empty or 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class Raidboss_list_01TableAccessor : TableAccessorCore
{
	public Raidboss_list_01TableAccessor() {
		reset( "raidboss_list_01.json", "raidboss_list_01" );
	}

	public string getId( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}

	public string getPeriod( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["period"]);
	}

	/// <summary>
	/// Numeric columns are read as double and then narrowed to float.
	/// </summary>
	public float getWeight( string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["weight"]);
	}

	public string getImageName( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["imageName"]);
	}

	public string getThumbImageName( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		// The column name starts with a capital T, unlike imageName above.
		return (string)(data["ThumbImageName"]);
	}

	public float getMaxLevel( string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["maxLevel"]);
	}

	public int getCampaignId(string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		// The column is campaignID with capitals; the number is read as double and truncated to
		// int.
		return (int)(double)(data["campaignID"]);
	}

	/// <summary>
	/// Matches periods by exact, case-sensitive string equality and returns keys in the order Keys
	/// yields them; no match gives an empty list.
	/// </summary>
	public List<string> getKeyListFromPeriod(string period)
	{
		List<string> idList = new List<string> ();
		foreach( string key in Keys )
		{
			if (getPeriod (key) == period)
			{
				idList.Add (key);
			}
		}
		return idList;
	}
}
