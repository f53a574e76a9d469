/*
 * Returns a key's fileGroup string through get, or string.Empty when no row matches.
 */
using UnityEngine;

public class CharacterassetsTableAccessor : TableAccessorCore {
	public CharacterassetsTableAccessor() {
		reset ("characterAssets.json", "table");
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
}
