/*
 * Reads fields of the legend table by row key. Each getter looks up the row and returns
 * string.Empty or 0 when get gives null; otherwise it returns the named column, with numeric
 * columns read as double and narrowed to float.
 */
using UnityEngine;

public class LegendTableAccessor : TableAccessorCore {
	public LegendTableAccessor() {
		reset ("legend.json", "legend");
	}

		public string getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["id"];
		}

		public string getPrevMonsterId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["prevMonsterId"];
		}

		public float getOneTimeGuide(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["oneTimeGuide"];
		}

		public float getEvoLegendGrade(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["evoLegendGrade"];
		}
}
