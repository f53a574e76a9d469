/*
 * Reads item data from item.json by string key. Numeric fields such as id_num, sortId, gem and
 * value come back as floats, text fields such as name, category and icon name as strings, and
 * options and getPlace as raw table arrays. Each getter looks up the row, falls back to 0, an
 * empty string or null when it is missing, and casts one column. A shared instance is available
 * through the static Instance property.
 */
using UnityEngine;
using System;

public class ItemTableAccessor : TableAccessorCore
{
	public static ItemTableAccessor Instance { get { return Singleton<ItemTableAccessor>.Instance; } }

	public ItemTableAccessor()
	{
		reset("item.json", "item");
	}

	// get method --- begin ---

	public float getId_num(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// An id above 16777216 may not survive the narrowing to float: 16777217 comes back as
		// 16777216.
		return (float)(double)columnMap["id_num"];
	}

	public string getName(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["name"];
	}

	public float getSortId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["sortId"];
	}

	public string getEnable(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		// enable is kept as a string, so callers compare text; a missing row gives an empty
		// string.
		return (string)columnMap["enable"];
	}

	public float getGem(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["gem"];
	}

	public float getValue(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["value"];
	}

	public string getCategory(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["category"];
	}

	public string getSubCategory(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["subCategory"];
	}

	public string getIsCirculate(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		// isCirculate is also a string, not a bool, and a non-string cell makes this cast throw.
		return (string)columnMap["isCirculate"];
	}

	public string getNameId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["nameId"];
	}

	public string getDescId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["descId"];
	}

	public string getIconName(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["iconName"];
	}

	public string getParameterId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		// ToString lets parameterId hold either text or a number; a stored double 1001.0 comes
		// back as "1001".
		return columnMap["parameterId"].ToString();
	}

	public ParameterTable.Array getOptions(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return null; }
		// Returns null for a missing row, unlike the string getters, so callers must check before
		// indexing.
		return (ParameterTable.Array)columnMap["options"];
	}

	public ParameterTable.Array getGetPlace(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return null; }
		return (ParameterTable.Array)columnMap["getPlace"];
	}

	// get method ---  end  ---
}
