/*
 * Reads the pvp_class table from pvp_class.json and returns one column of a keyed row per getter.
 * Numeric columns come back as floats and array columns as the table's array type. Unlike most
 * accessors here, it also exposes an instance through the Singleton helper.
 */
using System;

public class Pvp_classTableAccessor : TableAccessorCore
{
	public static Pvp_classTableAccessor Instance { get { return Singleton<Pvp_classTableAccessor>.Instance; } }

	public Pvp_classTableAccessor()
	{
		reset("pvp_class.json", "pvp_class");
	}

	public System.String getName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["name"];
	}


	public System.String getRibbon_name(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["ribbon_name"];
	}


	public System.Single getCrown(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["crown"];
	}


	public System.Single getBp(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["bp"];
	}


	/// <summary>
	/// drop and chat_rgb return null, not an empty array, when get finds no row, so callers must
	/// check before reading elements.
	/// </summary>
	public ParameterTable.Array getDrop(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return null; }
		return (ParameterTable.Array)row["drop"];
	}


	public System.Single getReward_rate(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["reward_rate"];
	}


	/// <summary>
	/// exp is a string column here, not a number, so no double unboxing takes place.
	/// </summary>
	public System.String getExp(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["exp"];
	}


	public ParameterTable.Array getChat_rgb(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return null; }
		return (ParameterTable.Array)row["chat_rgb"];
	}


	public System.Single getEmblem(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["emblem"];
	}


	public System.Single getStar(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["star"];
	}

}
