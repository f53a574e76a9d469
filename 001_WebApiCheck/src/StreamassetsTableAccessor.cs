/*
 * Reads the key, file name and volume columns of a streamAssets row by key. It returns an empty
 * string or 0 when the key has no row, and volume is unboxed as double before being narrowed to
 * float.
 */
using UnityEngine;
// ストリームアセットテーブルアクセサ

/// ストリームアセットテーブルを参照用の仕組みを提供します。
public class StreamassetsTableAccessor : TableAccessorCore
{
	/// ストリームアセットテーブルを以下のデータから初期化するコンストラクタ。
	public StreamassetsTableAccessor() { reset("streamAssets.json",
		"streamAssets");
}
	
	/// 指定したキーで行を検索しキーを返します。
	public string getKey(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["key"];
	}

	/// 指定したキーで行を検索しファイル名を返します。
	public string getFileName(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["fileName"];
	}

	/// 指定したキーで行を検索し音量を返します。
	public float getVolume(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["volume"];
	}
}
