/*
 * Maps a boss key to the names of its parameter, announcement-color, drop and stage-list tables,
 * and to its particle texture list, all read from boss_lookup.json. The string getters return
 * string.Empty when the row is missing. The texture getter copies an array column into a new
 * List<string>.
 */
using UnityEngine;
using System.Collections.Generic;

// Boss_lookupテーブル
public class Boss_lookupTableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Boss_lookupTableAccessor() {
		reset( "boss_lookup.json", "boss_lookup" );
	}

	/**
	 * パラメータ系テーブル名
	 */
	public string getParamTable( string key ) {
		var map = get( key );

		// If the row exists but the column is null, the reference cast passes null through, so
		// callers may get null rather than string.Empty.
		return (map != null) ? (string)map["paramTable"] : string.Empty;
	}

	/**
	 * 出現告知用テーブル名
	 */
	public string getColorTable( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["colorTable"] : string.Empty;
	}

	/**
	 * ドロップ用テーブル名
	 */
	public string getDropTable( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["dropTable"] : string.Empty;
	}

	/**
	 * ステージリストテーブル名
	 */
	public string getStageListTable( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["stageListTable"] : string.Empty;
	}

	/**
	 * パーティクルに使用するテクスチャ
	 */
	public List< string > getParticleTexture( string key ) {
		var map = get( key );
		// Returns null rather than an empty list, both here and for a null column, so callers must
		// null-check before iterating.
		if( map == null ) {
			return null;
		}
		var column = (ParameterTable.Array)map["particleTexture"];
		if( column == null ) {
			return null;
		}
		var array = new List< string >( column.Count );
		for( int i = 0 ; i < column.Count ; ++i ) {
			// Each element goes through ToString, so a boxed 3.0 becomes "3"; a null element would
			// throw NullReferenceException.
			array.Add( column[ i ].ToString() );
		}

		return array;
	}
}
