/*
 * Reads per-grade building data from building_grade.json: costs, build time, production, boost
 * settings, display and sound ids, combat stats and ailment arrays. These getters do not cast map
 * values themselves. Instead they call the base helpers GetInt, GetFloat, GetString, GetBool or
 * GetArray with the row key, the column name and 0, so those helpers decide what a missing row or
 * mistyped column produces. The methods at the end add Int and Float variants that call the plain
 * getters, and the Float ones widen int to float.
 */
using UnityEngine;

// building_gradeテーブル
public class Building_gradeTableAccessor : TableAccessorCore {
	/// <summary>
	/// Forwards to the generic Singleton helper for this type. The public constructor still exists,
	/// and each instance it creates calls reset on its own.
	/// </summary>
	public static Building_gradeTableAccessor Instance { get { return Singleton<Building_gradeTableAccessor>.Instance; } }

	/**
	 * Constructor
	 */
	public Building_gradeTableAccessor() {
		// Runs on every construction; every getter below reads the table this call loaded.
		reset( "building_grade.json", "building_grade" );
	}

	/**
	 * ユニークID
	 */
	public int getId_num( string key ) {
		// id_num comes back as int through GetInt, whereas the dragonCannon, fireBarrack and
		// magicWall accessors read their own id_num column as float.
		return GetInt( key, "id_num", 0 );
	}

	/**
	 * 紐付けゲームデータプロパティ名
	 */
	public string getParamType( string key ) {
		return GetString( key, "paramType", 0 );
	}

	/**
	 * 建築に建築士を使用するか
	 */
	public bool getUseBuilder( string key ) {
		// Boolean columns go through GetBool rather than an unboxing cast, as every column in this
		// class goes through a base helper.
		return GetBool( key, "useBuilder", 0 );
	}

	/**
	 * 建築の消費アイテム
	 */
	public ParameterTable.Array getCostTypes( string key ) {
		// costTypes and costAmounts are two separate array columns, and this class does not
		// compare their lengths.
		return GetArray( key, "costTypes", 0 );
	}

	/**
	 * 建築のアイテム消費数
	 */
	public ParameterTable.Array getCostAmounts( string key ) {
		return GetArray( key, "costAmounts", 0 );
	}

	/**
	 * 建築に要する時間(秒)
	 */
	public int getTimeCost_seconds( string key ) {
		// The time is an int number of seconds, for example 90 for a minute and a half; no
		// conversion to another unit happens here.
		return GetInt( key, "timeCost_seconds", 0 );
	}

	/**
	 * 施設撤去可能フラグ
	 */
	public bool getRemovable( string key ) {
		return GetBool( key, "removable", 0 );
	}

	/**
	 * 建物名ID
	 */
	public string getNameMsgId( string key ) {
		return GetString( key, "nameMsgId", 0 );
	}

	/**
	 * 説明文ID
	 */
	public string getFlavorMsgId( string key ) {
		return GetString( key, "flavorMsgId", 0 );
	}

	/**
	 * 生産・増殖周期(時間)
	 */
	public int getMakingCycle( string key ) {
		// The cycle is an int count of hours, unlike timeCost_seconds, so callers must not mix the
		// two units.
		return GetInt( key, "makingCycle", 0 );
	}

	/**
	 * 生産量・増殖量
	 */
	public int getMakingQuantity( string key ) {
		return GetInt( key, "makingQuantity", 0 );
	}

	/**
	 * 建物に送りこめるモンスターライフ
	 */
	public int getResourceCapacity( string key ) {
		return GetInt( key, "resourceCapacity", 0 );
	}

	/**
	 * 緊急モード費用
	 */
	public int getBoostCost( string key ) {
		return GetInt( key, "boostCost", 0 );
	}

	/**
	 * 緊急モード時間
	 */
	public int getBoostHours( string key ) {
		return GetInt( key, "boostHours", 0 );
	}

	/**
	 * 緊急モード比率
	 */
	public int getBoostRate( string key ) {
		return GetInt( key, "boostRate", 0 );
	}

	/**
	 * 報酬数値
	 */
	public string getReward( string key ) {
		return GetString( key, "reward", 0 );
	}

	/**
	 * 家マップ画像
	 */
	public string getMapImage( string key ) {
		return GetString( key, "mapImage", 0 );
	}

	/**
	 * 家マップ画像拡大率
	 */
	public float getMapScale( string key ) {
		// This column is read through GetFloat, so fractional scales such as 1.5 are kept.
		return GetFloat( key, "mapScale", 0 );
	}

