/*
 * Reads the master crown shop package table by row key: id, sort, the resource used to buy, and
 * the price. Missing rows give 0 or string.Empty. The id, sort and price columns are read as
 * double and narrowed to float.
 */
using UnityEngine;

public class Master_crown_shop_packageTableAccessor : TableAccessorCore {
	public Master_crown_shop_packageTableAccessor() {
		reset ("master_crown_shop_package.json", "master_crown_shop_package");
	}

		public float getId(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["id"];
		}

		public float getSort(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["sort"];
		}

		public string getBuyResource(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			return (string)map["buyResource"];
		}

		public float getBuyPrice(string key){
			ParameterTable.Map map = get (key);
			if (map == null) { return 0.0f; }
			return (float)(double)map["buyPrice"];
		}
}
