/*
 * Reads the mission hint HTML table by row key: id, htmlPlace, sortId, category and titleMsgId.
 * Numeric columns are read as double and narrowed to float, and string columns are returned as
 * stored. A row that get does not find gives 0 or string.Empty.
 */
using UnityEngine;

public class MissionhinthtmlTableAccessor : TableAccessorCore {
	public MissionhinthtmlTableAccessor() {
		reset ("missionHintHtml.json", "missionHintHtml");
	}

		public float getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["id"];
		}

		public string getHtmlPlace(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["htmlPlace"];
		}

		public float getSortId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["sortId"];
		}

		public float getCategory(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["category"];
		}

		public string getTitleMsgId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["titleMsgId"];
		}
}
