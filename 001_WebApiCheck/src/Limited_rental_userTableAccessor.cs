/*
 * Reads one row of the limited rental user table per key: cost, the monster id, level and unit,
 * the user name message id and the user level. A null row from get yields string.Empty or 0.
 * Numeric columns are read as double and narrowed to float, so whole-number columns arrive as
 * float.
 */
using UnityEngine;

public class Limited_rental_userTableAccessor : TableAccessorCore {
	public Limited_rental_userTableAccessor() {
		reset ("limited_rental_user.json", "limited_rental_user");
	}

		public float getCost(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["cost"];
		}

		public string getMonsterId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId"];
		}

		public float getMonsterLv(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLv"];
		}

		public float getMonsterUnit(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit"];
		}

		public string getUserNameMsgId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["userNameMsgId"];
		}

		public float getUserLv(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["userLv"];
		}
}
