/*
 * Reads per-skill target weights from the skill_effective_target table, where each row found by
 * key holds one numeric column per target kind. The named getters return a single column as float,
 * or 0 when the key has no row. getRateValue reads any column by name as an int and also gives 0
 * for a missing column. getRateHash and RowHash let a caller look a row up once and then read many
 * columns from it. SkillTableAccessor.getEffectiveTarget works this way: it reads one column per
 * attack target and sets a mask bit for each nonzero result.
 */
using UnityEngine;
// スキル有効対象テーブルアクセサ

/// スキル有効対象テーブルを参照用の仕組みを提供します。
public class Skill_effective_targetTableAccessor : TableAccessorCore
{
	/// スキル有効対象テーブルを以下のデータから初期化するコンストラクタ。
	public Skill_effective_targetTableAccessor() { reset("skill_effective_target.json",
		"skill_effective_target");
}
	
	/// 指定したキーで行を検索しIDを返します。
	public string getId(string key) {
	    // The id column is read as a string here, so rows must store id as text, because a boxed
	    // number would fail the string cast.
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["id"];
	}

	/// 指定したキーで行を検索し重しづけ:壁を返します。
	public float getWall(string key) {
	    // Weights are JSON numbers held as boxed doubles, so they are unboxed to double and then
	    // narrowed to float. A direct float unbox would throw.
	    ParameterTable.Map row = get(key);
		// Returning 0 for an unknown key makes a missing row look the same as a row whose weight
		// really is 0.
		if (row == null) return 0;
		return (float)(double)row ["wall"];
	}

