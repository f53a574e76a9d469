/// <summary>
/// Gives typed, per-key read access to the effect table. The constructor hands a file name and a
/// root key name to the base class's reset. Every getter then passes its key and one fixed column
/// name to the base helper that matches its return type: GetString, GetInt, GetBool, GetFloat or
/// GetArray. The getters keep no state of their own and can be called in any order once the object
/// is built. The *Int methods at the end only forward to the plain getters for the same columns.
/// </summary>
public class EffectTableAccessor : TableAccessorCore
{
	public	EffectTableAccessor()
	{
		// Runs in the constructor, so each instance has called reset with these two names before
		// any getter can be used.
		reset ("effect.json", "effect");
	}
	
	/// <summary>
	/// Each getter calls the base helper again with the key and a literal column name. A typo in a
	/// literal is not caught at compile time and reaches the lookup exactly as written.
	/// </summary>
	public string getModel_name(string key)
	{
		return GetString(key, "model_name");
	}

	/// <summary>
	/// lannoria_model_name is a separate column from model_name. The two are read independently,
	/// and neither falls back to the other.
	/// </summary>
	public string getLannoria_model_name(string key)
	{
		return GetString(key, "lannoria_model_name");
	}

	public string getParticle_name(string key)
	{
		return GetString(key, "particle_name");
	}

	public string getShadowType(string key)
	{
		return GetString(key, "shadowType");
	}

	public int getShadowSize(string key)
	{
		return GetInt(key, "shadowSize");
	}

	public bool getIs_auto_rotation(string key)
	{
		return GetBool(key, "is_auto_rotation");
	}

	public bool getIs_physics(string key)
	{
		return GetBool(key, "is_physics");
	}

	public int getTraceType(string key)
	{
		return GetInt(key, "traceType");
	}

	public bool getIsParabolaTrase(string key)
	{
		return GetBool(key, "isParabolaTrase");
	}

	public int getMoveType(string key)
	{
		return GetInt(key, "moveType");
	}

	public int getFixAttackFar(string key)
	{
		return GetInt(key, "fixAttackFar");
	}

	public bool getIs_nockback(string key)
	{
		return GetBool(key, "is_nockback");
	}

	public string getCollision_type(string key)
	{
		return GetString(key, "collision_type");
	}

	/// <summary>
	/// Array columns come back as ParameterTable.Array rather than a typed list, so callers index
	/// and convert the elements themselves.
	/// </summary>
	public ParameterTable.Array getCollision_size(string key)
	{
		return GetArray(key, "collision_size");
	}

	public int getCollision_hit_limit(string key)
	{
		return GetInt(key, "collision_hit_limit");
	}

	/// <summary>
	/// collision_span goes through GetFloat, so a fractional span such as 0.25 can be returned.
	/// collision_hit_limit above goes through GetInt instead.
	/// </summary>
	public float getCollision_span(string key)
	{
		return GetFloat(key, "collision_span");
	}

	public bool getEnable_damage(string key)
	{
		return GetBool(key, "enable_damage");
	}

	public bool getIs_single_hit(string key)
	{
		return GetBool(key, "is_single_hit");
	}

	public bool getHit_only_jumper(string key)
	{
		return GetBool(key, "hit_only_jumper");
	}

	/// <summary>
	/// The enter, do and exit phases each have an animation id, a loop flag, a life time and a
	/// sound column, and all of them are read the same way.
	/// </summary>
	public int getEnter_animation_id(string key)
	{
		return GetInt(key, "enter_animation_id");
	}

	public bool getEnter_animation_loop(string key)
	{
		return GetBool(key, "enter_animation_loop");
	}

	public float getEnter_life_time(string key)
	{
		return GetFloat(key, "enter_life_time");
	}

	public string getEnter_sound(string key)
	{
		return GetString(key, "enter_sound");
	}

	public int getDo_animation_id(string key)
	{
		return GetInt(key, "do_animation_id");
	}

	public bool getDo_animation_loop(string key)
	{
		return GetBool(key, "do_animation_loop");
	}

	public float getDo_life_time(string key)
	{
		return GetFloat(key, "do_life_time");
	}

	public string getDo_sound(string key)
	{
		return GetString(key, "do_sound");
	}

	public int getExit_animation_id(string key)
	{
		return GetInt(key, "exit_animation_id");
	}

	public bool getExit_animation_loop(string key)
	{
		return GetBool(key, "exit_animation_loop");
	}

	/// <summary>
	/// Unlike the enter and do phases, the exit life time goes through GetInt, so callers get a
	/// whole number here rather than a float.
	/// </summary>
	public int getExit_life_time(string key)
	{
		return GetInt(key, "exit_life_time");
	}

