/*
 * Mirrors the crown matching accessor, using lower_lv and upper_lv columns. Each key gives a
 * numeric id, a msg_id string and two level bounds, or 0 and empty when the row is missing.
 */
using UnityEngine;

public class Coop_matching_lvTableAccessor : TableAccessorCore {
	public Coop_matching_lvTableAccessor() {
		reset ("coop_matching_lv.json", "coop_matching_lv");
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
	
	public string getMsg_id(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["msg_id"];
	}
	
	public float getLower_lv(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["lower_lv"];
	}
	
	/// <summary>
	/// upper_lv is not checked against lower_lv here.
	/// </summary>
	public float getUpper_lv(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["upper_lv"];
	}
}
