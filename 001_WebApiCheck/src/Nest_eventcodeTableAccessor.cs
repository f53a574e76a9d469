/*
 * Reads the nest_eventcode table from nest_eventcode.json and returns one column of a keyed row
 * per getter, with an empty string, false or 0 when get finds no row. Text ids, the serial code
 * and the reward come back as raw strings with no lookup or parsing.
 */
using System;

public class Nest_eventcodeTableAccessor : TableAccessorCore
{
	public Nest_eventcodeTableAccessor()
	{
		reset("nest_eventcode.json", "nest_eventcode");
	}

	public System.String getId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["id"];
	}


	public System.String getNameId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["nameId"];
	}


	public System.String getDescId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["descId"];
	}


	/// <summary>
	/// The period is returned exactly as stored; nothing here parses it or compares it with the
	/// current time.
	/// </summary>
	public System.String getStartPeriod(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["startPeriod"];
	}


	public System.String getEndPeriod(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["endPeriod"];
	}


	/// <summary>
	/// The cell must be boxed as a bool; a number or string in this column throws
	/// InvalidCastException.
	/// </summary>
	public System.Boolean getUnrestraint(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return false; }
		return (System.Boolean)row["unrestraint"];
	}


	public System.Single getNumber(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["number"];
	}


	public System.String getSerialCode(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["serialCode"];
	}


	public System.String getReward(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["reward"];
	}


	public System.Single getMulti(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["multi"];
	}

}
