/*
 * Reads sound effect settings from the sound_effect table. For a key, each getter returns one
 * column of the row: file and bundle names, volume, loop flag, pitch bounds and step in cents, pan
 * and a serial number. An unknown key gives an empty string, 0 or false, depending on the return
 * type.
 */
using UnityEngine;
// サウンドエフェクトテーブルアクセサ

/// サウンドエフェクトテーブルを参照用の仕組みを提供します。
public class Sound_effectTableAccessor : TableAccessorCore
{
	/// サウンドエフェクトテーブルを以下のデータから初期化するコンストラクタ。
	public Sound_effectTableAccessor() { reset("sound_effect.json",
		"sound_effect");
}
	
	/// 指定したキーで行を検索しキーを返します。
	public string getKey(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["key"];
	}

	/// 指定したキーで行を検索しサウンドファイル名を返します。
	public string getFileName(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["fileName"];
	}

	/// 指定したキーで行を検索しバンドル名を返します。
	public string getBundleName(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["bundleName"];
	}

	/// 指定したキーで行を検索しボリュームを返します。
	public float getVolume(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["volume"];
	}

	/// 指定したキーで行を検索しループ情報を返します。
	public bool getLoop(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return false;
		// loop must be stored as a JSON boolean, because it is unboxed directly to bool.
		return (bool)row ["loop"];
	}

	/// 指定したキーで行を検索し音程の下限を返します。
	public float getLowCent(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		// lowCent, highCent and stepCent are returned exactly as stored. Nothing here checks that
		// low is below high or that the step is positive.
		return (float)(double)row ["lowCent"];
	}

	/// 指定したキーで行を検索し音程の上限を返します。
	public float getHighCent(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["highCent"];
	}

	/// 指定したキーで行を検索し音程の調整可能なステップを返します。
	public float getStepCent(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["stepCent"];
	}

	/// 指定したキーで行を検索し左右パンを返します。
	public float getPan(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["pan"];
	}

	/// 指定したキーで行を検索し同じ音の場合のシリアルナンバーを返します。
	public float getSerialnumber(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		// serialnumber is a number column, unboxed as double and returned as float, not int.
		return (float)(double)row ["serialnumber"];
	}
}
