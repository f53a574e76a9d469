/*
 * Reads building definitions from building.json: numeric ids and categories, ground-size and
 * tap-rectangle arrays, upgrade and repair grade limits, building type, tap sound and defense
 * category. Each getter takes a row key, fetches the row through the base get and casts one
 * column, giving 0, null or string.Empty for a missing row.
 */
using UnityEngine;

// buildingテーブル
public class BuildingTableAccessor : TableAccessorCore {
	/// <summary>
	/// Forwards to the generic Singleton helper for this type. The public constructor stays usable,
	/// and every instance made with it runs its own reset.
	/// </summary>
	public static BuildingTableAccessor Instance { get { return Singleton<BuildingTableAccessor>.Instance; } }

	/**
	 * Constructor
	 */
	public BuildingTableAccessor() {
		reset( "building.json", "building" );
	}

	/**
	 * ユニークID
	 */
	public float getId_num( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["id_num"]) : 0.0f;
	}

	/**
	 * 施設カテゴリID
	 */
	public float getCategoryId( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["categoryId"]) : 0.0f;
	}

	/**
	 * 縦横サイズ(地面が)
	 */
	public ParameterTable.Array getSize( string key ) {
		var map = get( key );

		// The size array is returned as stored, without checking its length, so callers read the
		// width and height elements themselves.
		return (map != null) ? (ParameterTable.Array)map["size"] : null;
	}

	/**
	 * 巣金額割合の配置
	 */
	public float getDestructionRatio( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["destructionRatio"]) : 0.0f;
	}

	/**
	 * 次グレードへのアップグレードに必要な巣グレード
	 */
	public float getNestGradeForUpgrade( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["nestGradeForUpgrade"]) : 0.0f;
	}

	public float getMaxGrade( string key ) {
		var map = get( key );

		// Grade limits are doubles narrowed to float, so a stored 5 arrives as 5f and any integer
		// comparison needs a conversion by the caller.
		return (map != null) ? (float)((double)map["maxGrade"]) : 0.0f;
	}

	/**
	 * 修理可能限界レベル
	 */
	public float getNestGradeForRecover( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["nestGradeForRecover"]) : 0.0f;
	}

	/**
	 * 配置制限マス座標(巣中心から)
	 */
	public float getZocSize( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["zocSize"]) : 0.0f;
	}

	/**
	 * タップ時の当たりサイズ
	 */
	public ParameterTable.Array getCollisionRect( string key ) {
		var map = get( key );

		return (map != null) ? (ParameterTable.Array)map["collisionRect"] : null;
	}

	/**
	 * 施設種別
	 */
	public string getBuildingType( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["buildingType"] : string.Empty;
	}

	/**
	 * 施設タップSE
	 */
	public string getTapSE( string key ) {
		var map = get( key );

		return (map != null) ? (string)map["tapSE"] : string.Empty;
	}

	/**
	 * 防衛カテゴリID
	 */
	public float getDefenseCategoryId( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["defenseCategoryId"]) : 0.0f;
	}
}
