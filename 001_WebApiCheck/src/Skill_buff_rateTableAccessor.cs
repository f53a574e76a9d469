/*
 * Reads buff rates from the skill_buff_rate table by key. Named getters return one fixed rate
 * column as float, and getBuffRate reads any column whose name the caller passes.
 */
using UnityEngine;

public class Skill_buff_rateTableAccessor : TableAccessorCore
{
	public Skill_buff_rateTableAccessor() { reset("skill_buff_rate.json",
		"skill_buff_rate");
}
	
	public string getId(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return string.Empty;
		return (string)row ["id"];
	}

	public float getAttack(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["attack"];
	}

	public float getDefense(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["defense"];
	}

	public float getMoveSpeed(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["moveSpeed"];
	}

	public float getCritical(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["critical"];
	}

	public float getAttackSpeed(string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row ["attackSpeed"];
	}
	
	
	/// <summary>
	/// The column name comes first and the row key second. An unknown key gives 0, and the column
	/// must hold a number, because it is unboxed as double.
	/// </summary>
	public float getBuffRate(string category,string key) {
	    ParameterTable.Map row = get(key);
		if (row == null) return 0;
		return (float)(double)row [category];
	}
}
