/*
 * Reads the item, building and limited item ID lists of a shopItem row by key. Each getter returns
 * the column as a ParameterTable.Array, or null when no row matches, so callers must check for
 * null before iterating.
 */
using UnityEngine;

public class ShopitemTableAccessor : TableAccessorCore
{
	public ShopitemTableAccessor() { reset("shopItem.json",
		"shopItem");
}
	// itemIds: アイテムIDリスト
	public ParameterTable.Array getItemIds(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return null;
		return (ParameterTable.Array)row ["itemIds"];
	}

	// buildingIds: 建物IDリスト
	public ParameterTable.Array getBuildingIds(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return null;
		return (ParameterTable.Array)row ["buildingIds"];
	}

	// limitedItemIds: 限定アイテムIDリスト
	public ParameterTable.Array getLimitedItemIds(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return null;
		return (ParameterTable.Array)row ["limitedItemIds"];
	}
	
}
