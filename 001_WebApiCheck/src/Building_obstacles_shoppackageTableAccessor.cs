/*
 * Typed getters over the Building_Obstacles_ShopPackage table. Each getter does its own get(key)
 * and returns an empty string or 0 when no row is found.
 */
using UnityEngine;

public class Building_obstacles_shoppackageTableAccessor : TableAccessorCore {
	public Building_obstacles_shoppackageTableAccessor() {
		reset ("Building_Obstacles_ShopPackage.json", "Building_Obstacles_ShopPackage");
	}	

	
	public float getId_num(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["id_num"];
	}
	
	public string getLabel(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["label"];
	}
	
	/// <summary>
	/// max_cnt comes back as a float. A whole count like 5 stays exact, but a caller that needs an
	/// int must convert it.
	/// </summary>
	public float getMax_cnt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["max_cnt"];
	}
	
	public string getHtml_id(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["html_id"];
	}
}
