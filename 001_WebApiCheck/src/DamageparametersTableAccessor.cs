/*
 * Reads a damage-parameter row per key, with one getter per column, each calling get(key) and
 * returning 0 or false when no row matches. Most columns come back as floats narrowed from stored
 * doubles, while is_penetrable and is_invalid_critical come back as bools. hp, attackNear,
 * attackFar, range, damageArea, attack and defense also have Int variants. These read the same
 * column and truncate it, so getHp and getHpInt see one stored value in two ways.
 */
using UnityEngine;

public class DamageparametersTableAccessor : TableAccessorCore {
	public DamageparametersTableAccessor() {
		reset ("damageParameters.json", "damageParameters");
	}	

	
	/// <summary>
	/// elemId1 and elemId2 are numeric ids returned as floats. An exact whole number like 4
	/// survives the narrowing unchanged.
	/// </summary>
	public float getElemId1(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["elemId1"];
	}
	
	public float getElemId2(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["elemId2"];
	}
	
	public float getHp(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["hp"];
	}
	
	public float getMove_speed(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["move_speed"];
	}
	
	public float getAttack_wait(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["attack_wait"];
	}
	
	public float getAttackNear(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["attackNear"];
	}
	
	public float getAttackFar(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["attackFar"];
	}
	
	public float getRange(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["range"];
	}
	
	public float getDamageArea(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["damageArea"];
	}
	
	public float getAttack(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["attack"];
	}
	
	/// <summary>
	/// The key string must match the column name exactly, including its spelling. The getter name
	/// can change freely.
	/// </summary>
	public float getNockback_attack_ratio(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["nockback_attack_ratio"];
	}
	
	public float getNockback_attack_force(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["nockback_attack_force"];
	}
	
	public float getCritical_ratio(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["critical_ratio"];
	}
	
	/// <summary>
	/// is_penetrable must be stored as a bool. Unboxing a number such as 1 throws
	/// InvalidCastException rather than reading as true.
	/// </summary>
	public bool getIs_penetrable(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return false;
		}
		return  (bool)map["is_penetrable"];
	}
	
	public float getAttack_option(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["attack_option"];
	}
	
	public float getDefense(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["defense"];
	}
	
	public float getNockback_defense_ratio(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["nockback_defense_ratio"];
	}
	
	public float getNockback_defense_force(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["nockback_defense_force"];
	}
	
	/// <summary>
	/// A missing row gives false here, the same result as a row whose flag is false.
	/// </summary>
	public bool getIs_invalid_critical(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return false;
		}
		return  (bool)map["is_invalid_critical"];
	}
	/// <summary>
	/// Reads the same hp column as getHp but casts the double straight to int, truncating toward
	/// zero. For example, 120.9 becomes 120, where getHp returns 120.9f.
	/// </summary>
	public int getHpInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["hp"];
	}
	
	public int getAttackNearInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["attackNear"];
	}
	
	public int getAttackFarInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["attackFar"];
	}
	
	/// <summary>
	/// range truncates the same way, so 2.5 becomes 2. Callers that need the fractional part must
	/// use getRange.
	/// </summary>
	public int getRangeInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["range"];
	}
	
	public int getDamageAreaInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["damageArea"];
	}
	
	public int getAttackInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["attack"];
	}
	
	/// <summary>
	/// In unchecked C#, a double outside int range has no defined int result. Very large stored
	/// defense values keep their magnitude only through getDefense.
	/// </summary>
	public int getDefenseInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["defense"];
	}
}