	/**
	 * モンスター錬成_創小屋のマップギミック
	 */
	public string getMzl( string key ) {
		return GetString( key, "mzl", 0 );
	}

	/**
	 * モンスター錬成_聖域のフェンスサイズ
	 */
	public int getFenceSize( string key ) {
		return GetInt( key, "fenceSize", 0 );
	}

	/**
	 * モンスター錬成_聖域のオプション表示距離
	 */
	public ParameterTable.Array getOptionsY( string key ) {
		return GetArray( key, "optionsY", 0 );
	}

	/**
	 * モンスター錬成_聖域のネームプレート
	 */
	public int getNamePlateY( string key ) {
		return GetInt( key, "namePlateY", 0 );
	}

	/**
	 * モンスター錬成_聖域の建物パーツ数
	 */
	public bool getIsMoreParts( string key ) {
		return GetBool( key, "isMoreParts", 0 );
	}

	/**
	 * モンスター錬成_聖域の建物パーツオフセット
	 */
	public int getPartsY( string key ) {
		return GetInt( key, "partsY", 0 );
	}

	/**
	 * 攻撃SEID
	 */
	public string getAttackSeId( string key ) {
		return GetString( key, "attackSeId", 0 );
	}

	/**
	 * ヒットSEID
	 */
	public string getHitSeId( string key ) {
		return GetString( key, "hitSeId", 0 );
	}

	/**
	 * 攻撃時エフェクトID
	 */
	public string getAttackParticleId( string key ) {
		return GetString( key, "attackParticleId", 0 );
	}

	/**
	 * ヒット時エフェクトID
	 */
	public string getHitParticleId( string key ) {
		return GetString( key, "hitParticleId", 0 );
	}

	/**
	 * クリティカルヒット時エフェクトID
	 */
	public string getHitCriticalParticleId( string key ) {
		// The column key begins with a capital H while the method name uses lower case; the string
		// passed here is what selects the column.
		return GetString( key, "HitCriticalParticleId", 0 );
	}

	/**
	 * 飛び道具エフェクトID
	 */
	public string getBulletEffectId( string key ) {
		return GetString( key, "bulletEffectId", 0 );
	}

	/**
	 * shadowType(shadowResource.csvを参照)
	 */
	public string getShadowType( string key ) {
		return GetString( key, "shadowType", 0 );
	}

	/**
	 * shadowSize
	 */
	public int getShadowSize( string key ) {
		return GetInt( key, "shadowSize", 0 );
	}

	/**
	 * モンスター表示距離
	 */
	public int getShadowDistance( string key ) {
		return GetInt( key, "shadowDistance", 0 );
	}

	/**
	 * モンスターのスロット数
	 */
	public int getMonsterslot( string key ) {
		return GetInt( key, "monsterslot", 0 );
	}

	/**
	 * 攻撃対象ソート(AttackTargetSortType.csv, sort=0以外はAttackInfoのメソッドでソート発動)
	 */
	public int getAttack_target_sort_type( string key ) {
		// Returned as a raw int code; this class does not map it to a sort order.
		return GetInt( key, "attack_target_sort_type", 0 );
	}

	/**
	 * 属性ID1(ファイアDL:攻撃属性)
	 */
	public int getElemId1( string key ) {
		return GetInt( key, "elemId1", 0 );
	}

	/**
	 * 属性ID2(ファイアDL:攻撃属性)
	 */
	public int getElemId2( string key ) {
		return GetInt( key, "elemId2", 0 );
	}

	/**
	 * 生命力
	 */
	public int getHp( string key ) {
		return GetInt( key, "hp", 0 );
	}

	/**
	 * 移動速度
	 */
	public int getMove_speed( string key ) {
		return GetInt( key, "move_speed", 0 );
	}

	/**
	 * 攻撃待機時間
	 */
	public float getAttack_wait( string key ) {
		// attack_wait, critical_ratio and nockback_attack_ratio use GetFloat so fractions like
		// 0.25 are kept, while the other combat stats use GetInt.
		return GetFloat( key, "attack_wait", 0 );
	}

	/**
	 * 近距離攻撃半径
	 */
	public int getAttackNear( string key ) {
		return GetInt( key, "attackNear", 0 );
	}

	/**
	 * 遠距離攻撃半径
	 */
	public int getAttackFar( string key ) {
		return GetInt( key, "attackFar", 0 );
	}

