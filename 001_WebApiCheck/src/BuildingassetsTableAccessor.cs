/*
 * Looks up a key with get and reads its fileGroup string or its precache flag. A missing row gives
 * an empty string or false.
 */
using UnityEngine;

public class BuildingassetsTableAccessor : TableAccessorCore {
	public BuildingassetsTableAccessor() {
		reset ("buildingAssets.json", "table");
	}	

	
	public string getFileGroup(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["fileGroup"];
	}
	
	public bool getPrecache(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return false;
		}
		// Unboxing requires a stored bool, and a null value here throws NullReferenceException.
		return  (bool)map["precache"];
	}
}
