/// <summary>
/// Typed getters over the dragon_skill_levelup table, reachable through a Singleton instance as
/// well as the public constructor, which calls reset. Each getter looks up the row with get and
/// returns string.Empty, 0 or null when there is none; otherwise it converts one field. Costs
/// appear in two shapes: the costTypes and costAmounts arrays, and four numbered itemId/amount
/// pairs.
/// </summary>
public class Dragon_skill_levelupTableAccessor : TableAccessorCore
{
	public static Dragon_skill_levelupTableAccessor Instance { get { return Singleton<Dragon_skill_levelupTableAccessor>.Instance; } }

    public Dragon_skill_levelupTableAccessor()
    {
        reset("dragon_skill_levelup.json", "dragon_skill_levelup");
    }
    
    public string getType(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["type"];
    }
    public float getLevel(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["level"];
    }
    /// <summary>
    /// costTypes and costAmounts are separate arrays. Nothing here checks that they have the same
    /// length, and both are null for a missing row.
    /// </summary>
    public ParameterTable.Array getCostTypes(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["costTypes"];
    }
    public ParameterTable.Array getCostAmounts(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["costAmounts"];
    }
    /// <summary>
    /// timeCost_seconds comes back as float, so 3600 is returned as 3600.0. A missing row gives 0.
    /// </summary>
    public float getTimeCost_seconds(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["timeCost_seconds"];
    }
    /// <summary>
    /// Pairs share a suffix: itemId_01 goes with amount_01, and so on through _04. Each half of a
    /// pair is read by its own getter, so a caller walking the four slots makes two row lookups per
    /// slot.
    /// </summary>
    public string getItemId_01(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["itemId_01"];
    }
    public float getAmount_01(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["amount_01"];
    }
    public string getItemId_02(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["itemId_02"];
    }
    public float getAmount_02(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["amount_02"];
    }
    public string getItemId_03(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["itemId_03"];
    }
    public float getAmount_03(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["amount_03"];
    }
    public string getItemId_04(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["itemId_04"];
    }
    public float getAmount_04(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["amount_04"];
    }
}
