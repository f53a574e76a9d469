/*
 * Reads event group rows. The eventIds and conditionParam1 arrays are copied out of table arrays
 * into new Lists, while type, play condition and the once flag are read as single values, each
 * falling back to empty or false when the row is missing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Insert_event_groupTableAccessor : TableAccessorCore
{
	public Insert_event_groupTableAccessor()
	{
		reset("insert_event_group.json", "insert_event_group");
	}

	// get method --- begin ---

	public List<int> getEventIds(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return new List<int>(); }
		var array = columnMap["eventIds"];
		var list = new List<int>();
		foreach (var value in (ParameterTable.Array)array)
		{
			// Each element is unboxed as double and then truncated, so 4.0 becomes 4. A new list
			// is built on every call, so callers may change it freely.
			list.Add((int)(double)value);
		}
		return list;
	}

	public string getType(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["type"];
	}

	public bool getIsOnce(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return false; }
		return (bool)columnMap["isOnce"];
	}

	public string getPlayCondition(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["playCondition"];
	}

	public List<string> getConditionParam1(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return new List<string>(); }
		var array = columnMap["conditionParam1"];
		var list = new List<string>();
		foreach (var value in (ParameterTable.Array)array)
		{
			list.Add((string)value);
		}
		return list;
	}

	public string getConditionParam2(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		// ToString accepts any stored type, so a number 5.0 comes back as "5" instead of failing a
		// string cast.
		return columnMap["conditionParam2"].ToString();
	}

	// get method ---  end  ---
}
