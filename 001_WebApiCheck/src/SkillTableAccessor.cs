using UnityEngine;

/// <summary>
/// Accessor over the skill table; the Get helpers take a default of 0 for absent values, and the
/// Int/Double wrappers near the end only widen or narrow these same columns.
/// </summary>
public class SkillTableAccessor : TableAccessorCore
{
	public static SkillTableAccessor Instance { get { return Singleton<SkillTableAccessor>.Instance; } }

	public SkillTableAccessor() { reset("skill.json",
		"skill");
		foreach (string key in Keys) StringSaver.Instance.regist(getId_num(key), key);
}
	/// <summary>
	/// Column read by isShowOtherSkill, which treats its absence as true, unlike
	/// getOthers_show_effect.
	/// </summary>
	static string IS_SHOW_SKILL_COLUMN = "others_show_effect";

    // id_num: コードから扱う際のIDです。シーケンシャルに割り当てていってください。
    public int getId_num(string key) {
        return GetInt(key,
			"id_num",
			 0);
    }

    // skill_user: スキル使用者を,つなぎで入力してください。0:防衛施設 1:ユーザーキャラクター 2:索敵キャラクター 3:撃破キャラ 4:射撃キャラクター 5:追跡キャラキター 6:回復キャラクター 7:建物 8:モンスター
    public int getSkill_user(string key) {
        return GetInt(key,
			"skill_user",
			 0);
    }

    // effect_target: バフが与えられた時にだれに効果がでるのか。, つなぎで入力してください。
    // 0:撃破 1:索敵 2:射撃 3:追跡 4:回復
    public int getEffect_target(string key) {
        return GetInt(key,
			"effect_target",
			 0);
    }

    // rare: スキルのレア度。0:ノーマル 1000:レアC、2000:レアB、3000:レアA
    public int getRare(string key) {
        return GetInt(key,
			"rare",
			 0);
    }

    // maxLv: 最大レベルを指定。効果の正式値と計算される値。
    public int getMaxLv(string key) {
        return GetInt(key,
			"maxLv",
			 0);
    }

    // nameId: スキル名
    public string getNameId(string key) {
        return GetString(key,
			"nameId",
			 0);
    }

    // explainId: スキル説明
    public string getExplainId(string key) {
        return GetString(key,
			"explainId",
			 0);
    }

    // growType: Lv毎のスキルの効果値を求める計算式
    // curveA: 直線的（レベル分だけ増える）
    // curveB: 曲線的（最大値に近づくまで大きくあがる）
    // curveC: 曲線的（最大値に近づくまであげづらい）
    public string getGrowType(string key) {
        return GetString(key,
			"growType",
			 0);
    }

    // trigger: スキルの発動タイミング、trigger_pervive 休養, trigger_down 戦闘不能, trigger_destruct 撃破, trigger_kill キル, trigger_command コマンド発動（バサラ化）
    public int getTrigger(string key) {
        return GetInt(key,
			"trigger",
			 0);
    }

    // action: script名
    public string getAction(string key) {
        return GetString(key,
			"action",
			 0);
    }

    // actuate_rate_min: 最小発動確率 take_damageOnce(被ダメージ時)、spp_stock_rate(SP獲得時)だけ設定確率を変化させています。
    public int getActuate_rate_min(string key) {
        return GetInt(key,
			"actuate_rate_min",
			 0);
    }

    // actuate_rate_max: 最大発動確率
    public int getActuate_rate_max(string key) {
        return GetInt(key,
			"actuate_rate_max",
			 0);
    }

    // skillTargetBit: スキルの対象設定。mBitFavoriteTarget
    public string getSkillTargetBit(string key) {
        return GetString(key,
			"skillTargetBit",
			 0);
    }

    // effect_change_lv: ショットの入れ替わるレベル。左と右が対になっていて0から最大値まで。スキルで入れらないとうまく動きません。
	public ParameterTable.Array getEffect_change_lv(string key) {
        return GetArray(key,
			"effect_change_lv",
			 0);
    }

    // effect_id: shotId

	public ParameterTable.Array getEffect_id(string key) {
        return GetArray(key,
			"effect_id",
			 0);
    }


    // shot_range: 射程 1直線 2直線X線 3扇 4召喚自身より長射程
    public string getShot_range(string key) {
        return GetString(key,
			"shot_range",
			 0);
    }

    // shot_target: 方向 0前方 1ランダム 2狙われている敵
    public string getShot_target(string key) {
        return GetString(key,
			"shot_target",
			 0);
    }

