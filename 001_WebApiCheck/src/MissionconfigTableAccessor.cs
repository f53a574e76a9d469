/*
 * Reads the mission config table by row key. The scalar columns sortId, openBy and category are
 * read as double and narrowed to float, and title and desc come back as strings. reward_type,
 * reward_amount and openHint come back as raw ParameterTable.Array values, or null when get finds
 * no row.
 */
using UnityEngine;

public class MissionconfigTableAccessor : TableAccessorCore {
	public MissionconfigTableAccessor() {
		reset ("missionConfig.json", "missionConfig");
	}

		public float getSortId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["sortId"];
		}

		public float getOpenBy(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["openBy"];
		}

		public ParameterTable.Array getReward_type(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return null; }
			return (ParameterTable.Array)map["reward_type"];
		}

		/// <summary>
		/// reward_type and reward_amount are separate arrays and nothing here checks that their
		/// lengths match, so pairing them by index relies on the table data.
		/// </summary>
		public ParameterTable.Array getReward_amount(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return null; }
			return (ParameterTable.Array)map["reward_amount"];
		}

		public float getCategory(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["category"];
		}

		public string getTitle(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["title"];
		}

		public string getDesc(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["desc"];
		}

		public ParameterTable.Array getOpenHint(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return null; }
			return (ParameterTable.Array)map["openHint"];
		}
}
