using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What one attacker or target brings to a hit: base values (life, speed, range, elements,
/// categories, buffs), attack and defence values, the show of a hit, and speed-ups. The values
/// come from the damageparameters table under the unit's, effect's or building's id;
/// calcHitParameter works out one hit from an attacker's and a target's parameters.
/// </summary>
public class DamageParameter
{
	public enum ElementType
	{
		None = 0,
		Fire = 1,
		Water = 2,
		Wind = 3,
		Dark = 4,
		Light = 5,
	}

	/// <summary>Bit flags, so a resistance can hold several.</summary>
	public enum StatusAilmentType
	{
		None = 0,
		none = 0,
		Poison = 1,
		Slow = 2,
		Ice = 4,
		Burn = 8,
		Blow = 16,
		Barrier = 32,
		NastyBress = 64,
	}

	[Flags]
	public enum AttackOption
	{
		None = 0,
	}

	/// <summary>The two elements of a unit, a value as its users declare it (a field of it is usable unset); both None when it has none.</summary>
	public struct ElementTypes
	{
		private ElementType first_;
		private ElementType second_;

		/// <summary>The value of a slot without an element.</summary>
		public const ElementType None = ElementType.None;
		public const ElementType Empty = ElementType.None;

		/// <summary>The first two entries of types fill the slots; missing ones stay None.</summary>
		public static implicit operator ElementTypes(ElementType[] types)
		{
			var result = new ElementTypes();
			for (int i = 0; types != null && i < types.Length && i < result.Length; i++) {
				result[i] = types[i];
			}
			return result;
		}

		/// <summary>A copy of the two slots as an array.</summary>
		public static implicit operator ElementType[](ElementTypes types)
		{
			return new ElementType[] { types.first_, types.second_ };
		}

		public ElementType this[int index]
		{
			get { return index == 0 ? first_ : index == 1 ? second_ : throw new IndexOutOfRangeException(); }
			set { if (index == 0) first_ = value; else if (index == 1) second_ = value; else throw new IndexOutOfRangeException(); }
		}

		public int Length { get { return 2; } }

		/// <summary>"fire", "Water" and so on; an unknown name gives None.</summary>
		public static ElementType elemStringToEnum(string name)
		{
			foreach (ElementType type in Enum.GetValues(typeof(ElementType))) {
				if (string.Equals(type.ToString(), name, StringComparison.OrdinalIgnoreCase)) {
					return type;
				}
			}
			return ElementType.None;
		}
	}

	/// <summary>One status ailment an attack gives: its strength, length and tick interval.</summary>
	public struct AilmentParam
	{
		public float value_;
		public float time_;
		public float interval_;
	}

	/// <summary>Speed-ups (rates) and the order of the skill that set them.</summary>
	public struct AccelBoostParam
	{
		public double attackWait_;
		public double speed_;
		public double attack_;
		public int ordinal_;
	}

	/// <summary>The outcome of one hit.</summary>
	public class HitParameter
	{
		public int damage_;
		public float nockbackForce_;
		public bool isCancelAction_;
		public bool isNockback_;
		public bool isCritical_;
		public bool isWeakElement_;
		public bool isBurnned_;
	}

	public class BaseParam
	{
		public long hitPointL_;
		public float moveSpeed_;
		public float attackWait_;
		public float attackNear_;
		public float attackFar_;
		public float damageArea_;
		/// <summary>PoliticRange bits of the ranges (ground, air) the attack reaches.</summary>
		public int range_;
		public ElementTypes elementTypes_ = new ElementTypes();
		public ulong attackTarget_;
		public ulong defenseTarget_;
		public ulong attackCategory_;
		public ulong defenseCategory_;
		public ulong skillCategory_;
		public ulong specialKnockbackTarget_;
		public Dictionary<ulong, int> attackCriticalRateList_ = new Dictionary<ulong, int>();
		public Dictionary<ulong, int> defenseCriticalRateList_ = new Dictionary<ulong, int>();
		public List<ulong> attackTargetIndexList_ = new List<ulong>();
		public List<ulong> defenseTargetIndexList_ = new List<ulong>();
		public SkillBuffTimer skillBuf_;
		public SkillBuffTimer skillDebuf_;
		public Xorshift dmgRand_ = new Xorshift();
		public double ParamRate = 1.0;

		internal float[] synergyRate_ = new float[(int)BuffCategory.Num];
		internal int[] amplificationRate_ = new int[(int)BuffCategory.Num];

		internal BaseParam clone()
		{
			var c = (BaseParam)MemberwiseClone();
			c.elementTypes_ = new ElementTypes();
			c.elementTypes_[0] = elementTypes_[0];
			c.elementTypes_[1] = elementTypes_[1];
			c.attackCriticalRateList_ = new Dictionary<ulong, int>(attackCriticalRateList_);
			c.defenseCriticalRateList_ = new Dictionary<ulong, int>(defenseCriticalRateList_);
			c.attackTargetIndexList_ = new List<ulong>(attackTargetIndexList_);
			c.defenseTargetIndexList_ = new List<ulong>(defenseTargetIndexList_);
			c.dmgRand_ = new Xorshift(dmgRand_.Seed);
			c.synergyRate_ = (float[])synergyRate_.Clone();
			c.amplificationRate_ = (int[])amplificationRate_.Clone();
			return c;
		}

		/// <summary>The ranges (ground, air) this attacker reaches, as PoliticRange bits.</summary>
		public int AttackRange { get { return range_; } }

		/// <summary>
		/// The multiplier of one parameter: 1 plus the skill buff, minus the skill debuff, plus
		/// the synergy, all in percent; never below one tenth.
		/// </summary>
		public float getBufRate(BuffCategory category)
		{
			float percent = synergyRate_[(int)category];
			if (skillBuf_.isWork) {
				percent += skillBuf_.getBuffRate(category);
			}
			if (skillDebuf_.isWork) {
				percent -= skillDebuf_.getBuffRate(category);
			}
			return Mathf.Max(0.1f, 1f + percent / 100f);
		}

		/// <summary>A whole number from min to max (both included) from this unit's damage generator.</summary>
		public int getDmgRand(int min, int max)
		{
			return dmgRand_.Range(min, max);
		}
	}

	public class AttackParam
	{
		public int attack_;
		public float nockbackRatio_;
		public float nockbackForce_;
		public float critical_;
		public bool isPenetrable_;
		public AttackOption attackOption_;
		public bool isEnableDamage_ = true;
		public StatusAilmentType statusAilmentType_;
		public float statusAilmentRatio_;
		public List<AilmentParam> statusAilmentStruct_ = new List<AilmentParam>();
		/// <summary>Special attack boost in percent (100 is none).</summary>
		public int specialBoostAtkRate_ = 100;
		/// <summary>Guild boost in ten-thousandths (10000 is none).</summary>
		public int guildBoostAtkRate_ = 10000;
		public Dictionary<ulong, double> skillAttackRate_ = new Dictionary<ulong, double>();
		public float attackAttackRate_ = 1f;

		internal AttackParam clone()
		{
			var c = (AttackParam)MemberwiseClone();
			c.statusAilmentStruct_ = new List<AilmentParam>(statusAilmentStruct_);
			c.skillAttackRate_ = new Dictionary<ulong, double>(skillAttackRate_);
			return c;
		}
	}

	public class DefenseParam
	{
		public int defense_;
		public float nockbackRatio_;
		public float nockbackForce_;
		public bool isInvalidCritical_;
		public int resistStatusAilmentType_;
		public float specialNockbackForce_;
		public float attackCutRate_;
		/// <summary>Guild boost in ten-thousandths (10000 is none).</summary>
		public int guildBoostDefRate_ = 10000;
		public int damageCutValue_;
		public float attackDefenseRate_ = 1f;
		public float skillDefenseRate_ = 1f;
		public float statusAilmentRatio_;

		internal DefenseParam clone()
		{
			return (DefenseParam)MemberwiseClone();
		}
	}

	/// <summary>How a hit shows: where, which particles and sound, and who made it.</summary>
	public class EventParam
	{
		public Vector3 hitPosition_;
		public string hitParticle_;
		public string hitCriticalParticle_;
		public string hitWeakElementParticle_;
		public string hitSound_;
		// What made the hit a skill hit: the SkillParam, or a trap's effect id; null for a plain hit.
		public object hitSkill_;
		public PoliticMonster.Belong belong_;
		public Side.Type attackerSide_;
		public PoliticObject attackObject_;
		public int attackObjectId_;

		internal EventParam clone()
		{
			return (EventParam)MemberwiseClone();
		}

		/// <summary>Goes back to the plain hit show.</summary>
		public void resetDecoration()
		{
			hitParticle_ = null;
			hitCriticalParticle_ = null;
			hitWeakElementParticle_ = null;
			hitSound_ = null;
		}

		/// <summary>Plays the hit show for one hit at hitPosition_.</summary>
		public void play(HitParameter hit)
		{
			string particle = hit.isCritical_ && !string.IsNullOrEmpty(hitCriticalParticle_) ? hitCriticalParticle_
				: hit.isWeakElement_ && !string.IsNullOrEmpty(hitWeakElementParticle_) ? hitWeakElementParticle_
				: hitParticle_;
			var map = ServiceLocator<PoliticMap>.InstanceOrNull;
			if (map != null && map.ParticlePlayer != null && !string.IsNullOrEmpty(particle)) {
				map.ParticlePlayer.play(particle, hitPosition_, Vector3.one, Color.white);
			}
			if (!string.IsNullOrEmpty(hitSound_)) {
				ServiceLocator<SoundPlayer>.Instance.sePlay(hitSound_);
			}
		}
	}

	/// <summary>
	/// The seed of the next hit's random draws; the battle sets it from the rule's generator before
	/// each hit, so every device draws alike.
	/// </summary>
	public static uint RandomSeed;

	public BaseParam base_ = new BaseParam();
	public AttackParam attack_ = new AttackParam();
	public DefenseParam defense_ = new DefenseParam();
	public EventParam event_ = new EventParam();
	public AccelBoostParam accelParam_;

	public DamageParameter()
	{
		clearAccel();
	}

	public void clearAccel()
	{
		accelParam_.attackWait_ = 1f;
		accelParam_.speed_ = 1f;
		accelParam_.attack_ = 1f;
		accelParam_.ordinal_ = 0;
	}

	public long getHp()
	{
		return base_.hitPointL_;
	}

	/// <summary>True when attacker's attack gives an ailment that target does not resist.</summary>
	public static bool isStatusAilment(DamageParameter attacker, DamageParameter target)
	{
		var type = attacker.attack_.statusAilmentType_;
		return type != StatusAilmentType.None && attacker.attack_.statusAilmentRatio_ > 0f
			&& (target.defense_.resistStatusAilmentType_ & (int)type) == 0;
	}

	/// <summary>True while a skill buff works on this unit.</summary>
	public bool isBuff()
	{
		return base_.skillBuf_.isWork;
	}

	/// <summary>
	/// Scales life, attack and defence by rate and keeps the rate (e.g. a summon at 1.5 of its
	/// table values); a negative rate (a summon status's default -1: none given) leaves the table values.
	/// </summary>
	public void setParamByRate(double rate)
	{
		if (rate < 0) return;
		base_.hitPointL_ = (long)(base_.hitPointL_ * rate);
		attack_.attack_ = (int)(attack_.attack_ * rate);
		defense_.defense_ = (int)(defense_.defense_ * rate);
		base_.ParamRate = rate;
	}

	/// <summary>How much stronger (in percent) this unit's buffs of one parameter work.</summary>
	public void setBuffAmplificationRate(BuffCategory category, int percent)
	{
		base_.amplificationRate_[(int)category] = percent;
	}

	/// <summary>The life in the table row of key (0 without one).</summary>
	public static long getHp(TableAccessorCore table, string key)
	{
		return (long)number(table.get(key), "hp");
	}

	public float getSynergyBuffRate(BuffCategory category)
	{
		return base_.synergyRate_[(int)category];
	}

	public void setSynergyBuffRate(BuffCategory category, float rate)
	{
		base_.synergyRate_[(int)category] = rate;
	}

	public void clearSynergyBuffRate()
	{
		for (int i = 0; i < base_.synergyRate_.Length; i++) {
			base_.synergyRate_[i] = 0f;
		}
	}

	/// <summary>The synergy multiplier of one parameter (1 plus its percent).</summary>
	public float getSynergyBuffScale(BuffCategory category)
	{
		return 1f + getSynergyBuffRate(category) / 100f;
	}

	/// <summary>
	/// A buff multiplier with this unit's amplification of that parameter applied to the part
	/// above (or below) 1: with 50 percent, 1.2 becomes 1.3.
	/// </summary>
	public double getAmplifiedBuffScale(BuffCategory category, double scale)
	{
		return 1.0 + (scale - 1.0) * (1.0 + base_.amplificationRate_[(int)category] / 100.0);
	}

	/// <summary>Marks obj (with its map id) as the maker of the hits this parameter gives.</summary>
	public void setAttackObject(PoliticObject obj, int id)
	{
		event_.attackObject_ = obj;
		event_.attackObjectId_ = id;
	}

	/// <summary>A deep copy.</summary>
	public DamageParameter clone()
	{
		var dp = new DamageParameter();
		dp.copyFrom(this);
		return dp;
	}

	/// <summary>Makes other a copy of this and returns it.</summary>
	public DamageParameter copy(DamageParameter other)
	{
		other.copyFrom(this);
		return other;
	}

	private void copyFrom(DamageParameter src)
	{
		base_ = src.base_.clone();
		attack_ = src.attack_.clone();
		defense_ = src.defense_.clone();
		event_ = src.event_.clone();
		accelParam_ = src.accelParam_;
	}

	/// <summary>A unit's parameter from its monster row; level 1.</summary>
	public static DamageParameter createFromMonster(string id)
	{
		return createFromTable(Singleton<MonsterTableAccessor>.Instance, id);
	}

	/// <summary>
	/// A unit's parameter at level: life, attack and defence times the growth of the unit's grow
	/// type at that level (the level-up row "TYPE_LLL", param_grow_total_10000 / 10000). Without
	/// such a row the level-1 values stay.
	/// </summary>
	public static DamageParameter createFromMonster(string id, int level)
	{
		var dp = createFromMonster(id);
		string growType = Singleton<MonsterTableAccessor>.Instance.getGrowType(id);
		var levelup = Singleton<Monster_levelupTableAccessor>.Instance;
		string key = growType + "_" + level.ToString("D3");
		if (!string.IsNullOrEmpty(growType) && levelup.get(key) != null) {
			float rate = levelup.getParam_grow_total_10000_int(key) / 10000f;
			if (rate > 0f) {
				dp.base_.hitPointL_ = (long)(dp.base_.hitPointL_ * rate);
				dp.attack_.attack_ = (int)(dp.attack_.attack_ * rate);
				dp.defense_.defense_ = (int)(dp.defense_.defense_ * rate);
			}
		}
		return dp;
	}

	public static DamageParameter createFromLegendTable(string id, int level)
	{
		return createFromMonster(id, level);
	}

	public static DamageParameter createFromDragon(DragonDataContainer.Data data)
	{
		return createFromMonster(data.id_);
	}

	/// <summary>An attack effect's parameter from its effect row (e.g. "eff_bo01_0042").</summary>
	public static DamageParameter createFromEffect(string name)
	{
		return createFromTable(Singleton<EffectTableAccessor>.Instance, name);
	}

	public static DamageParameter createFromBuilding(string name)
	{
		return createFromTable(Singleton<BuildingTableAccessor>.Instance, name);
	}

	/// <summary>
	/// Reads the damage columns of id's row in table, or in the damageparameters table when table
	/// has no such row; an id in neither gives all zeros (no life, no attack).
	/// </summary>
	private static DamageParameter createFromTable(TableAccessorCore table, string id)
	{
		ParameterTable.Map row = table.get(id);
		if (row == null) {
			row = Singleton<DamageparametersTableAccessor>.Instance.get(id);
		}
		var dp = new DamageParameter();
		dp.base_.hitPointL_ = (long)number(row, "hp");
		dp.base_.moveSpeed_ = (float)number(row, "move_speed");
		dp.base_.attackWait_ = (float)number(row, "attack_wait");
		dp.base_.attackNear_ = (float)number(row, "attackNear");
		dp.base_.attackFar_ = (float)number(row, "attackFar");
		dp.base_.damageArea_ = (float)number(row, "damageArea");
		dp.base_.range_ = (int)number(row, "range");
		dp.base_.elementTypes_[0] = (ElementType)(int)number(row, "elemId1");
		dp.base_.elementTypes_[1] = (ElementType)(int)number(row, "elemId2");
		dp.attack_.attack_ = (int)number(row, "attack");
		dp.attack_.nockbackRatio_ = (float)number(row, "nockback_attack_ratio");
		dp.attack_.nockbackForce_ = (float)number(row, "nockback_attack_force");
		dp.attack_.critical_ = (float)number(row, "critical_ratio");
		dp.attack_.isPenetrable_ = number(row, "is_penetrable") != 0.0;
		dp.attack_.attackOption_ = (AttackOption)(int)number(row, "attack_option");
		dp.defense_.defense_ = (int)number(row, "defense");
		dp.defense_.nockbackRatio_ = (float)number(row, "nockback_defense_ratio");
		dp.defense_.nockbackForce_ = (float)number(row, "nockback_defense_force");
		dp.defense_.isInvalidCritical_ = number(row, "is_invalid_critical") != 0.0;
		return dp;
	}

	/// <summary>A number (or flag, as 1 or 0) of a row; 0 when the row or key is missing.</summary>
	private static double number(ParameterTable.Map row, string key)
	{
		if (row == null || !row.ContainsKey(key)) {
			return 0.0;
		}
		ParameterTable.Value value = row[key];
		try {
			return (double)value;
		} catch (InvalidCastException) {
			return (bool)value ? 1.0 : 0.0;
		}
	}

	/// <summary>
	/// One hit of attacker on target. Damage is the attacker's attack (with its buffs, boosts and
	/// speed-up) less the target's defence (with its buffs), at least 1 while the attack can
	/// damage, times the element rate of the attacker's first element on the target's; a
	/// critical (attacker's critical ratio in percent, unless the target blocks criticals)
	/// doubles it; damageRate scales it. Knockback goes when the attack's ratio beats the target's.
	/// </summary>
	public static HitParameter calcHitParameter(DamageParameter attacker, DamageParameter target)
	{
		return calcHitParameter(attacker, target, 1f);
	}

	public static HitParameter calcHitParameter(DamageParameter attacker, DamageParameter target, float damageRate)
	{
		var hit = new HitParameter();
		if (!attacker.attack_.isEnableDamage_) {
			return hit;
		}
		float attack = attacker.attack_.attack_ * attacker.base_.getBufRate(BuffCategory.Attack)
			* attacker.attack_.specialBoostAtkRate_ / 100f * attacker.attack_.guildBoostAtkRate_ / 10000f * (float)attacker.accelParam_.attack_;
		float defense = target.defense_.defense_ * target.base_.getBufRate(BuffCategory.Defence) * target.defense_.guildBoostDefRate_ / 10000f;
		float damage = Mathf.Max(attack - defense, attack > 0f ? 1f : 0f);
		float elementRate = elementRateOf(attacker.base_.elementTypes_[0], target.base_.elementTypes_[0]);
		hit.isWeakElement_ = elementRate > 1f;
		damage *= elementRate * damageRate;
		float critical = attacker.attack_.critical_ * attacker.base_.getBufRate(BuffCategory.Critical);
		if (!target.defense_.isInvalidCritical_ && critical > 0f && randomPercent() < critical) {
			hit.isCritical_ = true;
			damage *= 2f;
		}
		damage *= 1f - Mathf.Clamp01(target.defense_.attackCutRate_);
		damage -= target.defense_.damageCutValue_;
		hit.damage_ = Mathf.Max(0, (int)damage);
		hit.isCancelAction_ = attacker.attack_.nockbackRatio_ > target.defense_.nockbackRatio_;
		hit.isNockback_ = hit.isCancelAction_;
		hit.nockbackForce_ = hit.isCancelAction_ ? Mathf.Max(0f, attacker.attack_.nockbackForce_ - target.defense_.nockbackForce_) : 0f;
		return hit;
	}

	private static float randomPercent()
	{
		return new Xorshift(RandomSeed).Range(0f, 100f);
	}

	/// <summary>The element matrix rate of attack element on target element (1 when unset).</summary>
	private static float elementRateOf(ElementType attack, ElementType target)
	{
		var table = Singleton<Element_damage_matrixTableAccessor>.Instance;
		string key = attack.ToString().ToLower();
		float rate;
		switch (target) {
		case ElementType.Fire: rate = table.getFire(key); break;
		case ElementType.Water: rate = table.getWater(key); break;
		case ElementType.Wind: rate = table.getWind(key); break;
		case ElementType.Dark: rate = table.getDark(key); break;
		case ElementType.Light: rate = table.getLight(key); break;
		default: rate = table.getNone(key); break;
		}
		return rate > 0f ? rate : 1f;
	}
}
