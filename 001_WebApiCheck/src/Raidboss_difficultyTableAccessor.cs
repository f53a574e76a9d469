/*
 * Reads the raidboss_difficulty table from raidboss_difficulty.json and maps a level onto
 * find_reward by searching the level ranges.
 */
using System;

public class Raidboss_difficultyTableAccessor : TableAccessorCore
{
	public Raidboss_difficultyTableAccessor()
	{
		reset("raidboss_difficulty.json", "raidboss_difficulty");
	}

	public System.Single getStart_level(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["start_level"];
	}


	public System.Single getEnd_level(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["end_level"];
	}


	public System.Single getFind_reward(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["find_reward"];
	}

	/// <summary>
	/// Returns find_reward of the first row, in Keys order, whose inclusive start..end range holds
	/// level. With rows [1,10] and [10,20], level 10 takes whichever row comes first. No match
	/// gives 0.
	/// </summary>
	public System.Single getRaidBossFindDifficulty(float level)
	{
		foreach(string key in Keys){
			float _start = getStart_level(key);
			float _end = getEnd_level(key);

			if(level <= _end && level >= _start){
				return getFind_reward(key);
			}
		}

		return 0.0f;
	}

}
