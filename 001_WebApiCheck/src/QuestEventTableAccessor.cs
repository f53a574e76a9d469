/*
 * Reads a quest event table from name plus ".json", always looking it up inside that file as
 * "table". Calling setup again resets the object onto another file.
 */
using System;

public class QuestEventTableAccessor : TableAccessorCore
{
	public QuestEventTableAccessor(string name)
	{
		setup(name);
	}

	public void setup(string name)
	{
		reset(name+".json", "table");
	}

	public System.String getScript(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["script"];
	}


	public System.String getName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["name"];
	}


	public System.String getDesc(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["desc"];
	}


	/// <summary>
	/// A missing row gives -1 rather than 0, so a stored gold value of 0 stays distinguishable from
	/// it.
	/// </summary>
	public System.Int32 getGoldNum(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }
		return (System.Int32)(double)row["gold"];
	}


	public System.Int32 getManaNum(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }
		return (System.Int32)(double)row["mana"];
	}


	public ParameterTable.Array getNext(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return null; }
		return (ParameterTable.Array)row["next"];
	}

}
