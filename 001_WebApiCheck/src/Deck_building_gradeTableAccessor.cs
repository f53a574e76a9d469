/*
 * Reads deck-building grade rows per key, exposing the numeric columns as floats and param_rate as
 * an array. The static Instance property returns
 * Singleton<Deck_building_gradeTableAccessor>.Instance, so callers can share that object instead
 * of constructing their own.
 */
using UnityEngine;

public class Deck_building_gradeTableAccessor : TableAccessorCore {
	public static Deck_building_gradeTableAccessor Instance { get { return Singleton<Deck_building_gradeTableAccessor>.Instance; } }

	public Deck_building_gradeTableAccessor() {
		reset ("deck_building_grade.json", "deck_building_grade");
	}	

	
	public float getId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["id"];
	}
	
	public float getDeck_slot(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["deck_slot"];
	}
	
	public float getMax_increase_rare(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["max_increase_rare"];
	}
	
	public float getMax_increase_num(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["max_increase_num"];
	}
	
	public float getMax_defence_rare(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["max_defence_rare"];
	}
	
	/// <summary>
	/// param_rate is returned as the stored array reference, or null for a missing row. Its length
	/// and element types are not checked.
	/// </summary>
	public ParameterTable.Array getParam_rate(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["param_rate"];
	}
}
