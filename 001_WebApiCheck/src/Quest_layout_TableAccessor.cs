/*
 * Reads a quest layout table from name plus ".json", looked up inside as "table", and returns one
 * column of a keyed row per getter. Missing rows give 0, an empty string or null depending on the
 * column's type.
 */
using System;

public class Quest_layout_TableAccessor : TableAccessorCore
{
	public Quest_layout_TableAccessor(string name)
	{
		setup(name);
	}

	public void setup(string name)
	{
		reset(name+".json", "table");
	}

	public System.Single getPresetMapId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["presetMapId"];
	}


	public System.String getBuildingId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["buildingId"];
	}


	public System.String getMonsterId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["monsterId"];
	}


	public ParameterTable.Array getPosition(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return null; }
		return (ParameterTable.Array)row["position"];
	}


	public System.String getElement1(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["element1"];
	}


	public System.String getElement2(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["element2"];
	}


	public System.Int32 getElemId1(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["elemId1"];
	}


	public System.Int32 getElemId2(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }
		return (System.Int32)(double)row["elemId2"];
	}


	/// <summary>
	/// group may be absent or may hold an empty string; both cases give 0, as does a missing row.
	/// Otherwise the cell is unboxed as double, so 3.0 gives 3.
	/// </summary>
	public System.Int32 getGroup(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0; }

		if(row.ContainsKey("group")){
			// The empty-text check runs before the cast because an empty string cannot be unboxed
			// as double and would throw InvalidCastException.
			if ( row["group"].ToString() == String.Empty){
				return 0;
			}
			return (System.Int32)(double)row["group"]; 
		}
		
		return 0;
	}

}
