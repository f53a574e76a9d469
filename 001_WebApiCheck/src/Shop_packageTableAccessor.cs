/*
 * Reads shop package rows from the shop_package table by key, each getter taking one column of the
 * row found by the inherited get. An unknown key gives 0 for number columns and an empty string
 * for text columns.
 */
using UnityEngine;

public class Shop_packageTableAccessor : TableAccessorCore
{
	public Shop_packageTableAccessor() { reset("shop_package.json",
		"shop_package");
}
	// id: パッケージ識別ID
	public float getId(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		// Numeric columns hold boxed doubles, so the value is unboxed to double first and then
		// narrowed to float. Unboxing straight to float would throw.
		return (float)(double)row ["id"];
	}

	// sort: 表示順
	public float getSort(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["sort"];
	}

	// infoWin: パッケージ情報ポップアップID
	public float getInfoWin(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["infoWin"];
	}

	// buyResource: 課金通貨タイプ
	public string getBuyResource(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["buyResource"];
	}

	// buyPrice: 購入価格
	public float getBuyPrice(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["buyPrice"];
	}

	// img_msg: メッセージ用テキスト
	public string getImg_msg(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["img_msg"];
	}

	// time_limited: 時間限定ならば時間。ずっと置いて欲しい時は9999
	public string getTime_limited(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		// time_limited comes back as the raw string, and any conversion to a duration is left to
		// the caller.
		return (string)row ["time_limited"];
	}
	
}
