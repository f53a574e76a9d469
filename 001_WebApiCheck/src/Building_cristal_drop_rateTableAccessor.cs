/*
 * Reads build-time drop rates for building grades 1 through 6 from building_grade_drop_rate
 * columns in building_cristal_drop_rate.json, with one getter per grade. Each getter fetches the
 * row for a key, unboxes the column named by the digit as a double and narrows it to float. A
 * missing row returns 0.
 */
using UnityEngine;

// Building_cristal_drop_rateテーブル
public class Building_cristal_drop_rateTableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Building_cristal_drop_rateTableAccessor() {
		reset( "building_cristal_drop_rate.json", "building_cristal_drop_rate" );
	}

	/**
	 * 施設グレード1建築時ドロップ率
	 */
	public float get1( string key ) {
		var map = get( key );

		// The column key is the grade written as text, so get3 reads "3", and a further grade
		// would need its own getter.
		return (map != null) ? (float)((double)map["1"]) : 0.0f;
	}

	/**
	 * 施設グレード2建築時ドロップ率
	 */
	public float get2( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["2"]) : 0.0f;
	}

	/**
	 * 施設グレード3建築時ドロップ率
	 */
	public float get3( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["3"]) : 0.0f;
	}

	/**
	 * 施設グレード4建築時ドロップ率
	 */
	public float get4( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["4"]) : 0.0f;
	}

	/**
	 * 施設グレード5建築時ドロップ率
	 */
	public float get5( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["5"]) : 0.0f;
	}

	/**
	 * 施設グレード6建築時ドロップ率
	 */
	public float get6( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["6"]) : 0.0f;
	}
}