    // elemId1: 光
    public int getElemId1(string key) {
        return GetInt(key,
			"elemId1",
			 0);
    }

    // elemId2: 水
    public int getElemId2(string key) {
        return GetInt(key,
			"elemId2",
			 0);
    }

    // hp_min: エレメント防御力（水）最小値
    public int getHp_min(string key) {
        return GetInt(key,
			"hp_min",
			 0);
    }

    // hp_max: エレメント防御力（水）最大値
    public int getHp_max(string key) {
        return GetInt(key,
			"hp_max",
			 0);
    }

    // move_speed_min: エレメント防御力（炎）最小値
    public int getMove_speed_min(string key) {
        return GetInt(key,
			"move_speed_min",
			 0);
    }

    // move_speed_max: エレメント防御力（炎）最大値
    public int getMove_speed_max(string key) {
        return GetInt(key,
			"move_speed_max",
			 0);
    }

    // attack_wait_min: エレメント防御力（タイプ２）最小値
    public int getAttack_wait_min(string key) {
        return GetInt(key,
			"attack_wait_min",
			 0);
    }

    // attack_wait_max: エレメント防御力（タイプ２）最大値
    public int getAttack_wait_max(string key) {
        return GetInt(key,
			"attack_wait_max",
			 0);
    }

    // attackNear_min: 移動速度・近接攻撃時間短縮 下限値
    public int getAttackNear_min(string key) {
        return GetInt(key,
			"attackNear_min",
			 0);
    }

    // attackNear_max: 移動速度・近接攻撃時間短縮 上限値
    public int getAttackNear_max(string key) {
        return GetInt(key,
			"attackNear_max",
			 0);
    }

    // attackFar_min: 攻撃時間・射撃攻撃時間短縮 下限値
    public int getAttackFar_min(string key) {
        return GetInt(key,
			"attackFar_min",
			 0);
    }

    // attackFar_max: 攻撃時間・射撃攻撃時間短縮 上限値
    public int getAttackFar_max(string key) {
        return GetInt(key,
			"attackFar_max",
			 0);
    }

    // range_min: 射程拡張 下限値
    public int getRange_min(string key) {
        return GetInt(key,
			"range_min",
			 0);
    }

    // range_max: 射程拡張 上限値
    public int getRange_max(string key) {
        return GetInt(key,
			"range_max",
			 0);
    }

    // damageArea_min: 範囲拡大 下限値
    public float getDamageArea_min(string key) {
        return GetFloat(key,
			"damageArea_min",
			 0);
    }

    // damageArea_max: 範囲拡大 上限値
    public float getDamageArea_max(string key) {
        return GetFloat(key,
			"damageArea_max",
			 0);
    }

    // attack_min: 攻撃力上昇 下限値
    public int getAttack_min(string key) {
        return GetInt(key,
			"attack_min",
			 0);
    }

    // attack_max: 攻撃力上昇 上限値
    public int getAttack_max(string key) {
        return GetInt(key,
			"attack_max",
			 0);
    }

    // nockback_attack_ratio_min: ノックバック攻撃率上昇・ノックバック確率上昇・吹き飛ばし率・気絶攻撃率上昇 下限値
    public int getNockback_attack_ratio_min(string key) {
        return GetInt(key,
			"nockback_attack_ratio_min",
			 0);
    }

    // nockback_attack_ratio_max: ノックバック攻撃率上昇・ノックバック確率上昇・吹き飛ばし率・気絶攻撃率上昇 上限値
    public int getNockback_attack_ratio_max(string key) {
        return GetInt(key,
			"nockback_attack_ratio_max",
			 0);
    }

    // nockback_attack_force_min: ノックバック攻撃力上昇・ノックバック力上昇 下限値
    public int getNockback_attack_force_min(string key) {
        return GetInt(key,
			"nockback_attack_force_min",
			 0);
    }

    // nockback_attack_force_max: ノックバック攻撃力上昇・ノックバック力上昇 上限値
    public int getNockback_attack_force_max(string key) {
        return GetInt(key,
			"nockback_attack_force_max",
			 0);
    }

    // critical_ratio_min: クリティカル率上昇 下限値
    public float getCritical_ratio_min(string key) {
        return GetFloat(key,
			"critical_ratio_min",
			 0);
    }

    // critical_ratio_max: クリティカル率上昇 上限値
    public float getCritical_ratio_max(string key) {
        return GetFloat(key,
			"critical_ratio_max",
			 0);
    }

    // is_penetrable: スキルぶつかり判定。射程は伸ばす貫通
    public bool getIs_penetrable(string key) {
        return GetBool(key,
			"is_penetrable",
			 0);
    }

