/// <summary>
/// Reads six numbered crystal/rewardId pairs from the drop01_pvp table by row key, after the
/// constructor passes the file and table names to reset. Each getter fetches the row with get and
/// returns 0 or string.Empty if it is missing. Otherwise it converts one field: crystals to float
/// through double, reward ids as strings.
/// </summary>
public class Drop01_pvpTableAccessor : TableAccessorCore
{
    public Drop01_pvpTableAccessor()
    {
        reset("drop01_pvp.json", "drop01_pvp");
    }
    
    /// <summary>
    /// crystal1 pairs with rewardId1, and likewise through 6. The getters read each column alone,
    /// so a caller iterating slots must call both getters per index, making two row lookups per
    /// slot.
    /// </summary>
    public float getCrystal1(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["crystal1"];
    }
    public string getRewardId1(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rewardId1"];
    }
    public float getCrystal2(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["crystal2"];
    }
    public string getRewardId2(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rewardId2"];
    }
    public float getCrystal3(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["crystal3"];
    }
    public string getRewardId3(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rewardId3"];
    }
    public float getCrystal4(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["crystal4"];
    }
    public string getRewardId4(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rewardId4"];
    }
    public float getCrystal5(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["crystal5"];
    }
    public string getRewardId5(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rewardId5"];
    }
    public float getCrystal6(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["crystal6"];
    }
    /// <summary>
    /// A key with no row gives 0 and string.Empty for all six slots, which looks the same as six
    /// empty slots.
    /// </summary>
    public string getRewardId6(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rewardId6"];
    }
}
