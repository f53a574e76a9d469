/*
 * Reads rows of a limited anima table whose name defaults to limited_anima, but another name can
 * be passed in so the same getters serve another table with these columns. setup builds the file
 * name by appending .json to the table name and uses the bare name as the table key. Getters
 * return string.Empty, 0 or null when get finds no row. Numeric columns are read as double and
 * truncated to int, and the skill columns come back as the raw ParameterTable.Array.
 */
using System;
using UnityEngine;

public class Limited_animaTableAccessor : TableAccessorCore {
	public Limited_animaTableAccessor() {
		setup ("limited_anima");
	}

	public Limited_animaTableAccessor(string tableName) {
		setup (tableName);
	}

	public void setup(string tableName){
		// For tableName "limited_anima" this loads limited_anima.json under the key limited_anima.
		reset (tableName+".json", tableName);
	}

		public string getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["id"];
		}

		public string getDragonID(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["dragonID"];
		}

		public int getLevel(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0; }
			return (int)(double)map["level"];
		}

		public ParameterTable.Array getActiveSkills(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return null; }
			return (ParameterTable.Array)map["activeSkills"];
		}

		public ParameterTable.Array getPassiveSkills(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return null; }
			return (ParameterTable.Array)map["passiveSkills"];
		}

		public int getEquipHelm(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0; }
			return (int)(double)map["equipHelm"];
		}

		public int getEquipEyepatch(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0; }
			return (int)(double)map["equipEyepatch"];
		}

		public int getEquipClothes(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0; }
			return (int)(double)map["equipClothes"];
		}

		public int getEquipWeapon(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0; }
			return (int)(double)map["equipWeapon"];
		}

}
