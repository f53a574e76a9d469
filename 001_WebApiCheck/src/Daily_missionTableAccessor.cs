/*
 * Reads a daily mission row per key. The id, mission type and reward rate are numeric, while the
 * message, min and max columns are returned as strings.
 */
using UnityEngine;

public class Daily_missionTableAccessor : TableAccessorCore {
	public Daily_missionTableAccessor() {
		reset ("daily_mission.json", "daily_mission");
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
	
	public float getMission_type(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["mission_type"];
	}
	
	public string getMessage(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["message"];
	}
	
	/// <summary>
	/// min is cast to string. If the map holds a double here, as it does for the numeric columns,
	/// the cast throws InvalidCastException, so any numeric use needs the caller to parse the text.
	/// </summary>
	public string getMin(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["min"];
	}
	
	public string getMax(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["max"];
	}
	
	public float getReward_rate(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["reward_rate"];
	}
}
