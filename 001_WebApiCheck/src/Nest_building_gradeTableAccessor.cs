/*
 * Reads the nest_building_grade table from nest_building_grade.json and returns one column of a
 * keyed row per getter. Numeric columns are unboxed as double and narrowed to float, with 0 for a
 * missing row. The id comes back as a string, and rent_lv comes back as the table's own array
 * type.
 */
using System;

public class Nest_building_gradeTableAccessor : TableAccessorCore
{
	public Nest_building_gradeTableAccessor()
	{
		reset("nest_building_grade.json", "nest_building_grade");
	}

	public System.String getId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["id"];
	}


	public System.Single getMax_grade(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["max_grade"];
	}


	public System.Single getMax_bp(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["max_bp"];
	}


	public System.Single getLeague_cost(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["league_cost"];
	}


	public System.Single getGuild_cost(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["guild_cost"];
	}


	public System.Single getPvp_cost(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["pvp_cost"];
	}


	public System.Single getCost_bonus_rate(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["cost_bonus_rate"];
	}


	public System.Single getCost_bonus_limit(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["cost_bonus_limit"];
	}


	/// <summary>
	/// Unlike the other getters, this returns null rather than an empty value when get finds no
	/// row, so callers must check before iterating the array.
	/// </summary>
	public ParameterTable.Array getRent_lv(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return null; }
		return (ParameterTable.Array)row["rent_lv"];
	}

}
