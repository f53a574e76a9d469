/*
 * Reads the limited deck table, where each row holds a name and six monster slots numbered 1 to 6.
 * Each slot is stored as three columns: monster id, level and unit. The getters for one slot
 * differ only in their column suffix, so slot n is read by calling the getters ending in n with
 * the same row key. A null row yields string.Empty for the name and ids and 0 for levels and
 * units. Numeric columns are read as double and narrowed to float.
 */
using UnityEngine;

public class LimiteddeckTableAccessor : TableAccessorCore {
	public LimiteddeckTableAccessor() {
		reset ("limitedDeck.json", "limitedDeck");
	}

		public string getName(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["name"];
		}

		/// <summary>
		/// Slot 1 starts here. Slots 2 to 6 below follow the same id, level and unit pattern with
		/// their own column names, such as monsterId2.
		/// </summary>
		public string getMonsterId1(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId1"];
		}

		/// <summary>
		/// The level is stored as double in the table, so a level of 40 arrives as 40.0f.
		/// </summary>
		public float getMonsterLevel1(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLevel1"];
		}

		public float getMonsterUnit1(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit1"];
		}

		public string getMonsterId2(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId2"];
		}

		public float getMonsterLevel2(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLevel2"];
		}

		public float getMonsterUnit2(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit2"];
		}

		public string getMonsterId3(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId3"];
		}

		public float getMonsterLevel3(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLevel3"];
		}

		public float getMonsterUnit3(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit3"];
		}

		public string getMonsterId4(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId4"];
		}

		public float getMonsterLevel4(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLevel4"];
		}

		public float getMonsterUnit4(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit4"];
		}

		public string getMonsterId5(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId5"];
		}

		public float getMonsterLevel5(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLevel5"];
		}

		public float getMonsterUnit5(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit5"];
		}

		public string getMonsterId6(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["monsterId6"];
		}

		public float getMonsterLevel6(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterLevel6"];
		}

		/// <summary>
		/// This is the last slot; no getter exists for a seventh, so a deck row carries at most six
		/// monsters through this accessor.
		/// </summary>
		public float getMonsterUnit6(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["monsterUnit6"];
		}
}
