/*
 * Reads the grade id and the gauge charge-rate array for each fire barrack grade from
 * building_grade_fireBarrack.json. A missing row returns 0 or null.
 */
using UnityEngine;

// building_grade_fireBarrackテーブル
public class Building_grade_firebarrackTableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Building_grade_firebarrackTableAccessor() {
		reset( "building_grade_fireBarrack.json", "building_grade_fireBarrack" );
	}

	/**
	 * building_grade.csvのid_numを参照
	 */
	public float getId_num( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["id_num"]) : 0.0f;
	}

	/**
	 * ゲージ変動率、表記は整数倍率となり0~100. リチャージ減算0.01秒毎、リセット増δは遅延なしで増減し、再度増減の制限時間内なら再度0.01秒毎リチャージとなる
	 */
	public ParameterTable.Array getDisp_chargeRate( string key ) {
		var map = get( key );

		// The array is handed back as stored, with no check on its length or values.
		return (map != null) ? (ParameterTable.Array)map["disp_chargeRate"] : null;
	}
}
