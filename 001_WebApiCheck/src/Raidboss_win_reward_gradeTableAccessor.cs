/*
 * Reads the raid boss win reward grade table, where each row gives gold, silver, bronze and
 * treasure box values. getKeyListFromPeriod gathers every row into nested dictionaries.
 */
using UnityEngine;
using System.Collections.Generic;

public class Raidboss_win_reward_gradeTableAccessor : TableAccessorCore
{
	public Raidboss_win_reward_gradeTableAccessor() {
		reset( "raidboss_win_reward_grade.json", "raidboss_win_reward_grade" );
	}

	public float getGold(string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["gold"]);
	}
	
	public float getSilver(string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["silver"]);
	}

	public float getBronze(string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["bronze"]);
	}

	public float getTreasurebox(string key) {
		var data = get( key );
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["treasurebox"]);
	}

	/// <summary>
	/// Despite its name, this takes no period and returns every row as a map from key to the four
	/// fixed names gold, silver, bronze and treasurebox. The float getters are widened to double. A
	/// duplicate key in Keys would make Dictionary.Add throw.
	/// </summary>
	public Dictionary<string, Dictionary<string, double>> getKeyListFromPeriod()
	{
		Dictionary<string, Dictionary<string, double>> rewardInfo = new Dictionary<string, Dictionary<string, double>>();

		foreach( string key in Keys )
		{
			Dictionary<string, double> classInfo = new Dictionary<string,double>();
			classInfo.Add( "gold", getGold( key ) );
			classInfo.Add( "silver", getSilver( key ) );
			classInfo.Add( "bronze", getBronze( key ) );
			classInfo.Add( "treasurebox", getTreasurebox( key ) );
			rewardInfo.Add( key, classInfo );
		}

		return rewardInfo;
	}
}
