/*
 * Reads one row of continue costs per key: an id string plus five numbered cost columns. Each
 * getter does its own get(key) and returns string.Empty or 0 for a missing row.
 */
using UnityEngine;

public class Continue_costTableAccessor : TableAccessorCore {
	public Continue_costTableAccessor() {
		reset ("continue_cost.json", "continue_cost");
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
	/// The five cost getters differ only in the column name. A zero result cannot be told apart
	/// from a missing row.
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
