/*
 * Campaign rows are read field by field, with each getter repeating get(key) and falling back to 0
 * or string.Empty when the key has no row. Ids, sort order and the jump scene are numeric, and the
 * start and end times stay double. The rest are message ids and image names, returned as strings.
 */
using UnityEngine;

public class CampaignTableAccessor : TableAccessorCore {
	public CampaignTableAccessor() {
		reset ("campaign.json", "campaign");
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
	
	public float getSortId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0f;
		}
		return  (float)(double)map["sortId"];
	}
	
	/// <summary>
	/// startAt is returned as a double without narrowing, so large values keep their precision. A
	/// float holds only about seven significant digits and would round a ten-digit value.
	/// </summary>
	public double getStartAt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0d;
		}
		return  (double)map["startAt"];
	}
	
	/// <summary>
	/// With no row, endAt is 0 just like startAt, so a caller comparing the pair sees a zero-length
	/// range.
	/// </summary>
	public double getEndAt(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0.0d;
		}
		return  (double)map["endAt"];
	}
	
	public string getTitleMsgId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["titleMsgId"];
	}
	
	public string getCategoryMsgId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["categoryMsgId"];
	}
	
	public string getJumpMsgId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["jumpMsgId"];
	}
	
	public string getDescMsgId(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["descMsgId"];
	}
	
	public string getTopicImageName(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["topicImageName"];
	}
	
	public string getHudBattleBtnImageName(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["hudBattleBtnImageName"];
	}
	
	public string getGMenuBattleBtnImageName(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return string.Empty;
		}
		return  (string)map["gMenuBattleBtnImageName"];
	}
	
	/// <summary>
	/// The int cast truncates jumpScene toward zero: a stored 2.9 becomes 2, and -1.5 becomes -1.
	/// </summary>
	public int getJumpScene(string key)
	{
		ParameterTable.Map map = get(key);
		if(map == null)
		{
			return 0;
		}
		return  (int)(double)map["jumpScene"];
	}
}
