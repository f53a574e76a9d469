/********************************************
* 
* 実績テーブル
* 
********************************************/
using System;

/// <summary>
/// Each getter does its own get(key) lookup and reads one field from the returned row, so reading
/// several fields of one achievement repeats the lookup each time.
/// </summary>
public class AchievementTableAccessor : TableAccessorCore {
	/// <summary>
	/// Delegates to Singleton&lt;AchievementTableAccessor&gt;.Instance; the public constructor
	/// below still allows separate instances to be made.
	/// </summary>
	public static AchievementTableAccessor Instance { get { return Singleton<AchievementTableAccessor>.Instance; } }

    public AchievementTableAccessor() : base()
    {
		reset("achievement.json", "achievement");
    }

    public string getId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["id"];
    }
    /// <summary>
    /// level is a number cell unboxed as double; the float result can lose precision, e.g. a stored
    /// 1.1 comes back as about 1.10000002.
    /// </summary>
    public float getLevel(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["level"];
    }
    public string getType(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["type"];
    }
    public string getName(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["name"];
    }
    public string getDesc(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["desc"];
    }
    /// <summary>
    /// A missing key and a stored target of 0 both give 0f, so the two cases cannot be told apart
    /// from this result.
    /// </summary>
    public float getTargetValue(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["targetValue"];
    }
    public string getAndroid_achievement_id(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["android_achievement_id"];
    }
    public string getIos_achievement_id(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["ios_achievement_id"];
    }
    /// <summary>
    /// Returns null, not an empty array, when the row is missing, so callers must check before
    /// iterating.
    /// </summary>
    public ParameterTable.Array getRewardResourceTypes(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return null;
		}
        return (ParameterTable.Array)map["rewardResourceTypes"];
    }
    public ParameterTable.Array getRewardResourceAmounts(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return null;
		}
        return (ParameterTable.Array)map["rewardResourceAmounts"];
    }
    /// <summary>
    /// sort is read as float; values above 16777216 lose exactness, e.g. 16777217 comes back as
    /// 16777216.
    /// </summary>
    public float getSort(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["sort"];
    }
}
