/*
 * Reads a crown-range row per key: a numeric id, a msg_id string, and lower and upper crown
 * bounds, each through its own get(key).
 */
using UnityEngine;

public class Coop_matching_crownTableAccessor : TableAccessorCore {
	public Coop_matching_crownTableAccessor() {
		reset ("coop_matching_crown.json", "coop_matching_crown");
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
	
	/// <summary>
	/// Both bounds fall back to 0 on a missing row, which yields a 0-to-0 range. No order between
	/// lower and upper is checked.
	/// </summary>
	public float getLower_crown(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["lower_crown"];
	}
	
	public float getUpper_crown(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["upper_crown"];
	}
}
