/*
 * Reads item exchange rows from itemExchange.json: the item id and amount given up, the item id,
 * amount and sort id received, start and end values, pickup and inbox flags, and a message.
 * Numeric columns, flags included, are returned as floats, and a missing row returns 0 or an empty
 * string.
 */
using UnityEngine;

public class ItemexchangeTableAccessor : TableAccessorCore
{
	public ItemexchangeTableAccessor()
	{
		reset("itemExchange.json", "itemExchange");
	}

	// get method --- begin ---

	public float getStartAt(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// Values above 16777216 lose precision as float, so two start values that differ by 1 at
		// that size can compare equal.
		return (float)(double)columnMap["startAt"];
	}

	public float getEndAt(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["endAt"];
	}

	public float getPickupFlag(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		// The flag is a float, not a bool, so it must be compared numerically; a missing row reads
		// as 0.
		return (float)(double)columnMap["pickupFlag"];
	}

	public string getBeforeItemId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["beforeItemId"];
	}

	public float getBeforeItemAmount(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["beforeItemAmount"];
	}

	public float getInboxFlag(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["inboxFlag"];
	}

	public float getAfterItemSortId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["afterItemSortId"];
	}

	public string getAfterItemId(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["afterItemId"];
	}

	public float getAfterItemAmount(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["afterItemAmount"];
	}

	public string getMessage(string key)
	{
		var columnMap = get(key);
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["message"];
	}

	// get method ---  end  ---
}
