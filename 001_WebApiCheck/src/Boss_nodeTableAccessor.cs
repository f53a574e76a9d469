/*
 * Reads per-node boss settings (group and id, HP values and ranges, radius, colors, effects, flags
 * and names) from a JSON table chosen at run time. There is no constructor that calls reset: setup
 * builds the file name from its argument and must run before any getter, because nothing else here
 * loads a table. Getters then fetch a row by key and cast one column to float, string, bool or
 * ParameterTable.Array. A missing row gives 0, string.Empty, false or null.
 */
using UnityEngine;

// Boss_nodeテーブル
public class Boss_nodeTableAccessor : TableAccessorCore {
	/**
	 * 設定
	 */
	public void setup( string tableName ) {
		// Calling setup("X") loads X.json. The second argument is always the literal "table", not
		// the file's own name as in the fixed-name accessors.
		reset( tableName + ".json" , "table" );
	}

	/**
	 * 管理番号
	 */
	public float getId( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["id"]) : 0.0f;
	}

	/**
	 * ノードグループ
	 */
	public float getNodeGroup( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["nodeGroup"]) : 0.0f;
	}

	/**
	 * ノードID
	 */
	public float getNodeId( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["nodeId"]) : 0.0f;
	}

	/**
	 * 適用ボス素材(1-5固有モードl1除き)
	 */
	public string getMaterial( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["material"] : string.Empty;
	}

	/**
	 * 部位HP倍率(ユニーク値表記)
	 */
	public string getHp( string key ) {
		var map = get( key );

		// hp is a string column while hpMin and hpMax below are doubles, so each column must be
		// stored with the JSON type its getter casts to.
		return (map != null) ? (string)map["hp"] : string.Empty;
	}

	/**
	 * ドロップ数決定用の乱数ID(Option/Dropテーブル記載の設定をkeyに大抜きチャンスを決定)
	 */
	public string getOrdinal( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["ordinal"] : string.Empty;
	}

	/**
	 * 参照レベル下限値
	 */
	public float getLvMin( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["lvMin"]) : 0.0f;
	}

	/**
	 * 参照レベル上限値
	 */
	public float getLvMax( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["lvMax"]) : 0.0f;
	}

	/**
	 * パラメータ下限値
	 */
	public float getHpMin( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["hpMin"]) : 0.0f;
	}

	/**
	 * パラメータ上限値
	 */
	public float getHpMax( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["hpMax"]) : 0.0f;
	}

	/**
	 * ノードの大きさ(攻撃半径)
	 */
	public float getRadius( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["radius"]) : 0.0f;
	}

	/**
	 * 設置時指定ハンドル
	 */
	public string getFavoriteHandle( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["favoriteHandle"] : string.Empty;
	}

	/**
	 * 受けたダメージ倍率
	 */
	public float getDamageRate( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["damageRate"]) : 0.0f;
	}

	/**
	 * 画面演出用カラー, RGBA各要素はintで記載(アルファは0~255)
	 */
	public ParameterTable.Array getDamageClr( string key ) {
		var map = get( key );

		// The array is returned as the same object held in the row, not converted to a color;
		// callers index the RGBA elements themselves, and a missing row gives null.
		return (map != null) ? (ParameterTable.Array)map["damageClr"] : null;
	}

	/**
	 * 弱点キャラが攻撃時のヒット演出カラー, RGBA各要素はintで記載(アルファは0~255)
	 */
	public ParameterTable.Array getWeakClr( string key ) {
		var map = get( key );

		return (map != null) ? (ParameterTable.Array)map["weakClr"] : null;
	}

	/**
	 * 弱点ヒット時のエフェクト(パーティクル)
	 */
	public string getWeakEffect( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["weakEffect"] : string.Empty;
	}

	/**
	 * 破壊モーション
	 */
	public string getBrokenMotion( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["brokenMotion"] : string.Empty;
	}

	/**
	 * 浮遊槽判定の壁としての移動妨害(false:妨害しない)
	 */
	public bool getIsTransmit( string key ) {
		var map = get( key );

		// Unboxing to bool throws if the column is null or not a boolean; only a missing row falls
		// back to false.
		return (map != null) ? (bool)map["isTransmit"] : false;
	}

	/**
	 * 部位破壊の対象とするか否か
	 */
	public bool getIsBreakable( string key ) {
		var map = get( key );

		return (map != null) ? (bool)map["isBreakable"] : false;
	}

	/**
	 * 索敵範囲
	 */
	public float getActivityRange( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["activityRange"]) : 0.0f;
	}

	/**
	 * 中核ノードの予約名
	 */
	public string getCenterNodeName( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["centerNodeName"] : string.Empty;
	}

	/**
	 * ノード固有の呼出名, Active,DeActive,Wounded,Broken
	 */
	public ParameterTable.Array getNodeName( string key ) {
		var map = get( key );

		// A missing row yields null, not an empty array, so callers must check before indexing the
		// four names.
		return (map != null) ? (ParameterTable.Array)map["nodeName"] : null;
	}
}
