/*
 * Reads the grade id, the speed reduction amount and its duration for each magic wall grade from
 * building_grade_magicWall.json. Each value is a double column narrowed to float, and a missing
 * row returns 0.
 */
using UnityEngine;

// building_grade_magicWallテーブル
public class Building_grade_magicwallTableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Building_grade_magicwallTableAccessor() {
		reset( "building_grade_magicWall.json", "building_grade_magicWall" );
	}

	/**
	 * building_grade.csvのid_numを参照
	 */
	public float getId_num( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["id_num"]) : 0.0f;
	}

	/**
	 * 速度減少量
	 */
	public float getMove_speedDown( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["move_speedDown"]) : 0.0f;
	}

	/**
	 * 速度減少時間
	 */
	public float getMove_speedDown_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["move_speedDown_time"]) : 0.0f;
	}
}
