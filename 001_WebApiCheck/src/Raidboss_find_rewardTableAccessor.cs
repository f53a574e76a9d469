/// <summary>
/// Returns the gold, silver, bronze and treasurebox columns of a raidboss_find_reward row by key,
/// each narrowed from double to float, and 0f for all four when the key has no row.
/// </summary>
public class Raidboss_find_rewardTableAccessor : TableAccessorCore
{
    public Raidboss_find_rewardTableAccessor()
    {
        reset("raidboss_find_reward.json", "raidboss_find_reward");
    }

    public float getGold(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["gold"];
    }

    public float getSilver(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["silver"];
    }

    public float getBronze(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["bronze"];
    }

    public float getTreasurebox(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // Each getter does its own lookup, so reading all four columns for one key calls get four
        // times.
        return (float)(double)map["treasurebox"];
    }
}
