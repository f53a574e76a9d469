/*
 * Reads character placement data for each key from insert_event_character.json: a prefab name, a
 * character number, left and right X offsets for the character, and left and right X and Y offsets
 * for its balloon. A shared instance is reached through the static Instance property, which
 * returns Singleton<Insert_event_characterTableAccessor>.Instance.
 */
using UnityEngine;

public class Insert_event_characterTableAccessor : TableAccessorCore
{
	public static Insert_event_characterTableAccessor Instance { get { return Singleton<Insert_event_characterTableAccessor>.Instance; } }

	public Insert_event_characterTableAccessor()
	{
		reset("insert_event_character.json", "insert_event_character");
	}

	// get method --- begin ---

	public string getPrefabName(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		// A missing row gives string.Empty; a cell holding a non-string value makes this cast
		// throw.
		return (string)columnMap["prefabName"];
	}

	public float getChrNo(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// chrNo is returned as float, so a caller that needs an integer must convert it; a missing
		// row yields 0, which matches a real chrNo of 0.
		return (float)(double)columnMap["chrNo"];
	}

	public float getChrOffsetLeftX(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Left and right offsets are separate columns, so mirroring a character means choosing the
		// matching getter, not negating one value.
		return (float)(double)columnMap["chrOffsetLeftX"];
	}

	public float getChrOffsetRightX(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["chrOffsetRightX"];
	}

	public float getBalloonOffsetLeftX(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["balloonOffsetLeftX"];
	}

	public float getBalloonOffsetLeftY(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["balloonOffsetLeftY"];
	}

	public float getBalloonOffsetRightX(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["balloonOffsetRightX"];
	}

	public float getBalloonOffsetRightY(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["balloonOffsetRightY"];
	}

	// get method ---  end  ---
}
