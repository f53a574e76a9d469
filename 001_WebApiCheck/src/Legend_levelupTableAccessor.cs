/*
 * Exposes the legend level-up table through a shared Singleton instance, with one getter per
 * column. Each getter fetches the row by key. A null row yields string.Empty for type and 0 for
 * the numeric stats, and numeric columns are read as double and narrowed to float.
 */
using UnityEngine;

public class Legend_levelupTableAccessor : TableAccessorCore {
	/// <summary>
	/// Instance delegates to Singleton&lt;Legend_levelupTableAccessor&gt;, so callers share one
	/// object instead of constructing a new accessor, which would run reset again.
	/// </summary>
	public static Legend_levelupTableAccessor Instance { get { return Singleton<Legend_levelupTableAccessor>.Instance; } }

	public Legend_levelupTableAccessor() {
		reset ("legend_levelup.json", "legend_levelup");
	}

		public string getType(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["type"];
		}

		public float getLevel(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["level"];
		}

		public float getHp(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["hp"];
		}

		public float getAtk(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["atk"];
		}

		public float getDef(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["def"];
		}

		public float getMov(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["mov"];
		}

		public float getCost(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["cost"];
		}

		public float getPowerupTime(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["powerupTime"];
		}
}
