/*
 * Reads claw, charge, headbutt, part-break, regeneration and speed timings for one boss from
 * boss_level_22.json. The constructor hands that file and name to reset. Each getter fetches the
 * row for a key through the base get and unboxes a single double column to float. A null row
 * yields 0 for every getter. No getter checks ranges or whether a column exists, so the JSON
 * decides whether a read succeeds.
 */
using UnityEngine;

// Boss_level_22テーブル
public class Boss_level_22TableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Boss_level_22TableAccessor() {
		reset( "boss_level_22.json", "boss_level_22" );
	}

	/**
	 * 管理番号
	 */
	public float getId( string key ) {
		var map = get( key );

		// As in every getter here, the (double) cast unboxes, so the column must hold a boxed
		// double; an int or string value would throw InvalidCastException.
		return (map != null) ? (float)((double)map["id"]) : 0.0f;
	}

	/**
	 * 右腕 プレイヤを狙った1回目の爪攻撃、振り被りアクションをとるまでの時間
	 */
	public float getRhand_atk1_action_wait( string key ) {
		var map = get( key );

		// Right and left arms read separate Rhand_ and Lhand_ columns, so tuning one side never
		// changes the other.
		return (map != null) ? (float)((double)map["Rhand_atk1_action_wait"]) : 0.0f;
	}

	/**
	 * 右腕 プレイヤを狙った2回目以降の爪攻撃、次の攻撃開始までのwait時間
	 */
	public float getRhand_atk1_loop_wait( string key ) {
		var map = get( key );

		// Each arm has a separate action_wait and loop_wait column, so the first swing and the
		// later swings are tuned independently.
		return (map != null) ? (float)((double)map["Rhand_atk1_loop_wait"]) : 0.0f;
	}

	/**
	 * 左腕 プレイヤを狙った1回目の爪攻撃、振り被りアクションをとるまでの時間
	 */
	public float getLhand_atk1_action_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["Lhand_atk1_action_wait"]) : 0.0f;
	}

	/**
	 * 左腕 プレイヤを狙った2回目以降の爪攻撃、次の攻撃開始までのwait時間
	 */
	public float getLhand_atk1_loop_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["Lhand_atk1_loop_wait"]) : 0.0f;
	}

	/**
	 * 右腕 プレイヤの真横を狙った1回目の爪攻撃、振り被りアクションをとるまでの時間
	 */
	public float getRhand_atk2_action_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["Rhand_atk2_action_wait"]) : 0.0f;
	}

	/**
	 * 右腕 プレイヤの真横を狙った2回目以降の爪攻撃、振り被りアクションをとるまでの時間
	 */
	public float getRhand_atk2_loop_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["Rhand_atk2_loop_wait"]) : 0.0f;
	}

	/**
	 * 左腕 プレイヤの真横を狙った1回目の爪攻撃、縦払いアクションをとるまでの時間
	 */
	public float getLhand_atk2_action_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["Lhand_atk2_action_wait"]) : 0.0f;
	}

	/**
	 * 左腕 プレイヤの真横を狙った2回目以降の爪攻撃、縦払いアクションをとるまでの時間
	 */
	public float getLhand_atk2_loop_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["Lhand_atk2_loop_wait"]) : 0.0f;
	}

	/**
	 * チャージ攻撃、溜めアクションをとるまでの時間
	 */
	public float getSpatk_action_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["spatk_action_wait"]) : 0.0f;
	}

	/**
	 * チャージ攻撃、次の攻撃開始までの時間
	 */
	public float getSpatk_loop_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["spatk_loop_wait"]) : 0.0f;
	}

	/**
	 * 頭突き攻撃、溜めアクションまでの時間
	 */
	public float getHead_atk_action_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["head_atk_action_wait"]) : 0.0f;
	}

	/**
	 * 頭突き攻撃、次の攻撃開始までの時間
	 */
	public float getHead_atk_loop_wait( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["head_atk_loop_wait"]) : 0.0f;
	}

	/**
	 * 部位破壊時の地面に突き刺さっている時間
	 */
	public float getDown_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["down_time"]) : 0.0f;
	}

	/**
	 * 部位破壊後の再生成までの時間
	 */
	public float getHand_reborn_time( string key ) {
		var map = get( key );

		// Both regeneration values default to 0f for an unknown key, which is indistinguishable
		// from a configured zero.
		return (map != null) ? (float)((double)map["hand_reborn_time"]) : 0.0f;
	}

	/**
	 * 部位破壊後の再生成寿命
	 */
	public float getHand_reborn_life( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["hand_reborn_life"]) : 0.0f;
	}

	/**
	 * プレイヤー討伐を優先する間の移動速度（通常時0.7倍、激昂時等の速度変化はここで倍速）
	 */
	public float getRot_speed( string key ) {
		var map = get( key );

		// No multiplier is applied in this getter; a stored 2.0 returns 2f, and any speed scaling
		// is left to the caller.
		return (map != null) ? (float)((double)map["rot_speed"]) : 0.0f;
	}

	/**
	 * ハードモード用の判別変数
	 */
	public float getHard_mode( string key ) {
		var map = get( key );

		// A missing row gives 0f, the same as a stored 0, so callers cannot tell the two apart
		// from this value alone.
		return (map != null) ? (float)((double)map["hard_mode"]) : 0.0f;
	}
}
