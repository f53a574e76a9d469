/*
 * Looks up a row of the monster_revive table, loaded from monster_revive.json by the constructor's
 * reset call, and returns one typed column of it per getter. When get finds no row, text getters
 * return an empty string and numeric ones return 0.
 */
using System;

public class Monster_reviveTableAccessor : TableAccessorCore
{
	public Monster_reviveTableAccessor()
	{
		reset("monster_revive.json", "monster_revive");
	}

	public System.String getMonster_id(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["monster_id"];
	}


	public System.Single getLevel(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		// The cell must be boxed as a double to unbox before it is narrowed to float; any other
		// boxed type throws InvalidCastException.
		return (System.Single)(double)row["level"];
	}


	public System.Single getDistance(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["distance"];
	}


	public System.Single getNum(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["num"];
	}


	public System.String getDead_eff(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["dead_eff"];
	}


	public System.String getRevive_eff(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["revive_eff"];
	}

}
