/*
 * Has the same layout as Continue_costTableAccessor, an id plus cost_1 to cost_5, but reset is
 * given the continue_cost_for_dragon names instead.
 */
using UnityEngine;

public class Continue_cost_for_dragonTableAccessor : TableAccessorCore {
	public Continue_cost_for_dragonTableAccessor() {
		reset ("continue_cost_for_dragon.json", "continue_cost_for_dragon");
	}	

	
	public string getId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["id"];
	}
	
	/// <summary>
	/// A fractional stored cost keeps its fraction as a float, since nothing here rounds to whole
	/// units.
	/// </summary>
	public float getCost_1(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["cost_1"];
	}
	
	public float getCost_2(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["cost_2"];
	}
	
	public float getCost_3(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["cost_3"];
	}
	
	public float getCost_4(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["cost_4"];
	}
	
	/// <summary>
	/// cost_5 is the last column read. A stored 150 comes back as 150f, and 0 also stands for a
	/// missing row.
	/// </summary>
	public float getCost_5(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["cost_5"];
	}
}