    // defense_min: 防御力上昇 下限値
    public int getDefense_min(string key) {
        return GetInt(key,
			"defense_min",
			 0);
    }

    // defense_max: 防御力上昇 上限値
    public int getDefense_max(string key) {
        return GetInt(key,
			"defense_max",
			 0);
    }

    // nockback_defense_ratio_min: ノックバック、吹き飛ばし確率軽減 下限値
    public int getNockback_defense_ratio_min(string key) {
        return GetInt(key,
			"nockback_defense_ratio_min",
			 0);
    }

    // nockback_defense_ratio_max: ノックバック、吹き飛ばし確率軽減 上限値
    public int getNockback_defense_ratio_max(string key) {
        return GetInt(key,
			"nockback_defense_ratio_max",
			 0);
    }

    // nockback_defense_force_min: ノックバック、吹き飛ばし減速 下限値
    public int getNockback_defense_force_min(string key) {
        return GetInt(key,
			"nockback_defense_force_min",
			 0);
    }

    // nockback_defense_force_max: ノックバック、吹き飛ばし減速 上限値
    public int getNockback_defense_force_max(string key) {
        return GetInt(key,
			"nockback_defense_force_max",
			 0);
    }

    // is_invalid_critical: クリティカル無効
    public bool getIs_invalid_critical(string key) {
        return GetBool(key,
			"is_invalid_critical",
			 0);
    }

    // borderHp: uIのHPボーダー。mBitBolderFiledHp
    public string getBorderHp(string key) {
        return GetString(key,
			"borderHp",
			 0);
    }

    // vertex_color_id: _mBit残虐設定mBitSkill_normal,mBitSkill_storong,mBitSkill_superStrong。
    public string getVertex_color_id(string key) {
        return GetString(key,
			"vertex_color_id",
			 0);
    }

    // actuateIconId: バサラ化のアイコンリソース名
    public string getActuateIconId(string key) {
        return GetString(key,
			"actuateIconId",
			 0);
    }

    // actuateEffect: バサラ化時の頭上エフェクト。なし、ファイル名
    public string getActuateEffect(string key) {
        return GetString(key,
			"actuateEffect",
			 0);
    }

    // actuateShadow: バサラ化の後ろの影 ways1001 サポート1 special1,ways1002 サポート2
    public string getActuateShadow(string key) {
        return GetString(key,
			"actuateShadow",
			 0);
    }

    // destruct_count: 撃破回数
    public int getDestruct_count(string key) {
        return GetInt(key,
			"destruct_count",
			 0);
    }

    // duration: スキル効果持続時間（8倍で指定してください）
    public int getDuration(string key) {
        return GetInt(key,
			"duration",
			 0);
    }

    // duration_min: 段階効果持続時間（下限値）
    public int getDuration_min(string key) {
        return GetInt(key,
			"duration_min",
			 0);
    }

    // duration_max: 段階効果持続時間（上限値）
    public int getDuration_max(string key) {
        return GetInt(key,
			"duration_max",
			 0);
    }

    // dispEffectType: trigger_commandの場合の表現タイプ
    // disp_effect_fire: ドギャアアアアアン
    // disp_effect_thunder: ズガガガガガドーーーン
    // disp_effect_sword: 剣
    // disp_effect_cannon: 大砲
    public string getDispEffectType(string key) {
        return GetString(key,
			"dispEffectType",
			 0);
    }

    // others_show_effect: バサラ化発動時に他キャラからも表示されるかフラグの指定
    public bool getOthers_show_effect(string key) {
        return GetBool(key,
			"others_show_effect",
			 0);
    }

    // damageArea: ダメージ範囲図形の名前
    // cone_common [cone_common  | 扇形150度, 飛距離10]
    // circle_common [circle_common | 円形, 半径約3.3]
    // circle_common_tiny [circle_common_tiny | 円形, 半径約1.3]
    // cone_small [cone_small  | とても小さい扇形]
    // cone_smallsw [cone_smallsw | ラグのある扇形]
    // senshizo [senshizo  | 先師像範囲]
    // cone_moment [cone_moment  | 瞬間的な扇形]
    // line_s [line_s | 直線[幅小、長さ小]]
    // line_m [line_m | 直線[幅小、長さ中]]
    // line_l [line_l | 直線[幅小、長さ大]]
    // line_s_guarantee [line_s_guarantee | 直線[幅小、長さ小、ラグあり]]
    // line_m_guarantee [line_m_guarantee | 直線[幅小、長さ中、ラグあり]]
    // line_l_guarantee [line_l_guarantee | 直線[幅小、長さ大、ラグあり]]
    // circle_small [circle_small  | 小円]
    // circle_big [circle_big  | 大円]
    // circle_x [circle_x  | 大円提灯砲]
    // circle_zinrai [circle_zinrai  | 雷神庭園]
    // circle_tload [circle_tload  | 小台座]
    // circle_zinrai_tload [circle_zinrai_tload  | 雷神庭園（小台座）]
    // circle_great [circle_great | 十字架（大）]
    // circle_nucleus [circle_nucleus | 魔核]
    // line_ji_kai [line_ji_kai | 病魔将軍紫戒]
    public string getDamageArea(string key) {
        return GetString(key,
			"damageArea",
			 0);
    }

