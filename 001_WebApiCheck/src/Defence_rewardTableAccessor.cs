/// <summary>
/// Reads rows of defence_reward.json by key and returns its two numeric columns as float; a key
/// with no row yields 0f for both.
/// </summary>
public class Defence_rewardTableAccessor : TableAccessorCore
{
    public Defence_rewardTableAccessor()
    {
        reset("defence_reward.json", "defence_reward");
    }

    public float getRare(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["rare"];
    }

    public float getReward(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["reward"];
    }
}
