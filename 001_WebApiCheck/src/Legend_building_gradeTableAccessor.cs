/*
 * Reads the id, max_grade and max_level columns of the legend building grade table by row key. It
 * returns string.Empty or 0 when get gives no row, and narrows numeric columns from double to
 * float.
 */
using UnityEngine;

public class Legend_building_gradeTableAccessor : TableAccessorCore {
	public Legend_building_gradeTableAccessor() {
		reset ("legend_building_grade.json", "legend_building_grade");
	}

		public string getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["id"];
		}

		public float getMax_grade(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["max_grade"];
		}

		public float getMax_level(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["max_level"];
		}
}