	public string getExit_sound(string key)
	{
		return GetString(key, "exit_sound");
	}

	public string getHit_effect_name(string key)
	{
		return GetString(key, "hit_effect_name");
	}

	/// <summary>
	/// Hit and finish quakes each pair an int range with a float interval, so 0.5 is possible for
	/// an interval but not for a range.
	/// </summary>
	public int getHitQuakeRange(string key)
	{
		return GetInt(key, "hitQuakeRange");
	}

	public float getHitQuakeInterval(string key)
	{
		return GetFloat(key, "hitQuakeInterval");
	}

	public string getFinishEffectName(string key)
	{
		return GetString(key, "finishEffectName");
	}

	public int getFinishQuakeRange(string key)
	{
		return GetInt(key, "finishQuakeRange");
	}

	public float getFinishQuakeInterval(string key)
	{
		return GetFloat(key, "finishQuakeInterval");
	}

	/// <summary>
	/// modelScale is read through GetInt, so callers receive a whole-number scale, never something
	/// like 1.5.
	/// </summary>
	public int getModelScale(string key)
	{
		return GetInt(key, "modelScale");
	}

	public ParameterTable.Array getModelColor(string key)
	{
		return GetArray(key, "modelColor");
	}

	/// <summary>
	/// The elemId columns are ints here, while EquipmentTableAccessor reads its elemId1 and elemId2
	/// columns as float.
	/// </summary>
	public int getElemId1(string key)
	{
		return GetInt(key, "elemId1");
	}

	public int getElemId2(string key)
	{
		return GetInt(key, "elemId2");
	}

	/// <summary>
	/// The columns from hp through critical_ratio are all read with GetInt, so a ratio arrives as a
	/// whole number, not as a fraction like 0.15.
	/// </summary>
	public int getHp(string key)
	{
		return GetInt(key, "hp");
	}

	public int getMove_speed(string key)
	{
		return GetInt(key, "move_speed");
	}

	public int getAttack_wait(string key)
	{
		return GetInt(key, "attack_wait");
	}

	public int getAttackNear(string key)
	{
		return GetInt(key, "attackNear");
	}

	public int getAttackFar(string key)
	{
		return GetInt(key, "attackFar");
	}

	public int getRange(string key)
	{
		return GetInt(key, "range");
	}

	public int getDamageArea(string key)
	{
		return GetInt(key, "damageArea");
	}

	public int getAttack(string key)
	{
		return GetInt(key, "attack");
	}

	public int getNockback_attack_ratio(string key)
	{
		return GetInt(key, "nockback_attack_ratio");
	}

	public int getNockback_attack_force(string key)
	{
		return GetInt(key, "nockback_attack_force");
	}

	public int getCritical_ratio(string key)
	{
		return GetInt(key, "critical_ratio");
	}

	public bool getIs_penetrable(string key)
	{
		return GetBool(key, "is_penetrable");
	}

	public int getAttack_option(string key)
	{
		return GetInt(key, "attack_option");
	}

	public int getDefense(string key)
	{
		return GetInt(key, "defense");
	}

	public int getNockback_defense_ratio(string key)
	{
		return GetInt(key, "nockback_defense_ratio");
	}

	public int getNockback_defense_force(string key)
	{
		return GetInt(key, "nockback_defense_force");
	}

	public bool getIs_invalid_critical(string key)
	{
		return GetBool(key, "is_invalid_critical");
	}

	/// <summary>
	/// The ailment type is a string while its parameters come as an array, so interpreting each
	/// element is left to callers.
	/// </summary>
	public string getStatus_ailment_type(string key)
	{
		return GetString(key, "status_ailment_type");
	}

	public ParameterTable.Array getStatus_ailment_param(string key)
	{
		return GetArray(key, "status_ailment_param");
	}



	/// <summary>
	/// Each *Int getter returns exactly what the matching getter returns for the same key. They add
	/// no conversion, because the underlying getters already return int.
	/// </summary>
	public int getHpInt(string key)
	{
		return getHp(key);
	}

	public int getAttackNearInt(string key)
	{
		return getAttackNear(key);
	}

	public int getAttackFarInt(string key)
	{
		return getAttackFar(key);
	}

	public int getRangeInt(string key)
	{
		return getRange(key);
	}

	public int getDamageAreaInt(string key)
	{
		return getDamageArea(key);
	}

	public int getAttackInt(string key)
	{
		return getAttack(key);
	}

	public int getDefenseInt(string key)
	{
		return getDefense(key);
	}

}
