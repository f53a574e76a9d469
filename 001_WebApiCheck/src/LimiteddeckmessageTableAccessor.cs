/*
 * Reads the limited deck message table, whose rows hold an id and one text column per language
 * code: jp, en, cs, ct, de, fr and es. Unlike most accessors here, it passes reset the table key
 * "message" rather than the file's base name. Each getter returns string.Empty when get finds no
 * row, and the caller picks the language by picking the getter.
 */
using UnityEngine;

public class LimiteddeckmessageTableAccessor : TableAccessorCore {
	public LimiteddeckmessageTableAccessor() {
		reset ("limitedDeckMessage.json", "message");
	}

		public string getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["id"];
		}

		public string getJp(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["jp"];
		}

		public string getEn(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["en"];
		}

		public string getCs(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["cs"];
		}

		public string getCt(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["ct"];
		}

		public string getDe(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["de"];
		}

		public string getFr(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["fr"];
		}

		public string getEs(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["es"];
		}
}