	/**
	 * 攻撃タイプ(optionの特殊攻撃中はその効果範囲。0は使用不可, schedulerで無限範囲)
	 */
	public int getRange( string key ) {
		return GetInt( key, "range", 0 );
	}

	/**
	 * エフェクト用半径
	 */
	public int getDamageArea( string key ) {
		return GetInt( key, "damageArea", 0 );
	}

	/**
	 * 攻撃力
	 */
	public int getAttack( string key ) {
		return GetInt( key, "attack", 0 );
	}

	/**
	 * クリティカル係数
	 */
	public float getCritical_ratio( string key ) {
		return GetFloat( key, "critical_ratio", 0 );
	}

	/**
	 * 飛ばし攻撃発動確率
	 */
	public float getNockback_attack_ratio( string key ) {
		return GetFloat( key, "nockback_attack_ratio", 0 );
	}

	/**
	 * 飛ばし攻撃力(rangeCsv参照)
	 */
	public int getNockback_attack_force( string key ) {
		return GetInt( key, "nockback_attack_force", 0 );
	}

	/**
	 * 貫通攻撃フラグ
	 */
	public bool getIs_penetrable( string key ) {
		return GetBool( key, "is_penetrable", 0 );
	}

	/**
	 * 近接・遠隔攻撃不使用判定(only,focus,both)
	 */
	public int getAttack_option( string key ) {
		return GetInt( key, "attack_option", 0 );
	}

	/**
	 * シールド兵防御力(rangeCsv参照)
	 */
	public int getDefense( string key ) {
		return GetInt( key, "defense", 0 );
	}

	/**
	 * 飛ばし攻撃防御発動確率(maxHp割合,rangeCsv参照)
	 */
	public int getNockback_defense_ratio( string key ) {
		return GetInt( key, "nockback_defense_ratio", 0 );
	}

	/**
	 * 飛ばし防御効果時間(rangeCsv参照)
	 */
	public int getNockback_defense_force( string key ) {
		return GetInt( key, "nockback_defense_force", 0 );
	}

	/**
	 * 攻撃時のクリティカル成功率を0%に
	 */
	public bool getIs_invalid_critical( string key ) {
		return GetBool( key, "is_invalid_critical", 0 );
	}

	/**
	 * うしふんほじくり配置建物
	 */
	public bool getIs_first_loaded( string key ) {
		return GetBool( key, "is_first_loaded", 0 );
	}

	/**
	 * エレメント消費量
	 */
	public ParameterTable.Array getElement_costs( string key ) {
		return GetArray( key, "element_costs", 0 );
	}

	/**
	 * 付与状態異常(ファイア)
	 */
	public ParameterTable.Array getStatus_ailment_fire( string key ) {
		return GetArray( key, "status_ailment_fire", 0 );
	}

	/**
	 * 付与状態異常(ウォーター)
	 */
	public ParameterTable.Array getStatus_ailment_water( string key ) {
		return GetArray( key, "status_ailment_water", 0 );
	}

	/**
	 * 付与状態異常(ウインド)
	 */
	public ParameterTable.Array getStatus_ailment_wind( string key ) {
		return GetArray( key, "status_ailment_wind", 0 );
	}

	public int getAttackNearInt( string key ) {
		// getAttackNear already returns int, so this and the other Int variants below call the
		// plain getter and return the same value unchanged.
		return getAttackNear( key );
	}

	public int getAttackFarInt( string key ) {
		return getAttackFar( key );
	}

	public int getRangeInt( string key ) {
		return getRange( key );
	}

	public int getDamageAreaInt( string key ) {
		return getDamageArea( key );
	}

	public int getAttackInt( string key ) {
		return getAttack( key );
	}

	public int getDefenseInt( string key ) {
		return getDefense( key );
	}

	public float getAttackFarFloat( string key ) {
		// The int result widens to float implicitly. Values are exact only up to 16777216, so
		// 16777217 would read as 16777216f.
		return getAttackFar( key );
	}

	public float getResourceCapacityFloat( string key ) {
		return getResourceCapacity( key );
	}

	public float getHpFloat( string key ) {
		// hp is stored as int and converted only here, so getHpFloat(k) equals (float)getHp(k);
		// for example, 250 becomes 250f.
		return getHp( key );
	}

	public float getAttackFloat( string key ) {
		return getAttack( key );
	}

	public float getNockback_attack_forceFloat( string key ) {
		return getNockback_attack_force( key );
	}
}
