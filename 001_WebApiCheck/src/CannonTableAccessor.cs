/*
 * Reads three numeric cannon columns for a key, each through its own get(key). The values come
 * back as floats narrowed from the stored doubles, with 0 for a missing row.
 */
using UnityEngine;

public class CannonTableAccessor : TableAccessorCore {
	public CannonTableAccessor() {
		reset ("cannon.json", "cannon");
	}	

	
	public float getChargeBaseCost(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["chargeBaseCost"];
	}
	
	public float getChargeCoff(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["chargeCoff"];
	}
	
	public float getMaxBullet(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["maxBullet"];
	}
}
