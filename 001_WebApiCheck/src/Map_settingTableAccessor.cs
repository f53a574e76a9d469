/*
 * Returns the shadowColor array of a map setting row by key, or null when get finds no row.
 */
using UnityEngine;

public class Map_settingTableAccessor : TableAccessorCore {
	public Map_settingTableAccessor() {
		reset ("map_setting.json", "map_setting");
	}

		public ParameterTable.Array getShadowColor(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return null; }
			return (ParameterTable.Array)map["shadowColor"];
		}
}
