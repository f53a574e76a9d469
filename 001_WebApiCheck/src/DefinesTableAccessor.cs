/*
 * Reads the value column of a defines row as a float, int, double, bool, array or string, with
 * each getter doing its own get(key). Instance returns the object held by Singleton.
 */
using UnityEngine;

public class DefinesTableAccessor : TableAccessorCore {
	public static DefinesTableAccessor Instance { get { return Singleton<DefinesTableAccessor>.Instance; } }

	public DefinesTableAccessor() {
		reset ("defines.json", "defines");
	}	

	
	public float getValue(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["value"];
	}
	public int getValueInt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["value"];
	}
	public double getValueDouble(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0d;
		}
		return  (double)map["value"];
	}
	/// <summary>
	/// Returns true only when the truncated value is above 0. A value of 1 or 2.5 gives true, while
	/// 0.9, -1 and a missing row give false.
	/// </summary>
	public bool getValueBool(string key)
	{
		int value = getValueInt(key);
		return value > 0;
	}		
	
	public ParameterTable.Array getArray(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (ParameterTable.Array)map["value"];
	}
	/// <summary>
	/// Unlike the other string getters in these accessors, a missing row returns null, not
	/// string.Empty.
	/// </summary>
	public string getString(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return null;
		}
		return  (string)map["value"];
	}
}