    // voice: つい400マジックナンバー対応

	public ParameterTable.Array getVoice(string key) {
        return GetArray(key,
			"voice",
			 0);
    }

	/// <summary>
	/// Builds a bit mask of the attack targets this skill affects: for each attacktarget_id row,
	/// bit row_id is set when the skill's weight for that row's favorite_id column is nonzero. For
	/// example, nonzero weights on rows with row_id 0 and 3 give 0b1001 = 9.
	/// </summary>
	public ulong getEffectiveTarget (string Key) {
		Skill_effective_targetTableAccessor skillEffTable = Singleton<Skill_effective_targetTableAccessor>.Instance;
		Attacktarget_idTableAccessor attTargeyTable = Singleton<Attacktarget_idTableAccessor>.Instance;
		
		// The row is looked up once and reused for every column read in the loop; an unknown key
		// gives an empty hash, so every rate is 0 and the mask is 0.
		Skill_effective_targetTableAccessor.RowHash skillEffRow = skillEffTable.getRateHash(Key);
		
		ulong l_effectiveTmp = 0;
		
		for(int i = 0; i < attTargeyTable.Count; i++) {
			
			// Rows are addressed by their index as a string key, then re-keyed by the row's own
			// id; this relies on the target table being keyed 0..Count-1.
			string id = ((int)attTargeyTable.getId(i.ToString())).ToString();
			string favoriteId = attTargeyTable.getFavorite_id(id);
			
			// Shifting a ulong allows row_id up to 63; larger values wrap the shift count and set
			// the wrong bit.
			ulong rowId = 1ul << (int)attTargeyTable.getRow_id(id);
			
			int rate = skillEffTable.getRateValue(ref skillEffRow,favoriteId);
			
			// スキルに設定されているすべての有効対象を論理和してマスクを作りなおして返却
			if (0 != rate)
				l_effectiveTmp = l_effectiveTmp | rowId;
		}
		return l_effectiveTmp;
	}

	/// <summary>
	/// Picks the shot for a level band: below 10 uses shotId1, then from 10, 20, 30 and 40 each
	/// higher column wins when it is non-empty. For example, lv 25 with shotId3 empty falls back to
	/// shotId2.
	/// </summary>
	public string getShotId(string key, int lv){
		ParameterTable.Map row = get(key);
		string shotId = string.Empty;
		if(row == null) return string.Empty;

		// At lv 10 or more with shotId2 empty, shotId falls back to shotId1.
		shotId = GetString(key,"shotId1", 0);
		if(lv >= 10 && GetString(key,"shotId2", 0) != string.Empty) shotId = GetString(key,"shotId2", 0);
		if(lv >= 20 && GetString(key,"shotId3", 0) != string.Empty) shotId = GetString(key,"shotId3", 0);
		if(lv >= 30 && GetString(key,"shotId4", 0) != string.Empty) shotId = GetString(key,"shotId4", 0);
		if(lv >= 40 && GetString(key,"shotId5", 0) != string.Empty) shotId = GetString(key,"shotId5", 0);
		return shotId;
	}
	
	/**
	 * LVに応じて差し替わるエフェクト表現用表現を実装。
	 * テーブルの設定の仕組み上こっちの方が都合が良いので。
	 */
	public string getShotIdX(string key, int lv) {
		
		ParameterTable.Array lvTbl = this.getEffect_change_lv(key);
		if (lvTbl != null && lvTbl.Count > 0)
		{
			ParameterTable.Array resTbl = this.getEffect_id(key);
			if (resTbl != null && resTbl.Count > 0)
			{
				// Scanning from the end returns the largest threshold reached, so the level array
				// must be ascending. For example, [0,10,20] with lv 15 picks index 1.
				for (int i=lvTbl.Count-1; i>=0; --i)
				{
					if ((int)((double)lvTbl[i]) <= lv)
						return resTbl[i].ToString();
				}
			}
		}
		// Empty when either array is missing or empty, or when lv is below every threshold.
		return string.Empty;
	}
	
