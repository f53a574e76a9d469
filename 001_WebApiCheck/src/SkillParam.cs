/*
 * Holds one skill's table parameters at a given level and turns them into changed
 * DamageParameters. A load call (loadSkill with the minimum columns only, or loadSkillLiner with
 * values interpolated by level) fills the rate fields and then runs setSkillAction. That method
 * binds the action delegate usingSkill_, the aiming delegate and the trap or special hooks, and
 * puts doSkill on the hook that matches the skill's trigger. Callers then fire the skill through
 * those hooks or fastSkill. Results are written into the shared calcBuf, so a result is only good
 * until the next calculation. setup must give the skill its owner before any aiming or action that
 * reads monster_.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class SkillParam
{
	/// <summary>
	/// Signature of every trigger and trap hook: it takes the object hit and the roll value, and
	/// returns the DamageParameter the caller should use afterwards, or null from the trap hooks.
	/// </summary>
	public delegate DamageParameter ActuateSkill(PoliticObject po, int actuateVal);
	public delegate void LoadSkill(string id, int lv);
	/// <summary>
	/// Signature of the action and aiming delegates; the parameter is the damage parameter the
	/// action works with.
	/// </summary>
	public delegate void SkillAction(DamageParameter dp);

	/// <summary>
	/// Values of the table's action column. setSkillAction switches on them; none, reinforce and
	/// single_attack have no case there, so those skills keep usingSkill_ on doNop_.
	/// </summary>
	public const string skillAction_none	    = "none";
	public const string skillAction_reinforce	= "reinforce";
	public const string skillAction_singleAttack= "single_attack";
	public const string skillAction_areaAttack	= "area_attack";
	public const string skillAction_revive		= "revive";
	public const string skillAction_allAttack	= "all_attack";
	public const string skillAction_allreinforce= "all_reinforce";
	public const string skillAction_allbuff		= "all_buff";
	public const string skillAction_trapAttack	= "trap_attack";
	public const string skillAction_trapReinforce= "trap_reinforce";
	public const string skillAction_trapTerritory = "trap_territory";
	public const string skillAction_guide		= "guide";
	public const string skillAction_mist		= "mist";

	/// <summary>
	/// Values of the shot target column; setSkillSnipe sends any other value, walls included, to
	/// snipeFavorite.
	/// </summary>
	public const string skillSnipe_random	    = "random";
	public const string skillSnipe_heal		    = "heal";

	public const string skillDispMagic          = "magic";
	public const string skillDispSkill          = "skill";
	public const string skillDispAll            = "all";

	/// <summary>
	/// Cast from the table's trigger column. setSkillAction puts doSkill on one hook per trigger;
	/// None binds no hook, so every hook stays on skillNop.
	/// </summary>
	public enum SkillTrigger
	{ 
		None = 0,
		Born,
		Attack,
		Damage,
		Dead,
		Result,
		Active,
	}

	// Skill kinds by trigger: CoolTime is the special move that fills by destroy count (trigger Active).
	public enum type
	{
		CoolTime = (int)SkillTrigger.Active,
	}

	/// <summary>
	/// The fastSkill overloads pass this as the roll, so they fire only when actuate_rate is above
	/// 99.
	/// </summary>
	public const int MaxActuateRate = 99;
	/// <summary>
	/// Shot target value that snipeFavorite sends to the brain's wall aiming instead of a favorite
	/// table lookup.
	/// </summary>
	private const string FAVORITE_WALL = "walls";

	public string Id_ { get; private set; }
	public int lv_ { get; private set; }

	public bool IsActiveSkill { get; private set; }
	public bool IsPassiveSkill { get; private set; }
	/// <summary>
	/// Set by fastSkill; guideMonster and trapTerritory read it as the point they act on.
	/// </summary>
	public Vector3 TargetPos { get; set; }

	/// <summary>
	/// allBuff divides this by 10000 and adds it to duration_time_ before it converts the duration
	/// into fixed steps.
	/// </summary>
	public void setGuildBoostDuration(int extendSec)
	{
		guildBoostDuration_ = extendSec;
	}

	/// <summary>
	/// Overwrites the three rates that calcAccelDamage multiplies in and cancelReinforce divides
	/// out, so it should not run between those two calls for the same boost.
	/// </summary>
	public void setAccelSkill(DamageParameter.AccelBoostParam accel)
	{
		attack_       = accel.attack_;
		move_speed_   = accel.speed_;
		attack_wait_  = accel.attackWait_;
	}

	/// <summary>
	/// Level ratio times the table range, given as a multiplier. Example: hp min 20, max 60, level
	/// 5 of 10 gives (20 + 100 + 40 × 0.5) × 0.01 = 1.4.
	/// </summary>
	public static float getSkillHpRatio(string skillId , int skillLv)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		double lvRatio = (double)skillLv / (double)skillTable.getMaxLv(skillId);
		
		return (float)lerpSkillParamToMulFormat(skillTable.getHp_minInt(skillId) , skillTable.getHp_maxInt(skillId) , lvRatio);
	}
	/// <summary>
	/// Same interpolation as getSkillHpRatio, over the attack columns.
	/// </summary>
	public static float getSkillAttackRatio(string skillId , int skillLv)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		double lvRatio = (double)skillLv / (double)skillTable.getMaxLv(skillId);
		
		return (float)lerpSkillParamToMulFormat(skillTable.getAttack_minInt(skillId) , skillTable.getAttack_maxInt(skillId) , lvRatio);
	}
	/// <summary>
	/// Same interpolation as getSkillHpRatio, over the defense columns.
	/// </summary>
	public static float getSkillDefenseRatio(string skillId , int skillLv)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		double lvRatio = (double)skillLv / (double)skillTable.getMaxLv(skillId);
		
		return (float)lerpSkillParamToMulFormat(skillTable.getDefense_minInt(skillId) , skillTable.getDefense_maxInt(skillId) , lvRatio);
	}
	/// <summary>
	/// Same interpolation as getSkillHpRatio, over the move speed columns.
	/// </summary>
	public static float getSkillMoveRatio(string skillId , int skillLv)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		double lvRatio = (double)skillLv / (double)skillTable.getMaxLv(skillId);

		return (float)lerpSkillParamToMulFormat(skillTable.getMove_speed_minInt(skillId) , skillTable.getMove_speed_maxInt(skillId) , lvRatio);
	}

	/// <summary>
	/// Shadow type id from the table; both loads, like the constructor, fall back to 4 when the
	/// lookup gives -1.
	/// </summary>
	public int skillShadow_ { get; private set; }

	/// <summary>
	/// Every multiplicative rate except hp_ starts at 1 and every additive one at 0; hp_ starts at
	/// 0. All hooks start on the nop delegates, so a call before loading returns the object's own
	/// parameter unchanged or does nothing.
	/// </summary>
	public SkillParam()
	{
		element_[0] = DamageParameter.ElementType.None;
		element_[1] = DamageParameter.ElementType.None;

		hp_ = 0d;
		move_speed_  = 1d;
		attack_wait_ = 1d;
		attackNear_  = 0d;
		attackFar_   = 0d;
		damageArea_  = 0d;
		attack_                  = 1d;
		nockback_attack_ratio_   = 0d;
		nockback_attack_force_   = 0d;
		critical_ratio_          = 0d;
		is_penetrable_           = false;
		defense_                 = 1d;
		nockback_defense_ratio_  = 0d;
		nockback_defense_force_  = 0d;
		is_invalid_critical_     = false;

		actuate_rate = 0d;
		skillShadow_                 = 4;
		skillOrdinal_                = 0;

		// One shared nop delegate backs all five trigger hooks.
		skillNop_ = new ActuateSkill(this.skillNop);
		activateSkill_           = skillNop_;
		actuateSkill_            = skillNop_;
		counterSkill_            = skillNop_;
		attackSkill_             = skillNop_;
		activateSkill_           = skillNop_;
		activeSkill_             = skillNop_;

		doNop_        	 = new SkillAction(this.doNop);
		usingSkill_   	 = doNop_;

		skillSnipe_      = doNop_;
		snipeRandom_     = new SkillAction(this.snipeRandom);
		snipeHeal_       = new SkillAction(this.snipeHeal);
		snipeFavorite_   = new SkillAction(this.snipeFavorite);

		loadSkill_ = new LoadSkill(this.loadSkill);

		trigger = SkillTrigger.None;

		IsActiveSkill = false;
		IsPassiveSkill = false;

		// Reused buffer: calcSkillDamage(dp), fastSkill and the area and trap actions all write
		// into it.
		calcBuf = new DamageParameter();

		skillTarget_ = 0;

		effectId_        = string.Empty;
		passiveEffectId_ = string.Empty;

		duration_time_ = 0d;

		isDispMagic          = false;
		isDispSkillEffect    = true;
		isOthersSkill        = false;

		isFixedEffect_ = false;
		fixedEffectVal_= 0;

		// Stays a nop unless setSkillAction binds trapTerritory, guideMonster or mistMonster.
		specialSkill_ = new System.Action<DamageParameter,int>(doNopSpecial);

		// The whole-side actions target Side.getOpposite of this side.
		skillSide_ = Side.Type.Offense;

		isAction_ = false;
	}

	/// <summary>
	/// A fresh delegate to skillNop, which hands back the object's DamageParameter unchanged.
	/// </summary>
	public SkillParam.ActuateSkill getDoBlankSkill()
	{
		return new SkillParam.ActuateSkill(skillNop);
	}

	/// <summary>
	/// True only for skills loaded with the Born trigger.
	/// </summary>
	public bool isPlayAppeared()
	{
		return (trigger == SkillTrigger.Born);
	}

	/// <summary>
	/// Bit mask from the table's target bits; allAttack tests it against a target's skillCategory_,
	/// and calcActiveSkillDamage uses it as a key.
	/// </summary>
	public ulong getSkillTarget()
	{
		return skillTarget_;
	}

	/// <summary>
	/// Returns false with efx null when no effect was loaded. Otherwise it returns true, with efx
	/// set to the passive id only when that differs from the current effect id; right after
	/// setSkillAction the two are equal, so efx stays null.
	/// </summary>
	public bool getPassiveEffect(out string efx)
	{
		efx = null;
		if (effectId_ == string.Empty)
		{
			return false;
		}
		
		if (effectId_ != passiveEffectId_)
		{
			efx = passiveEffectId_;
		}

		return true;
	}

	/// <summary>
	/// Sets the owner that the snipes, revive, mist and the isAction_ path of doSkill read; those
	/// would fail on a null owner.
	/// </summary>
	public void setup(PoliticMonster pm)
	{
		Id_ = "empty";
		monster_ = pm;
	}

	/// <summary>
	/// Picks the aiming delegate: random and heal map to the brain's own aiming; any other value
	/// goes to snipeFavorite.
	/// </summary>
	private void setSkillSnipe(string target)
	{
		switch (target)
		{
			case skillSnipe_random:
				skillSnipe_ = snipeRandom_;
				break;
			case skillSnipe_heal:
				skillSnipe_ = snipeHeal_;
				break;
			default:
				skillSnipe_ = snipeFavorite_;
				break;
		}
	}

	//パラメータは基本線形補完
	static double lerpSkillParam(double min, double max, double lvRate)
	{
		return (min + (max - min) * lvRate);
	}

	/// <summary>
	/// The difference max - min is taken in ints and then scaled by the double rate.
	/// </summary>
	static double lerpSkillParam(int min, int max, double lvRate)
	{
		return (min + ((max - min) * lvRate));
	}

	/// <summary>
	/// The table stores a percent offset from 1; the sum is turned into a multiplier. Example: min
	/// 10, max 30, rate 0.5 gives (10 + 100 + 10) × 0.01 = 1.2; min and max 0 give 1.0.
	/// </summary>
	static double lerpSkillParamToMulFormat(int min, int max, double lvRate)
	{
		return (min + 100 + ((max - min) * lvRate)) * 0.01;
	}

	/// <summary>
	/// Takes only the minimum columns for all rates, so the level changes only actuate_rate.
	/// Nothing at all changes when the table singleton is null.
	/// </summary>
	public void loadSkill(string id, int lv)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;

		if (skillTable != null)
		{
			// レベルに応じたパラメータを取得
			float lvRatio = (float)lv / skillTable.getMaxLv(id);

			Id_                         = id;
			lv_                         = lv;
			element_[0]                 = (DamageParameter.ElementType)skillTable.getElemId1(id);
			element_[1]                 = (DamageParameter.ElementType)skillTable.getElemId2(id);
			// Percent offsets become multipliers: hp min 20 gives 1.2, -30 gives 0.7.
			hp_                         = ( skillTable.getHp_minInt(id)                   + 100 ) * 0.01;
			move_speed_                 = ( skillTable.getMove_speed_minInt(id)           + 100 ) * 0.01;
			attack_wait_                = ( skillTable.getAttack_wait_minInt(id)          + 100 ) * 0.01;
			attackNear_                 = skillTable.getAttackNear_minDouble(id);
			attackFar_                  = skillTable.getAttackFar_minDouble(id);
			damageArea_                 = skillTable.getDamageArea_minDouble(id);
			attack_                     = ( skillTable.getAttack_minInt(id)               + 100 ) * 0.01;
			// Knockback and critical columns are plain percentages added later by calcSkillDamage:
			// 15 gives 0.15.
			nockback_attack_ratio_      = skillTable.getNockback_attack_ratio_minInt(id)  * 0.01;
			nockback_attack_force_      = skillTable.getNockback_attack_force_minInt(id)  * 0.01;
			critical_ratio_             = skillTable.getCritical_ratio_minInt(id)         * 0.01;
			is_penetrable_              = skillTable.getIs_penetrable(id);
			defense_                    = ( skillTable.getDefense_minInt(id)              + 100 ) * 0.01;
			nockback_defense_ratio_     = skillTable.getNockback_defense_ratio_minInt(id) * 0.01;
			nockback_defense_force_     = skillTable.getNockback_defense_force_minInt(id) * 0.01;
			is_invalid_critical_        = skillTable.getIs_invalid_critical(id);

			// Level-scaled chance threshold that doSkill, fastSkill and the trap hooks compare the
			// roll against. Example: min 10, max 50, level 3 of 6 gives 30.
			actuate_rate                = skillTable.getActuate_rate_min(id) + (skillTable.getActuate_rate_max(id) - skillTable.getActuate_rate_min(id)) * lvRatio;

			trigger		 = (SkillTrigger)skillTable.getTrigger(id);

			skillTarget_ = skillTable.getEffectiveTarget(skillTable.getSkillTargetBit(id));

			skillShadow_ = PoliticModelState.getShadowTypeId(skillTable.getActuateShadow(id));
			if (skillShadow_ == -1)
			{
				skillShadow_ = 4;
			}

			// Runs after lv_ is set, because the effect choice in setSkillAction reads lv_.
			setSkillAction(Id_ , trigger);
		}
	}

	/// <summary>
	/// Like loadSkill, but every rate is interpolated between the table's minimum and maximum by
	/// level / max level.
	/// </summary>
	public void loadSkillLiner(string id, int lv)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		if (skillTable != null)
		{
			// レベルに応じたパラメータを取得
			double lvRatio = (double)lv / (double)skillTable.getMaxLv(id);

			Id_                         = id;
			lv_                         = lv;
			element_[0]                 = (DamageParameter.ElementType)skillTable.getElemId1(id);
			element_[1]                 = (DamageParameter.ElementType)skillTable.getElemId2(id);
			hp_                         = lerpSkillParamToMulFormat(skillTable.getHp_minInt(id)       , skillTable.getHp_maxInt(id)       , lvRatio);
			move_speed_                 = lerpSkillParamToMulFormat(skillTable.getMove_speed_minInt(id)     , skillTable.getMove_speed_maxInt(id)     , lvRatio);
			attack_wait_                = lerpSkillParamToMulFormat(skillTable.getAttack_wait_minInt(id)    , skillTable.getAttack_wait_maxInt(id)    , lvRatio);
			attackNear_                 = lerpSkillParam(skillTable.getAttackNear_minDouble(id)  , skillTable.getAttackNear_maxDouble(id)  , lvRatio);
			attackFar_                  = lerpSkillParam(skillTable.getAttackFar_minDouble(id)   , skillTable.getAttackFar_maxDouble(id)   , lvRatio);
			damageArea_                 = lerpSkillParam(skillTable.getDamageArea_minDouble(id)  , skillTable.getDamageArea_maxDouble(id)  , lvRatio);
			attack_                     = lerpSkillParamToMulFormat(skillTable.getAttack_minInt(id)     , skillTable.getAttack_maxInt(id)     , lvRatio);
			// The additive fields take the multiplier form minus 1 to get back a plain fraction:
			// min 5, max 15, half level gives (5 + 100 + 5) × 0.01 - 1 = 0.10.
			nockback_attack_ratio_      = lerpSkillParamToMulFormat(skillTable.getNockback_attack_ratio_minInt(id) , skillTable.getNockback_attack_ratio_maxInt(id)  , lvRatio) - 1;
			nockback_attack_force_      = lerpSkillParamToMulFormat(skillTable.getNockback_attack_force_minInt(id) , skillTable.getNockback_attack_force_maxInt(id)  , lvRatio) - 1;
			critical_ratio_             = lerpSkillParamToMulFormat(skillTable.getCritical_ratio_minInt(id)     , skillTable.getCritical_ratio_maxInt(id)     , lvRatio) - 1;
			is_penetrable_              = skillTable.getIs_penetrable(id);
			defense_                    = lerpSkillParamToMulFormat(skillTable.getDefense_minInt(id)   , skillTable.getDefense_maxInt(id)   , lvRatio);
			nockback_defense_ratio_     = lerpSkillParamToMulFormat(skillTable.getNockback_defense_ratio_minInt(id), skillTable.getNockback_defense_ratio_maxInt(id), lvRatio) - 1;
			nockback_defense_force_     = lerpSkillParamToMulFormat(skillTable.getNockback_defense_force_minInt(id), skillTable.getNockback_defense_force_maxInt(id), lvRatio) - 1;
			is_invalid_critical_        = skillTable.getIs_invalid_critical(id);

			actuate_rate                = lerpSkillParam(skillTable.getActuate_rate_min(id)       , skillTable.getActuate_rate_max(id)       , lvRatio);

			trigger		 = (SkillTrigger)skillTable.getTrigger(id);

			skillTarget_ = skillTable.getEffectiveTarget(skillTable.getSkillTargetBit(id));

			skillShadow_ = PoliticModelState.getShadowTypeId(skillTable.getActuateShadow(id));
			if (skillShadow_ == -1)
			{
				skillShadow_ = 4;
			}

			setSkillAction(Id_ , trigger);

			// For all_buff, five fields are replaced by the raw interpolated table values, not
			// multipliers, because allBuff truncates them to int buff amounts. Example: attack min
			// 10, max 20, half level gives 15.
			if (skillTable.getAction(Id_) == skillAction_allbuff)
			{
					attack_                     = lerpSkillParam(skillTable.getAttack_minInt(id) , skillTable.getAttack_maxInt(id) , lvRatio);
					defense_                    = lerpSkillParam(skillTable.getDefense_minInt(id) , skillTable.getDefense_maxInt(id) , lvRatio);
					attack_wait_                = lerpSkillParam(skillTable.getAttack_wait_minInt(id) , skillTable.getAttack_wait_maxInt(id) , lvRatio);
					critical_ratio_             = lerpSkillParam(skillTable.getCritical_ratio_minInt(id) , skillTable.getCritical_ratio_maxInt(id) , lvRatio);
					move_speed_                 = lerpSkillParam(skillTable.getMove_speed_minInt(id) , skillTable.getMove_speed_maxInt(id) , lvRatio);
			}
		}
	}

	/// <summary>
	/// Adds the owner's equipment boost for this skill id on top of loaded values; it does nothing
	/// when the summon has no boost map or no entry for Id_.
	/// </summary>
	public void loadSkillBoostRate(int summonId)
	{
		SkillTableAccessor			 skillTable = Singleton<SkillTableAccessor>.Instance;
		Dictionary<string ,double> boostParam = PoliticMap.Instance.MonsterManager.getDragonEquipBoost(summonId);

		if (boostParam == null || !boostParam.ContainsKey(Id_)) return ;

		// The stored value is a percentage: 15 becomes 0.15.
		double boost = (boostParam[Id_] * 0.01);

		if (skillTable.getAction(Id_) != skillAction_allbuff)
		{
			// パラメータブーストが掛かっている場合のみ強度増加
			if (Mathf.Abs((int)((hp_ - 1) * 100)) > 1)
			{
				hp_                         += boost;
			}

			if (Mathf.Abs((int)((move_speed_ - 1) * 100)) > 1)
			{
				move_speed_                 += boost;
			}

			if (Mathf.Abs((int)((attack_wait_ - 1) * 100)) > 1)
			{
				attack_wait_                += boost;
			}

			if (Mathf.Abs((int)((attackNear_) * 100)) > 1)
			{
				attackNear_                 += boost;
			}

			if (Mathf.Abs((int)((attackFar_) * 100)) > 1)
			{
				attackFar_                  += boost;
			}

			if (Mathf.Abs((int)((damageArea_) * 100)) > 1)
			{
				damageArea_                 += boost;
			}

			if (Mathf.Abs((int)((attack_ - 1) * 100)) > 1)
			{
				attack_                     += boost;
			}

			if (Mathf.Abs((int)((nockback_attack_ratio_) * 100)) > 1)
			{
				nockback_attack_ratio_      += boost;
			}

			if (Mathf.Abs((int)((nockback_attack_force_) * 100)) > 1)
			{
				nockback_attack_force_      += boost;
			}

			if (Mathf.Abs((int)((critical_ratio_) * 100)) > 1)
			{
				critical_ratio_             += boost;
			}

			if (Mathf.Abs((int)((defense_ - 1) * 100)) > 1)
			{
				defense_                    += boost;
			}

			if (Mathf.Abs((int)((nockback_defense_ratio_) * 100)) > 1)
			{
				nockback_defense_ratio_     += boost;
			}

			if (Mathf.Abs((int)((nockback_defense_force_) * 100)) > 1)
			{
				nockback_defense_force_     += boost;
			}
		}
		else
		{
			// all_buff fields hold raw buff amounts, so the raw boost is added. A field whose
			// truncated value is 0 is left alone, so it stays a zero buff with zero duration in
			// allBuff.
			boost = boostParam[Id_];
			if (Mathf.Abs((int)attack_) > 0)
			{
				attack_                     += boost;
			}

			if (Mathf.Abs((int)(defense_ )) > 0)
			{
				defense_                    += boost;
			}

			if (Mathf.Abs((int)attack_wait_) > 0)
			{
				attack_wait_                += boost;
			}

			if (Mathf.Abs((int)critical_ratio_) > 0)
			{
				critical_ratio_             += boost;
			}

			if (Mathf.Abs((int)move_speed_) > 0)
			{
				move_speed_                 += boost;
			}
		}
	}

	/// <summary>
	/// Hooks the skill up from its table row: its action (what usingSkill_ or the special and trap
	/// hooks do), the hook its trigger fires it from, how it aims, its effect and its duration.
	/// </summary>
	private void setSkillAction(string id, SkillTrigger skillTrigger)
	{
		SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
		// action_ is also what isAttackSkill and isBuffSkill test.
		action_ = skillTable.getAction(id);
		setSkillSnipe(skillTable.getShot_target(id));
		// Durations are given eight times over in the table.
		duration_time_ = skillTable.getDuration(id) / 8d;

		// The effect is the one of the highest change level the skill level reaches.
		ParameterTable.Array changeLvs = skillTable.getEffect_change_lv(id);
		ParameterTable.Array effectIds = skillTable.getEffect_id(id);
		if (effectIds != null && effectIds.Count > 0)
		{
			int index = 0;
			// The loop stops at the shorter array and keeps the last index whose change level lv_
			// reaches. Example: lv_ 5 with change levels 1, 3, 7 gives index 1; with no change
			// levels index 0 is used.
			for (int i = 0; changeLvs != null && i < changeLvs.Count && i < effectIds.Count; ++i)
			{
				if (lv_ >= System.Convert.ToInt32(changeLvs[i]))
				{
					index = i;
				}
			}
			effectId_ = System.Convert.ToString(effectIds[index]);
			// Both ids are made equal here; getPassiveEffect and the enter sounds of allBuff and
			// allAttack react only once they differ.
			passiveEffectId_ = effectId_;
		}

		// doSkill behind this delegate is what the trigger hook chosen below calls.
		ActuateSkill fire = new ActuateSkill(this.doSkill);
		// Reset on each load, so an action with no case below fires nothing through usingSkill_.
		usingSkill_ = doNop_;
		isAction_ = false;
		switch (action_)
		{
			case skillAction_areaAttack:
				usingSkill_ = new SkillAction(this.attackArea);
				// With isAction_ set, doSkill returns the owner's DamageParameter instead of the
				// computed buffer.
				isAction_ = true;
				break;
			case skillAction_revive:
				usingSkill_ = new SkillAction(this.revive);
				isAction_ = true;
				break;
			case skillAction_allAttack:
				usingSkill_ = new SkillAction(this.allAttack);
				isAction_ = true;
				break;
			case skillAction_allreinforce:
				usingSkill_ = new SkillAction(this.allReinforce);
				isAction_ = true;
				break;
			case skillAction_allbuff:
				usingSkill_ = new SkillAction(this.allBuff);
				isAction_ = true;
				break;
			case skillAction_trapAttack:
				usingSkill_ = new SkillAction(this.areaTrap);
				trapSkill_ = new ActuateSkill(this.trapAttack);
				isAction_ = true;
				break;
			// trap_reinforce fires only through the trap hooks; usingSkill_ stays doNop_ and
			// isAction_ stays false.
			case skillAction_trapReinforce:
				trapSkill_ = new ActuateSkill(this.trapReinforce);
				cancelTrapSkill_ = new ActuateSkill(this.cancelReinforce);
				initialTrapSkill_ = new ActuateSkill(this.initializeAccelReinforce);
				break;
			// These three actions run through specialSkill_, which also receives a viewer id.
			case skillAction_trapTerritory:
				specialSkill_ = this.trapTerritory;
				break;
			case skillAction_guide:
				specialSkill_ = this.guideMonster;
				break;
			case skillAction_mist:
				specialSkill_ = this.mistMonster;
				break;
		}

		// Born skills work as passives from the start; Active is the special move.
		switch (skillTrigger)
		{
			case SkillTrigger.Born:
				activateSkill_ = fire;
				IsPassiveSkill = true;
				break;
			case SkillTrigger.Attack:
				attackSkill_ = fire;
				break;
			case SkillTrigger.Damage:
				counterSkill_ = fire;
				break;
			// Dead and Result both fire through actuateSkill_.
			case SkillTrigger.Dead:
			case SkillTrigger.Result:
				actuateSkill_ = fire;
				break;
			case SkillTrigger.Active:
				activeSkill_ = fire;
				IsActiveSkill = true;
				break;
		}
	}

	/// <summary>Aims the skill (its snipe) and tells whether its owner now has a target.</summary>
	public bool searchSkillSnipe()
	{
		// Runs the aiming delegate, which asks the owner's brain to pick a target, then reports
		// whether the brain now has a target point; it is false without an owner.
		skillSnipe_(calcBuf);
		return monster_ != null && monster_.brain_.PurposeTargetPoint != null;
	}

	/// <summary>
	/// True for the four damage actions; revive, guide, mist and the reinforce kinds are neither
	/// this nor a buff, except as listed in isBuffSkill.
	/// </summary>
	public bool isAttackSkill()
	{
		return action_ == skillAction_singleAttack || action_ == skillAction_areaAttack
			|| action_ == skillAction_allAttack || action_ == skillAction_trapAttack;
	}

	public bool isBuffSkill()
	{
		return action_ == skillAction_reinforce || action_ == skillAction_allreinforce
			|| action_ == skillAction_allbuff || action_ == skillAction_trapReinforce;
	}

	/// <summary>
	/// The skill's effect on dp, written into buf and returned: life, attack, defence, speeds and
	/// reach scaled by the skill's rates, knockback and critical raised, its elements where it has
	/// them, and the skill marked as the source of the hit. Null without a parameter.
	/// </summary>
	public DamageParameter calcSkillDamage(DamageParameter dp, DamageParameter buf)
	{
		// Null in gives null out; calcActiveSkillDamage relies on this to fall back to its input.
		if (dp == null)
		{
			return null;
		}
		// buf is filled from dp unless they are the same object; when dp is buf, the rates apply
		// on top of what the buffer already holds.
		if (dp != buf)
		{
			dp.copy(buf);
		}
		// Hit points are scaled and truncated to long: 1000 × 1.25 gives 1250.
		buf.base_.hitPointL_ = (long)(buf.base_.hitPointL_ * hp_);
		buf.base_.moveSpeed_ *= (float)move_speed_;
		buf.base_.attackWait_ *= (float)attack_wait_;
		// Reach and area are additive, unlike the speed and wait rates above them.
		buf.base_.attackNear_ += (float)attackNear_;
		buf.base_.attackFar_ += (float)attackFar_;
		buf.base_.damageArea_ += (float)damageArea_;
		// An element replaces the slot only where the skill defines one; None leaves the slot as
		// it was.
		for (int i = 0; i < 2; ++i)
		{
			if (element_[i] != DamageParameter.ElementType.None)
			{
				buf.base_.elementTypes_[i] = element_[i];
			}
		}
		buf.attack_.attack_ = (int)(buf.attack_.attack_ * attack_);
		buf.attack_.nockbackRatio_ += (float)nockback_attack_ratio_;
		buf.attack_.nockbackForce_ += (float)nockback_attack_force_;
		buf.attack_.critical_ += (float)critical_ratio_;
		// The flags are OR-ed, so a skill can switch penetration or critical immunity on but never
		// off.
		buf.attack_.isPenetrable_ |= is_penetrable_;
		buf.defense_.defense_ = (int)(buf.defense_.defense_ * defense_);
		buf.defense_.nockbackRatio_ += (float)nockback_defense_ratio_;
		buf.defense_.nockbackForce_ += (float)nockback_defense_force_;
		buf.defense_.isInvalidCritical_ |= is_invalid_critical_;
		// Marks this skill as the source of the hit.
		buf.event_.hitSkill_ = this;
		return buf;
	}

	/// <summary>
	/// Writes into the shared calcBuf, so the result is only good until the next calculation on
	/// this skill.
	/// </summary>
	public DamageParameter calcSkillDamage(DamageParameter dp)
	{
		return calcSkillDamage(dp , calcBuf);
	}

	/// <summary>
	/// Applies the skill as usual, then scales the result by the activeSkillDamageScale entry for
	/// the level. It returns dp when the skill gives null, and the unscaled result when the defines
	/// table is missing.
	/// </summary>
	public DamageParameter calcActiveSkillDamage(DamageParameter dp , int level)
	{
		// スキル加算値の補正値を作成
		DamageParameter addDp = calcSkillDamage(dp);

		if (addDp == null) return dp;

		DefinesTableAccessor tblDef = Singleton<DefinesTableAccessor>.Instance;
		if (tblDef == null)
		{
			return addDp;
		}

		ParameterTable.Array actValues = tblDef.getArray("activeSkillDamageScale");
		
		// Out-of-range levels are clamped: with 5 entries, level 9 uses index 4 and -2 uses index
		// 0.
		level = Mathf.Clamp(level , 0 , actValues.Count - 1);
		
		double val = (double)actValues[level];
		float  fValue = (float)val;
		
		addDp.base_.hitPointL_ = (long)((double)addDp.base_.hitPointL_ * val);
		
		// The attack rate is kept per target mask: an existing entry is multiplied, and a new one
		// starts at the scale value.
		if (addDp.attack_.skillAttackRate_.ContainsKey(skillTarget_))
		{
			addDp.attack_.skillAttackRate_[skillTarget_] *= val;
		}
		else
		{
			addDp.attack_.skillAttackRate_.Add(skillTarget_ , val);
		}
		addDp.attack_.nockbackRatio_ *= fValue;
		addDp.attack_.nockbackForce_ *= fValue;
		addDp.attack_.critical_ *= fValue;
		
		addDp.defense_.skillDefenseRate_ *= fValue;
		addDp.defense_.nockbackRatio_ *= fValue;
		addDp.defense_.nockbackForce_ *= fValue;

		return addDp;
	}

	/** スキル発動判定 並びに実行
	 * @param	po			打ち込まれた対象
	 * @param	actuateVal		スキルの最大発動値（確率は、特性の発動率を分母にとる）
	 * @return	doSkill後に差し変える新しいダメージパラメーター。
	 */
	public DamageParameter doSkill(PoliticObject po, int actuateVal)
	{
		// Rolls and fires: the skill acts only when actuateVal is below actuate_rate, so with a
		// rate of 30 a roll of 29 fires and 30 does not. Otherwise the object's own parameter is
		// returned.
		DamageParameter ret = po.DamageParameter;

		if (actuateVal < actuate_rate)		
		{
			PoliticMonsterModel pmm = po as PoliticMonsterModel;
			// The result goes into calcBuf, while the action receives the object's own parameter,
			// not the result.
			ret = this.calcSkillDamage(po.DamageParameter);
			usingSkill_(po.DamageParameter);

			if (pmm != null)
			{
				// 感情エモーションを表示
				SkillTableAccessor skillTable = Singleton<SkillTableAccessor>.Instance;
				
				// Shows the table's icon for the skill as an emotion over a monster model.
				pmm.playSkillEmotion(getSkillIconId(skillTable.getActuateIconId(this.Id_)));
			}

			// Action skills hand back the owner's parameter, so monster_ must be set for them.
			if (isAction_)
			{
				ret = monster_.DamageParameter;
			}
		}
		// Cleared on every call, fired or not; attackArea and areaTrap read it to show their
		// effect even when isDispSkillEffect is off.
		isOthersSkill = false;

		return ret;
	}
	
	/// <summary>
	/// Default hook: returns the object's parameter unchanged.
	/// </summary>
	private DamageParameter skillNop(PoliticObject po, int actuateVal)
	{
		return po.DamageParameter;
	}

	private void doNop(DamageParameter dp)
	{
		// 何もしない。
	}

	private void doNopSpecial(DamageParameter dp, int viewerId)
	{
		// 何もしない。
	}

	/// <summary>
	/// Both snipes delegate to the owner's brain and need monster_ set.
	/// </summary>
	private void snipeRandom(DamageParameter dp)
	{
		monster_.brain_.snipeRandom();
	}

	private void snipeHeal(DamageParameter dp)
	{
		monster_.brain_.snipeHeal();
	}

	/// <summary>
	/// Looks up the shot target again: walls aim at walls; otherwise every favorite table row whose
	/// row id matches makes one aim call with that row's numeric id, and no match makes none.
	/// </summary>
	private void snipeFavorite(DamageParameter dp)
	{
		SkillTableAccessor tableSkill = Singleton<SkillTableAccessor>.Instance;
		
		string favoriteId = tableSkill.getShot_target(Id_);
		
		if (favoriteId == FAVORITE_WALL)
		{
			monster_.brain_.snipeWall();
		}
		else
		{
			FavoriteTableAccessor tableFavorite = Singleton<FavoriteTableAccessor>.Instance;
			foreach (string i in tableFavorite.Keys)
			{
				if (tableFavorite.getRow_id(i) == favoriteId)
				{
					monster_.brain_.snipeFavorite((int)tableFavorite.getId(i));
				}
			}
		}
		
	}

	/** スキルアクション 範囲絨毯兵器
	 */
	private void attackArea(DamageParameter dp)
	{
		// Centred on pos_ from fastSkill, or on the owner with fresh aiming when there is one; the
		// effect is played with calcBuf as its damage parameter.
		Vector3 center = pos_;

		if (monster_ != null)
		{
			center = monster_.Position;
			skillSnipe_(calcBuf);
		}

		if (isDispSkillEffect || isOthersSkill)
		{
			ServiceLocator<PoliticMap>.Instance.EffectPlayer.play(effectId_, center, Quaternion.identity, center, calcBuf, null);
		}
	}

	/** スキルアクション 復活
	 */
	private void revive(DamageParameter dp)
	{
		// Restores HP as a share of max: max 2000 with hp_ 0.5 gives 1000. It needs an owner.
		PoliticBrains.MonsterBrain b = monster_.brain_;

		Vector3 sp = monster_.Position;

		monster_.HpL = (long)(monster_.MaxHpL * hp_);
		monster_.setSkillDamageParameter(dp);

		// The effect is drawn from the owner towards its brain's purpose object, and only when
		// there is one.
		if (isDispSkillEffect && b.PurposeObject != null)
		{
			PoliticObject poTarget = b.PurposeObject as PoliticObject;
			ServiceLocator<PoliticMap>.Instance.EffectPlayer.play(effectId_, sp, Quaternion.identity, poTarget.Position, calcBuf, null);
		}
	}

	/** スキルアクション 全体強化 
	 */
	private void allReinforce(DamageParameter dp)
	{
		// For each monster on the target side, the skill's result is computed into calcBuf, copied
		// into that monster's parameter and set as its skill parameter.
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> buffTargets = pm.MonsterManager.getMonstersOf(Side.getOpposite(skillSide_));

		for (int i = 0; i < buffTargets.Count; ++i)
		{
			PoliticMonster t = buffTargets[i];
			DamageParameter srcdp = calcSkillDamage(buffTargets[i].DamageParameter);

			// The copy has to happen inside the loop, since the next iteration overwrites calcBuf.
			srcdp.copy(t.DamageParameter);

			t.setSkillDamageParameter(srcdp);
			
			if (isDispSkillEffect)
			{
				pm.EffectPlayer.play(effectId_, t.Position, Quaternion.identity, Side.Type.None, null, false, false);
			}
		}
		
		// Switches itself off after one run; the next setSkillAction binds it again.
		usingSkill_ = doNop_;
	}
	
	/** スキルアクション 全体バフ
	 */
	private void allBuff(DamageParameter dp)
	{
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> buffTargets = pm.MonsterManager.getMonstersOf(Side.getOpposite(skillSide_));

		// Buff amounts are the raw values truncated to int: 15.7 gives 15.
		int nattack		 =  (int)attack_;
		int ndef		 =  (int)defense_;
		int npoint		 =  (int)attack_wait_;
		int nrange		 =  (int)critical_ratio_;
		int nspeed		 =  (int)move_speed_;

		// Duration in fixed steps: 10 s plus 50000 / 10000 = 5 s, with a 0.02 s step, gives 750.
		int durtime      =  (int)((duration_time_ + guildBoostDuration_ / 10000d) / Time.fixedDeltaTime);
		// A zero amount is added with zero duration.
		pm.MonsterManager.addBuff(Side.getOpposite(skillSide_) ,BuffCategory.ATK    , nattack , nattack != 0 ? durtime : 0	);
		pm.MonsterManager.addBuff(Side.getOpposite(skillSide_) ,BuffCategory.DEF    , ndef    , ndef    != 0 ? durtime : 0 	);
		pm.MonsterManager.addBuff(Side.getOpposite(skillSide_) ,BuffCategory.ATK_SP , npoint  , npoint  != 0 ? durtime : 0 	);
		pm.MonsterManager.addBuff(Side.getOpposite(skillSide_) ,BuffCategory.CRITICAL , nrange  , nrange  != 0 ? durtime : 0 	);
		pm.MonsterManager.addBuff(Side.getOpposite(skillSide_) ,BuffCategory.MOVE_SP , nspeed  , nspeed  != 0 ? durtime : 0 	);

		for (int i = 0; i < buffTargets.Count; ++i)
		{
			PoliticMonster t = buffTargets[i];
			
			if (isDispSkillEffect)
			{
				pm.EffectPlayer.play(effectId_, t.Position, Quaternion.identity, Side.Type.None, null, false, true);
			}

			// Plays the boost particle for boosted targets of any rarity except 5.
			if (t.rarity != 5 && t.IsBoostBuff && t.BoostBuffEffect != null)
			{
				pm.ParticlePlayer.play(t.BoostBuffEffect, t.Position, Vector3.one, Color.white);
			}
		}
		
		// 全体バフはスキル開始時のみ音を鳴らす
		if (passiveEffectId_ != effectId_)
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay(Singleton<EffectTableAccessor>.Instance.getEnter_sound(effectId_));
		}
	}
	
	/** スキルアクション 全体攻撃
	 */
	private void allAttack(DamageParameter dp)
	{
		// Aims once, then hits every monster on the target side, either with a fixed amount or
		// with calcBuf.
		PoliticMap pm = ServiceLocator<PoliticMap>.Instance;
		List<PoliticMonster> allTargets = pm.MonsterManager.getMonstersOf(Side.getOpposite(skillSide_));
		
		Vector3 nockDir = Vector3.zero;

		if (monster_ != null)
		{
			// スナイプ処理をここで事前にやる（ダメージ算出前）
			skillSnipe_(calcBuf);
		}

		for (int i = 0; i < allTargets.Count; ++i)
		{
			PoliticMonster t = allTargets[i];

			// Fixed damage hits only targets whose category shares a bit with the skill's mask: a
			// fixed value of 500 with attack_ 1.2 deals 600.
			if (isFixedEffect_ && (skillTarget_ & t.DamageParameter.base_.skillCategory_) != 0)
			{
				t.addDamageL(0 , (int)(fixedEffectVal_ * attack_) , ref nockDir );
			}
			else
			{
				t.addDamageL(0 , calcBuf , ref nockDir );
			}

			if (isDispSkillEffect)
			{
				pm.EffectPlayer.play(effectId_, t.Position, Quaternion.identity, Side.Type.None, null, false, true);
			}
			
			// The sound check sits inside the loop, so when the ids differ it plays once per
			// target.
			if (passiveEffectId_ != effectId_)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay(Singleton<EffectTableAccessor>.Instance.getEnter_sound(effectId_));
			}
		}
	}
	
	/** スキルアクション 領域設置
	 */
	private void areaTrap(DamageParameter dp)
	{
		// Same placing and effect as attackArea; hits on objects in the area come through
		// trapSkill_, which is trapAttack for this action.
		Vector3 center = pos_;

		if (monster_ != null)
		{
			center = monster_.Position;
			skillSnipe_(calcBuf);
		}
		
		if (isDispSkillEffect || isOthersSkill)
		{
			ServiceLocator<PoliticMap>.Instance.EffectPlayer.play(effectId_, center, Quaternion.identity, center, calcBuf, null);
		}
	}

	/** スキルアクション モンスター誘導
	 */
	private void  guideMonster(DamageParameter dp, int viewerId)
	{
		// Uses the skill's move rate as the guide speed only when the brigade comes from the
		// table, otherwise the manager's default; 3 s with a 0.02 s step lasts 150 steps.
		PoliticMonsterManager mm = ServiceLocator<PoliticMap>.Instance.MonsterManager;
		double guideAcceleSpeed = move_speed_;
		if (!mm.IsBrigadeFromTable)
		{
			guideAcceleSpeed = PoliticMonsterManager.DEFAULT_GUIDE_ACCEL;
		}

		mm.beginGuideMonster(TargetPos, viewerId , (float)guideAcceleSpeed, (int)(duration_time_ / Time.fixedDeltaTime));
	}
	
	/** スキルアクション 霧
	 */
	private void mistMonster(DamageParameter dp, int viewerId)
	{
		// Without an owner nothing happens; duration is converted to fixed steps as in
		// guideMonster.
		if (monster_ != null)
		{
			monster_.mist((int)(duration_time_ / Time.fixedDeltaTime));
		}
	}

	/// <summary>
	/// Clears existing territories and registers one at TargetPos, its radius taken from the first
	/// collision size of the effect.
	/// </summary>
	private void trapTerritory(DamageParameter dp, int viewerId)
	{
		PoliticMonsterManager mm = ServiceLocator<PoliticMap>.Instance.MonsterManager;
		EffectTableAccessor effectTable = Singleton<EffectTableAccessor>.Instance;
		
		float sizeRadius = (float)(double)effectTable.getCollision_size(effectId_)[0];

		mm.TerritoryManager.clear();
		mm.TerritoryManager.register(new JumpMagicTerritory(TargetPos, sizeRadius, (int)(duration_time_ / Time.fixedDeltaTime) ));
	}

	/// <summary>
	/// For a monster model with its action node, returns the node's offset from the owner;
	/// otherwise it returns the owner's position itself.
	/// </summary>
	private Vector3 setOffset()
	{
		if (monster_ is PoliticMonsterModel)
		{
			Transform node = ((PoliticMonsterModel)monster_).findNode(((PoliticMonsterModel)monster_).actionNode_);
			if (node != null)
			{
				return node.position - monster_.Position;
			}
		}
		
		return monster_.Position;
	}

	/// <summary>
	/// Maps the table's icon strings; any unknown string gives Confusion, the same as "!".
	/// </summary>
	public static PoliticEmotionalSign.Emotion getSkillIconId(string iconId)
	{
		switch (iconId)
		{
			case "OK":
				return PoliticEmotionalSign.Emotion.CoverFire;
			case "HELP":
				return PoliticEmotionalSign.Emotion.Help;
			case "!":
				return PoliticEmotionalSign.Emotion.Confusion;
			default:
				break;
		}
		return PoliticEmotionalSign.Emotion.Confusion;
	}

	/// <summary>
	/// Uses MaxActuateRate as the roll, so it fires only for actuate_rate above 99.
	/// </summary>
	public DamageParameter fastSkill(Vector3 pos)
	{
		return fastSkill(pos , null, SkillParam.MaxActuateRate, 0);
	}

	public DamageParameter fastSkill(Vector3 pos , int fixedValue)
	{
		return fastSkill(pos , null, SkillParam.MaxActuateRate , fixedValue);
	}

	/// <summary>
	/// Fires the skill at pos without a roll against a caster's turn: on po's parameters (the
	/// skill's buffer without one) when actuateVal is below the actuate rate. A fixed value makes
	/// hits on the skill's targets deal that amount (scaled by the attack rate).
	/// </summary>
	public DamageParameter fastSkill(Vector3 pos, PoliticObject po, int actuateVal, int fixedValue)
	{
		// Position and fixed values stay set after the call, so a later allAttack still uses them.
		pos_ = pos;
		TargetPos = pos;
		isFixedEffect_ = fixedValue != 0;
		fixedEffectVal_ = fixedValue;
		// Without an object, the skill works on its own buffer, and the rates apply on top of what
		// calcBuf already holds.
		DamageParameter ret = po != null ? po.DamageParameter : calcBuf;
		if (actuateVal < actuate_rate)
		{
			ret = calcSkillDamage(ret);
			// Unlike doSkill, the action receives the computed result.
			usingSkill_(ret);
		}
		return ret;
	}


	/** トラップスキル トラップ攻撃
	 */
	private DamageParameter trapAttack(PoliticObject po, int actuateVal)
	{
		// Explosion damage from calcBuf for a monster (at its watched target point) or a building
		// (at 0); it always returns null.
		if (actuateVal < actuate_rate)
		{
			PoliticMonster pm = po as PoliticMonster;
			Vector3 nockDir = Vector3.zero;
			if (pm != null)
			{
				// calcSkillDamage(calcBuf) scales calcBuf in place, so each hit applies the rates
				// on top of the buffer's current values.
				pm.addExplosionDamageL(pm.brain_.targetPointWatcher_.TargetPointId , calcSkillDamage(calcBuf), ref nockDir, 0f);
			}
			else if (po as PoliticBuilding != null)
			{
				(po as PoliticBuilding).addExplosionDamageL(0, calcSkillDamage(calcBuf), ref nockDir, 0f);
			}
		}

		return null;
	}

	/** スキルアクション 加速加工
	 */
	public DamageParameter calcAccelDamage(PoliticMonster pm, DamageParameter dp, DamageParameter dst)
	{
		// Changes dp in place and returns it. A skill with a higher ordinal than dst's first
		// clears the existing boost: 3 over 1 clears, 1 over 1 stacks.
		DamageParameter dpRet = dp;
		if (dp == null) return dp;

		// トラップに後から上書きされても影響しない処理
		if (skillOrdinal_ > dst.accelParam_.ordinal_)
		{
			dpRet.clearAccel();
		}
		dpRet.accelParam_.ordinal_     = skillOrdinal_;

		dpRet.base_.moveSpeed_		  *= (float)move_speed_;
		dpRet.accelParam_.speed_      *= move_speed_;
		dpRet.accelParam_.attack_     *= attack_;
		dpRet.accelParam_.attackWait_ *= attack_wait_;

		// A dragon's animation follows the attack wait: a wait of 0.8 plays at 1.25 speed.
		if (pm.isDragon)
		{
			PoliticMonsterModel pmm = pm as PoliticMonsterModel;
			pmm.AnimationController.setPlayTimeScale((float)(1.0d / dpRet.accelParam_.attackWait_));
		}

		return dpRet;
	}

	/** トラップスキル 加速
	 */
	private DamageParameter trapReinforce(PoliticObject po, int actuateVal)
	{
		// On a successful roll, boosts a monster unless a skill of higher ordinal already holds
		// it; in that case it returns null.
		DamageParameter dp = po.DamageParameter;
		
		if (actuateVal < actuate_rate)
		{
			PoliticMonster pm = po as PoliticMonster;
			if (pm != null)
			{
				// 自分より強いスキル持ちに上書きは許容しない
				if (skillOrdinal_ < pm.DamageParameter.accelParam_.ordinal_)
				{
					return null;
				}

				// The attacker side is saved before the boost and written back after it.
				Side.Type attackSide = pm.DamageParameter.event_.attackerSide_;

				dp = calcAccelDamage(pm ,  pm.DamageParameter , pm.DamageParameter);

				dp.event_.attackerSide_  = attackSide;
				
				// Registers this skill for cancelling after cancelTrapSpan_, and flags the monster
				// as reinforced.
				pm.setSkillCounter(this , cancelTrapSpan_ );
				
				pm.isReinforced_ = true;
			}
		}

		return dp;
	}

	/** トラップスキル 加速加工 キャンセル
	 */
	public DamageParameter cancelReinforce(PoliticObject po, int actuateVal)
	{
		// Divides out the same rates trapReinforce multiplied in: speed 3 boosted by 1.5 to 4.5
		// returns to 3. A skill with a lower ordinal than the holder leaves the monster alone; it
		// always returns null.
		PoliticMonster pm = po as PoliticMonster;
		if (pm != null)
		{
			// 自分より強いスキル持ちの加速キャンセルは許容しない
			if (skillOrdinal_ < pm.DamageParameter.accelParam_.ordinal_)
			{
				return null;
			}

			pm.DamageParameter.base_.moveSpeed_  /= (float)move_speed_;
			pm.DamageParameter.accelParam_.speed_  /= move_speed_;
			pm.DamageParameter.accelParam_.attack_ /= attack_;
			pm.DamageParameter.accelParam_.attackWait_  /= attack_wait_;

			if (pm.isDragon)
			{
				PoliticMonsterModel pmm = pm as PoliticMonsterModel;
				pmm.AnimationController.setPlayTimeScale((float)(1d / pm.DamageParameter.accelParam_.attackWait_));
			}
		}

		return null;
	}

	/// <summary>
	/// Clears the monster's boost and restores its move speed from its original parameter, unless a
	/// skill with a higher ordinal holds it; it always returns null.
	/// </summary>
	public DamageParameter initializeAccelReinforce(PoliticObject po, int actuateVal)
	{
		PoliticMonster pm = po as PoliticMonster;
		if (pm != null)
		{
			// 自分より強いスキル持ちの加速キャンセルは許容しない
			if (skillOrdinal_ < pm.DamageParameter.accelParam_.ordinal_)
			{
				return null;
			}

			pm.DamageParameter.clearAccel();

			pm.DamageParameter.base_.moveSpeed_ = pm.OriDamageParameter.base_.moveSpeed_;
		}

		return null;
	}

	// 計算用バッファ（フレーム毎の攻撃演算で使う）
	private DamageParameter calcBuf;

	// 特性の値
	private DamageParameter.ElementTypes element_;
	/// <summary>
	/// Multiplier on hit points, also the share of max HP that revive restores.
	/// </summary>
	private double hp_;
	private double move_speed_;
	private double attack_wait_;
	/// <summary>
	/// Added to reach and area in calcSkillDamage, and gated by loadSkillBoostRate against 0.
	/// </summary>
	private double attackNear_;
	private double attackFar_;
	private double damageArea_;
	private double attack_;
	/// <summary>
	/// Fractions added in calcSkillDamage, scaled again by calcActiveSkillDamage.
	/// </summary>
	private double nockback_attack_ratio_;
	private double nockback_attack_force_;
	private double critical_ratio_;
	private bool   is_penetrable_;
	private double defense_;
	private double nockback_defense_ratio_;
	private double nockback_defense_force_;
	private bool   is_invalid_critical_;

	/// <summary>
	/// Threshold a roll must stay below for the skill to fire.
	/// </summary>
	private double actuate_rate;

	/// <summary>
	/// Seconds; the actions divide it by Time.fixedDeltaTime to get step counts.
	/// </summary>
	private double duration_time_;
	private int    guildBoostDuration_;

	private bool   isDispSkillEffect;
	public  bool   isDispMagic;
	public  bool   isOthersSkill;

	private bool   isFixedEffect_;
	private int    fixedEffectVal_;

	private PoliticMonster monster_;
	/// <summary>
	/// Position set by fastSkill; the area actions use it when there is no owner.
	/// </summary>
	private Vector3    pos_;

	/// <summary>
	/// Trigger hooks; setSkillAction replaces the nop on one of them with doSkill.
	/// </summary>
	public ActuateSkill activateSkill_;
	public ActuateSkill actuateSkill_;
	public ActuateSkill counterSkill_;
	public ActuateSkill attackSkill_;
	public ActuateSkill activeSkill_;

	/// <summary>
	/// The constructor does not set these; trapSkill_ is bound for trap_attack and trap_reinforce,
	/// the other two only for trap_reinforce.
	/// </summary>
	public ActuateSkill trapSkill_;
	public ActuateSkill cancelTrapSkill_;
	public ActuateSkill initialTrapSkill_;

	/// <summary>
	/// Passed to setSkillCounter when trapReinforce boosts a monster.
	/// </summary>
	public int cancelTrapSpan_;

	private ActuateSkill skillNop_;

	/// <summary>
	/// Priority of boosts: a lower ordinal cannot override, cancel or clear a higher one.
	/// </summary>
	public int skillOrdinal_;
	
	// スキルアクション
	private SkillAction    doNop_;
	
	private SkillAction    skillSnipe_;    // スキル対象狙い方
	private SkillAction		snipeRandom_;
	private SkillAction		snipeHeal_;
	private SkillAction		snipeFavorite_;

	/// <summary>
	/// The action set by setSkillAction; doSkill and fastSkill call it after a successful roll.
	/// </summary>
	public SkillAction usingSkill_;
	
	/// <summary>
	/// Called with a viewer id; guideMonster passes it on to the monster manager.
	/// </summary>
	public System.Action<DamageParameter , int> specialSkill_;

	/// <summary>
	/// Bound to the flat loadSkill, not to loadSkillLiner.
	/// </summary>
	public LoadSkill loadSkill_;
	
	// スキル効果対象
	private ulong skillTarget_;

	// スキル発動者の根源陣営
	private Side.Type skillSide_;

	/// <summary>
	/// Effect chosen by level; passiveEffectId_ starts equal to it and only differs once changed
	/// from outside.
	/// </summary>
	public  string effectId_;
	public  string passiveEffectId_;

	/// <summary>
	/// Set by the loads; isPlayAppeared reads it.
	/// </summary>
	private SkillTrigger trigger;

	/// <summary>
	/// Set for the actions that make doSkill return the owner's parameter.
	/// </summary>
	private bool isAction_;

	// The action column of the skill's row.
	private string action_ = skillAction_none;
}
