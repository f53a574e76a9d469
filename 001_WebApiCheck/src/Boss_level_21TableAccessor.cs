/*
 * Reads per-key float settings for one boss from boss_level_21.json. The constructor passes that
 * file and the name boss_level_21 to reset. Each getter asks the base get for the row under a key,
 * unboxes one column as a double and narrows it to float. Every getter returns 0 when get yields
 * null, so a missing row and a stored zero look the same to callers.
 */
using UnityEngine;

// Boss_level_21テーブル
public class Boss_level_21TableAccessor : TableAccessorCore {
	/**
	 * Constructor
	 */
	public Boss_level_21TableAccessor() {
		// Runs on every construction, so each new accessor repeats the same reset, and its getters
		// read whatever that call loaded.
		reset( "boss_level_21.json", "boss_level_21" );
	}

	/**
	 * 管理番号
	 */
	public float getId( string key ) {
		var map = get( key );

		// The inner cast unboxes, so the id column must hold a boxed double; a boxed integer would
		// throw InvalidCastException instead of converting. Narrowing to float keeps whole numbers
		// exact only up to 16777216, so an id of 16777217 comes back as 16777216.
		return (map != null) ? (float)((double)map["id"]) : 0.0f;
	}

	/**
	 * 鬼の手 左手 突進攻撃予備動作にかかる時間
	 */
	public float getAtk01_chg_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk01_chg_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 右手 突進攻撃予備動作にかかる時間
	 */
	public float getAtk01R_chg_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk01R_chg_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 左手 突進攻撃予備動作にかかる時間
	 */
	public float getAtk01L_chg_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk01L_chg_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 全手 射撃攻撃行動にかかる時間
	 */
	public float getAtk02_chg_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk02_chg_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 全手 射撃攻撃行動にかかる時間
	 */
	public float getAtk03_chg_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk03_chg_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 攻撃動作終了から新規行動が開始されるまでにかかる時間
	 */
	public float getAction_end_wait_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["action_end_wait_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 全手 おいかけられる予備動作にかかる時間
	 */
	public float getAtk05_chg_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk05_chg_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 全手 おいかけられ回数
	 */
	public float getAtk05_max_count( string key ) {
		var map = get( key );

		// A count is still returned as float, so a stored 3.0 arrives as 3f and callers compare or
		// truncate it themselves.
		return (map != null) ? (float)((double)map["atk05_max_count"]) : 0.0f;
	}

	/**
	 * 鬼の手 全手 おいかけられ終了から新規行動が開始されるまでにかかる時間
	 */
	public float getAtk05_end_wait_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["atk05_end_wait_time"]) : 0.0f;
	}

	/**
	 * 鬼の手 地面に突き刺さっている時、（弾以外の）攻撃が当たった時に風圧ダメージが加わる確率
	 */
	public float getWindblowPer_OnArm( string key ) {
		var map = get( key );

		// The probability is passed through unscaled: a stored 0.25 returns 0.25f, and nothing
		// here clamps it to a range.
		return (map != null) ? (float)((double)map["WindblowPer_OnArm"]) : 0.0f;
	}

	/**
	 * 鬼の手 地面に突き刺さっていない時、（弾以外の）攻撃が当たった時に風圧ダメージが加わる確率
	 */
	public float getWindblowPer_OnFoot( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["WindblowPer_OnFoot"]) : 0.0f;
	}

	/**
	 * 鬼の手 部位破壊時の地面に突き刺さっていた時間
	 */
	public float getDown_time( string key ) {
		var map = get( key );

		return (map != null) ? (float)((double)map["down_time"]) : 0.0f;
	}

	/**
	 * Easyモードのフラグ
	 */
	public float getDifficulty_easy( string key ) {
		var map = get( key );

		// The flag is a float like the other columns, so a stored 1.0 reads as 1f and an unknown
		// key reads as 0f.
		return (map != null) ? (float)((double)map["difficulty_easy"]) : 0.0f;
	}
}