	public bool isShowOtherSkill(string key){
		ParameterTable.Map row = get(key);
		if(row == null) return false;
		// A missing column means the effect is shown to others by default.
		if (!row.ContainsKey(IS_SHOW_SKILL_COLUMN))
			return true;
		return (bool)row[IS_SHOW_SKILL_COLUMN];
	}
	
	
	/// int戻りに変換
	public int getHp_minInt(string key)
	{
		return this.getHp_min(key);
	}
	/// int戻りに変換
	public int getHp_maxInt(string key)
	{
		return this.getHp_max(key);
	}
	
	/// int戻りに変換
	public int getMove_speed_minInt(string key)
	{
		return this.getMove_speed_min(key);
	}
	/// int戻りに変換
	public int getMove_speed_maxInt(string key)
	{
		return this.getMove_speed_max(key);
	}
	
	/// int戻りに変換
	public int getAttack_wait_minInt(string key)
	{
		return this.getAttack_wait_min(key);
	}
	/// int戻りに変換
	public int getAttack_wait_maxInt(string key)
	{
		return this.getAttack_wait_max(key);
	}
	
	/// double戻りに変換
	public double getAttackNear_minDouble(string key)
	{
		return this.getAttackNear_min(key);
	}
	/// double戻りに変換
	public double getAttackNear_maxDouble(string key)
	{
		return this.getAttackNear_max(key);
	}
	
	/// double戻りに変換
	public double getAttackFar_minDouble(string key)
	{
		return this.getAttackFar_min(key);
	}
	/// double戻りに変換
	public double getAttackFar_maxDouble(string key)
	{
		return this.getAttackFar_max(key);
	}
	
	/// int戻りに変換
	public int getRange_minInt(string key)
	{
		return this.getRange_min(key);
	}
	
	/// int戻りに変換
	public int getRange_maxInt(string key)
	{
		return this.getRange_max(key);
	}
	
	/// double戻りに変換
	public double getDamageArea_minDouble(string key)
	{
		return this.getDamageArea_min(key);
	}
	/// double戻りに変換
	public double getDamageArea_maxDouble(string key)
	{
		return this.getDamageArea_max(key);
	}
	
	/// int戻りに変換
	public int getAttack_minInt(string key)
	{
		return this.getAttack_min(key);
	}
	/// int戻りに変換
	public int getAttack_maxInt(string key)
	{
		return this.getAttack_max(key);
	}
	
	/// int戻りに変換
	public int getNockback_attack_ratio_minInt(string key)
	{
		return this.getNockback_attack_ratio_min(key);
	}
	/// int戻りに変換
	public int getNockback_attack_ratio_maxInt(string key)
	{
		return this.getNockback_attack_ratio_max(key);
	}
	
	/// int戻りに変換
	public int getNockback_attack_force_minInt(string key)
	{
		return this.getNockback_attack_force_min(key);
	}
	/// int戻りに変換
	public int getNockback_attack_force_maxInt(string key)
	{
		return this.getNockback_attack_force_max(key);
	}
	
	/// int戻りに変換
	public int getCritical_ratio_minInt(string key)
	{
		// Truncates toward zero, so a ratio of 2.9 becomes 2.
		return (int)this.getCritical_ratio_min(key);
	}
	/// int戻りに変換
	public int getCritical_ratio_maxInt(string key)
	{
		return (int)this.getCritical_ratio_max(key);
	}
	
	/// int戻りに変換
	public int getDefense_minInt(string key)
	{
		return this.getDefense_min(key);
	}
	/// int戻りに変換
	public int getDefense_maxInt(string key)
	{
		return this.getDefense_max(key);
	}
	
	/// int戻りに変換
	public int getNockback_defense_ratio_minInt(string key)
	{
		return this.getNockback_defense_ratio_min(key);
	}
	/// int戻りに変換
	public int getNockback_defense_ratio_maxInt(string key)
	{
		return this.getNockback_defense_ratio_max(key);
	}
	
	/// int戻りに変換
	public int getNockback_defense_force_minInt(string key)
	{
		return this.getNockback_defense_force_min(key);
	}
	/// int戻りに変換
	public int getNockback_defense_force_maxInt(string key)
	{
		return this.getNockback_defense_force_max(key);
	}

}
