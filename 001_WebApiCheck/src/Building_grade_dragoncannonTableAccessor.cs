/*
 * Reads, for each dragon cannon grade, the roar timings, paralysis time, attack values, effect
 * ids, range and damage cut from building_grade_dragonCannon.json. The constructor gives that file
 * and name to reset. Each getter fetches a row for a key through the base get and unboxes one
 * column, either a double narrowed to float or a string. A missing row returns 0 or string.Empty.
 */
using UnityEngine;

// building_grade_dragonCannonテーブル
public class Building_grade_dragoncannonTableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Building_grade_dragoncannonTableAccessor() {
		reset( "building_grade_dragonCannon.json", "building_grade_dragonCannon" );
	}

	/**
	 * building_grade.csvのid_numを参照
	 */
	public float getId_num( string key ) {
		var map = get( key );

		// id_num here is a float, while Building_gradeTableAccessor reads its own id_num as int,
		// so compare the two only after converting one side.
		return (map != null) ? (float)((double)map["id_num"]) : 0.0f;
	}

	/**
	 * 初撃までのリチャージ時間
	 */
	public float getRoar_firstWaitTime( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_firstWaitTime"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮リチャージ, 通常移動リセット後のリチャージ時間
	 */
	public float getRoar_waitTime( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_waitTime"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮発動前の予告タイムラグ
	 */
	public float getRoar_indicationTime( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_indicationTime"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮発動不可時間, ブレス攻撃中のみ
	 */
	public float getRoar_exclusiveTime( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_exclusiveTime"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮で撃ったときに、editor上check入りのモンスターに付与される麻痺状態時間, 麻痺状態で攻撃されると麻痺延長orリカバリ
	 */
	public float getRoar_paralyzeTime( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_paralyzeTime"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮の基本攻撃力, 0は攻撃付与なし
	 */
	public float getRoar_atk( string key ) {
		var map = get( key );

		// A stored 0 and a missing row both return 0f, so callers cannot tell them apart from this
		// value.
		return (map != null) ? (float)((double)map["roar_atk"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮時の攻撃力補正倍率, dragonCannon.csvのfirstPower+firstPowerIncを参照
	 */
	public float getRoar_atkInc( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_atkInc"]) : 0.0f;
	}

	/**
	 * 戦闘咆哮演出id, しばらく実装該当なし
	 */
	public string getRoar_effectId( string key ) {
		var map = get( key );

		// A row whose roar_effectId is null returns null, not string.Empty, because the reference
		// cast passes null through.
		return (map != null) ? (string)map["roar_effectId"] : string.Empty;
	}

	/**
	 * 戦闘咆哮チャージ演出id, しばらく実装該当なし
	 */
	public string getRoar_indication_effectId( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["roar_indication_effectId"] : string.Empty;
	}

	/**
	 * 戦闘咆哮射程距離
	 */
	public float getRoar_range( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["roar_range"]) : 0.0f;
	}

	/**
	 * アニマヘロディン化キャラへの戦闘咆哮のワザ中ダメージ倍率(攻撃力/20/(ワザ中ダメージ倍率+1)/ワザ時間で各モンに通過ダメージ付与)
	 */
	public float getAnima_damageCut( string key ) {
		var map = get( key );

		// The value is returned raw; any damage formula that uses it is applied by callers, not in
		// this getter.
		return (map != null) ? (float)((double)map["anima_damageCut"]) : 0.0f;
	}
}
