/// <summary>
/// Reads a reward_ranking row by key and returns rewardType as float, and rankRange, itemIds and
/// itemCounts as ParameterTable.Array. A missing row gives 0f or null.
/// </summary>
public class Reward_rankingTableAccessor : TableAccessorCore
{
    public Reward_rankingTableAccessor()
    {
        reset("reward_ranking.json", "reward_ranking");
    }

    public float getRewardType(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["rewardType"];
    }

    public ParameterTable.Array getRankRange(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["rankRange"];
    }

    public ParameterTable.Array getItemIds(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        // itemIds and itemCounts come back as separate arrays; nothing here checks that their
        // lengths match.
        return (ParameterTable.Array)map["itemIds"];
    }

    public ParameterTable.Array getItemCounts(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["itemCounts"];
    }
}
