/// <summary>
/// Reads a monster_increase_cost row by key and returns its id, costType, costAmount and
/// timeCost_seconds. Numbers are narrowed from double to float, and a missing row gives 0f or
/// string.Empty.
/// </summary>
public class Monster_increase_costTableAccessor : TableAccessorCore
{
    public Monster_increase_costTableAccessor()
    {
        reset("monster_increase_cost.json", "monster_increase_cost");
    }

    public float getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["id"];
    }

    public string getCostType(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["costType"];
    }

    public float getCostAmount(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["costAmount"];
    }

    public float getTimeCost_seconds(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The value is read as float, so whole numbers stay exact only up to 16777216; for
        // example, 16777217 seconds reads back as 16777216.
        return (float)(double)map["timeCost_seconds"];
    }
}
