/*
 * Holds per-level raid boss parameters, where each row ties a boss table id to a level range,
 * stats, drops and help messages. Lookups by boss and level go through getCurrentLevelBossId,
 * which filters rows with getKeyListFromBossId and then picks the first whose inclusive
 * levelMin..levelMax range holds the level. getUseBpByBossTableIdAndLevel,
 * getHelpMessageFromBossIdAndLv and getRewardsFromBossIdAndLv all read from the key it returns.
 * Each scan walks all of Keys, so the cost grows with table size.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Raidboss_params_01TableAccessor : TableAccessorCore
{
	public Raidboss_params_01TableAccessor() {
		reset("raidboss_params_01.json", "raidboss_params_01");
	}
	public string getBossId( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["bossId"]);
	}
	public string getBossTableId( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["bossTableId"]);
	}
	public string getName( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["name"]);
	}
	public string getBossImgIdName( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["bossImgIdName"]);
	}
	public string getPeriod( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["period"]);
	}
	/// <summary>
	/// usebp is stored and returned as a string, not a number.
	/// </summary>
	public string getUsebp( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["usebp"]);
	}
	public float getLevelMin( string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["levelMin"]);
	}
	public float getLevelMax( string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["levelMax"]);
	}
	public float getAtkMin( string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["atkMin"]);
	}
	public float getAtkMax( string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["atkMax"]);
	}
	public string getStageId( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["stageId"]);
	}
	public string getGolddrop( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["golddrop"]);
	}
	public string getSilverdrop( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["silverdrop"]);
	}
	public string getBronzedrop( string key) {
		var data = get( key );
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["bronzedrop"]);
	}
	/// <summary>
	/// Returns the raw helpmessage array of the row, or null when the row is missing.
	/// </summary>
	public ParameterTable.Array getHelpmessage(string key) {
		var data = get(key);
		if ( data == null ) {
			return null;
		}
		return (ParameterTable.Array)(data["helpmessage"]);
	}

	/// <summary>
	/// Matches on the bossId column, unlike getKeyListFromBossId, which matches bossTableId.
	/// Returns the name of the first matching key in Keys order, or string.Empty.
	/// </summary>
	public string getNameByBossId(string bossId) {
		foreach (var key in Keys) {
			if (getBossId (key) == bossId) {
				return getName (key);
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// The key from getCurrentLevelBossId is string.Empty when no row covers the level, and that
	/// key is passed on to getUsebp unchanged.
	/// </summary>
	public string getUseBpByBossTableIdAndLevel(string bossId, int level) {
		string key = getCurrentLevelBossId (bossId, level);

		string bpString = getUsebp (key);

		return bpString;
	}

	public List<string> getHelpMessageFromBossIdAndLv(string bossId, int bossLv) {

		List<string> helpMessageList = new List<string>();
		string key = getCurrentLevelBossId (bossId, bossLv);

		ParameterTable.Array helpMessages = getHelpmessage( key );

		// Each array element is converted to string and appended in array order.
		foreach(ParameterTable.Value helpMessage in helpMessages)
		{
			helpMessageList.Add((string)helpMessage);
		}
		return helpMessageList;
	}


	public List<string> getKeyListFromPeriod(string period)
	{
		List<string> idList = new List<string> ();
		foreach (var key in Keys) {
			if (getPeriod (key) == period) {
				idList.Add (key);
			}
		}
		return idList;
	}

	/// <summary>
	/// Despite the parameter name, this compares against the bossTableId column.
	/// </summary>
	public List<string> getKeyListFromBossId(string bossId)
	{
		List<string> idList = new List<string> ();
		foreach (var key in Keys) {
			if (getBossTableId (key) == bossId) {
				idList.Add (key);
			}
		}
		return idList;
	}

	/// <summary>
	/// Level bounds are truncated to int and are inclusive at both ends. With levelMin 1 and
	/// levelMax 10, levels 1 and 10 match and 11 does not. If ranges overlap, the first key in Keys
	/// order wins; no match gives string.Empty.
	/// </summary>
	public string getCurrentLevelBossId(string bossId, int level) {
		List<string> idList = getKeyListFromBossId (bossId);

		foreach (var key in idList) {
			int minLevel = (int)getLevelMin (key);
			int maxLevel = (int)getLevelMax (key);

			if (minLevel <= level && level <= maxLevel) {
				return key;
			}
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Uses the same inclusive range test as getCurrentLevelBossId, but over the rows of a period,
	/// and collects every match instead of the first.
	/// </summary>
	public List<string> getCurrentLevelBossIdList(string period, int level) {
		List<string> KeyList = new List<string> ();
		List<string> idList = getKeyListFromPeriod (period);

		foreach (var key in idList) {
			int minLevel = (int)getLevelMin (key);
			int maxLevel = (int)getLevelMax (key);

			if (minLevel <= level && level <= maxLevel) {
				KeyList.Add (key);
			}
		}
		return KeyList;
	}



	/// <summary>
	/// Returns null when no row matches. Otherwise it returns exactly three drop strings in the
	/// order gold, silver, bronze, read straight from the row.
	/// </summary>
	public List<string> getRewardsFromBossIdAndLv(string bossId, int bossLv) {

		List<string> rewardsList = new List<string>();
		string key = getCurrentLevelBossId (bossId, bossLv);

		var data = get(key);
		if (data == null)
		{
			return null;
		}
		string golddrop = (string)data["golddrop"];
		rewardsList.Add (golddrop);
		string silverdrop = (string)data["silverdrop"];
		rewardsList.Add (silverdrop);
		string bronzedrop = (string)data["bronzedrop"];
		rewardsList.Add (bronzedrop);

		return rewardsList;
	}

}