	/// 指定したキーで行を検索し重しづけ:砲台を返します。
	public float getCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["cannon"];
	}

	/// 指定したキーで行を検索し重しづけ:砲塔を返します。
	public float getCannonTower(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["cannonTower"];
	}

	/// 指定したキーで行を検索し重しづけ:加農砲を返します。
	public float getBarrelCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["barrelCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:防空砲を返します。
	public float getAnticraftCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["anticraftCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:クランの門を返します。
	public float getClanGate(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["clanGate"];
	}

	/// 指定したキーで行を検索し重しづけ:召喚魔法陣を返します。
	public float getMonsterMaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["monsterMaker"];
	}

	/// 指定したキーで行を検索し重しづけ:姫の魔法陣を返します。
	public float getMagicMaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["magicMaker"];
	}

	/// 指定したキーで行を検索し重しづけ:味方を返します。
	public float getFriend(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["friend"];
	}

	/// 指定したキーで行を検索し重しづけ:クランメンバーを返します。
	public float getGuild(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["guild"];
	}

	/// 指定したキーで行を検索し重しづけ:召魔施設を返します。
	public float getMonsterSender(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["monsterSender"];
	}

	/// 指定したキーで行を検索し重しづけ:レーザー砲を返します。
	public float getLaserCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["laserCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:秘密砲を返します。
	public float getHideCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["hideCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:速射砲を返します。
	public float getRapidCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["rapidCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:金の作成所を返します。
	public float getGoldMaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["goldMaker"];
	}

	/// 指定したキーで行を検索し重しづけ:金の貯蔵庫を返します。
	public float getGoldTank(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["goldTank"];
	}

	/// 指定したキーで行を検索し重しづけ:マナ錬成所を返します。
	public float getManaMaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["manaMaker"];
	}

	/// 指定したキーで行を検索し重しづけ:マナ溜めを返します。
	public float getManaTank(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["manaTank"];
	}

	/// 指定したキーで行を検索し重しづけ:グランド創生所を返します。
	public float getGranMaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["granMaker"];
	}

	/// 指定したキーで行を検索し重しづけ:グランド容器を返します。
	public float getGranTank(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["granTank"];
	}

	/// 指定したキーで行を検索し重しづけ:姫の巣を返します。
	public float getNest(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["nest"];
	}

	/// 指定したキーで行を検索し重しづけ:呼び寄せ小屋を返します。
	public float getBuilderHouse(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["builderHouse"];
	}

	/// 指定したキーで行を検索し重しづけ:罠を返します。
	public float getTrap(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["trap"];
	}

	/// 指定したキーで行を検索し重しづけ:強化100tを返します。
	public float get100t(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["100t"];
	}

	/// 指定したキーで行を検索し重しづけ:牢屋を返します。
	public float getPrison(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["prison"];
	}

	/// 指定したキーで行を検索し重しづけ:兵舎（敵）を返します。
	public float getEnemyBarrack(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["enemyBarrack"];
	}

	/// 指定したキーで行を検索し重しづけ:扉を返します。
	public float getBlastDoor(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["blastDoor"];
	}

	/// 指定したキーで行を検索し重しづけ:固定砲を返します。
	public float getFixCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["fixCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:燃焼兵舎を返します。
	public float getFireBarrack(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["fireBarrack"];
	}

	/// 指定したキーで行を検索し重しづけ:クランハウス（敵）を返します。
	public float getEnemyHome(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["enemyHome"];
	}

	/// 指定したキーで行を検索し重しづけ:クランキャッスル（敵）を返します。
	public float getEnemyCastle(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["enemyCastle"];
	}

	/// 指定したキーで行を検索し重しづけ:吹っ飛ばし砲を返します。
	public float getKnockbackCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["knockbackCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:吹っ飛ばし塔を返します。
	public float getKnockbackTotemCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["knockbackTotemCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:伝説の魔法陣を返します。
	public float getLegendMonsterMaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["legendMonsterMaker"];
	}

	/// 指定したキーで行を検索し重しづけ:天使の塔を返します。
	public float getMarotTower(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["marotTower"];
	}

	/// 指定したキーで行を検索し重しづけ:竜の逆鱗を返します。
	public float getDragonCannon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["dragonCannon"];
	}

	/// 指定したキーで行を検索し重しづけ:魔法壁を返します。
	public float getMagicWall(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["magicWall"];
	}

	/// 指定したキーで行を検索し重しづけ:ボスを返します。
	public float getBoss(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["boss"];
	}

	/// 指定したキーで行を検索し重しづけ:竜を返します。
	public float getDragon(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["dragon"];
	}

	/// 指定したキーで行を検索し重しづけ:撃破キャラを返します。
	public float getFighter(string key) {
	    // getRateValue reads any column by name, so a column added to the table can be reached
	    // without writing a new getter like this one.
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["fighter"];
	}

	/// 指定したキーで行を検索し重しづけ:撃破キャラ（大）を返します。
	public float getHeavyFighter(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["heavyFighter"];
	}

	/// 指定したキーで行を検索し重しづけ:射撃キャラを返します。
	public float getAttacker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["attacker"];
	}

	/// 指定したキーで行を検索し重しづけ:射撃キャラ（大）を返します。
	public float getHeavyAttacker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["heavyAttacker"];
	}

	/// 指定したキーで行を検索し重しづけ:索敵キャラを返します。
	public float getCollector(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["collector"];
	}

	/// 指定したキーで行を検索し重しづけ:追跡キャラを返します。
	public float getHunter(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["hunter"];
	}

	/// 指定したキーで行を検索し重しづけ:破壊キャラを返します。
	public float getBreaker(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["breaker"];
	}

	/// 指定したキーで行を検索し重しづけ:遠距離追跡キャラを返します。
	public float getRanger(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["ranger"];
	}

	/// 指定したキーで行を検索し重しづけ:スピードキャラを返します。
	public float getChaser(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["chaser"];
	}

	/// 指定したキーで行を検索し重しづけ:回復キャラを返します。
	public float getHealer(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["healer"];
	}






	/// 指定したキーで行を検索し指定した列の値を取得する
	public int getRateValue (string key,string column) {
	    // An unknown key gives a null row, and the method then returns 0 instead of indexing.
	    ParameterTable.Map row = get(key);
		// ContainsKey is checked before indexing, so a row that lacks the requested column counts
		// as weight 0. The named float getters, by contrast, index the column directly.
		if (row == null || !row.ContainsKey (column))
			return 0;
		// The weight is truncated toward zero: a stored 2.7 gives 2 and a stored 0.5 gives 0.
		// getEffectiveTarget treats that 0 as no effect on the target.
		return (int)(double)row[column];
	}

	/// 検索をキャッシュヒットさせ指定した列の値を取得する
	public int getRateValue (ref RowHash hash,string column) {
		// This overload follows the same rules as the key overload, but the row comes from a
		// RowHash built earlier by getRateHash, so no search by key happens here. The struct is
		// passed by ref, so it is not copied, and this method never writes to it.
		if (hash.row_ == null || !hash.row_.ContainsKey (column))
			return 0;
		// For example, a row holding wall 3.0 returns 3 for column wall, and returns 0 for column
		// trap because ContainsKey fails.
		return (int)(double)hash.row_[column];
	}

	/// キャッシュ検索用ハッシュを作成する
	public RowHash getRateHash (string key) {
		// get runs only once here. A caller reading many columns of one skill, such as the loop
		// over every attack target in getEffectiveTarget, reuses this result instead of searching
		// again for each column.
		RowHash hash = new RowHash(get(key));
		// For an unknown key a default RowHash is returned. Its row_ is also null, so getRateValue
		// on it yields 0 for every column.
		if (hash.row_ == null)
			return new RowHash();
		return hash;
	}
	
	/// キャッシュ検索用ハッシュ構造体
	public struct RowHash {
		/// <summary>
		/// This holds the looked-up row, or null when the key matched nothing. The struct holds
		/// only this reference, so every copy of it shares the same row.
		/// </summary>
		public ParameterTable.Map row_;

		/// コンストラクタ
		public RowHash (ParameterTable.Map hash) {
			// The given row is stored without any check. A null row is allowed, and getRateValue
			// reads it as having no columns.
			row_ = hash;
		}
	}
}
