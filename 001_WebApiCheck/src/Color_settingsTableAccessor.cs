/*
 * Returns a key's color array from the map, uncopied and unchecked, or null when no row matches.
 */
using UnityEngine;

public class Color_settingsTableAccessor : TableAccessorCore {
	public Color_settingsTableAccessor() {
		reset ("color_settings.json", "color_settings");
	}	

	
	public ParameterTable.Array getColor(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["color"];
	}
}
