/// <summary>
/// Returns the rare and reward columns of a defance_reward row as float, narrowing the stored
/// double, and returns 0f when the key has no row.
/// </summary>
public class Defance_rewardTableAccessor : TableAccessorCore
{
    public Defance_rewardTableAccessor()
    {
        reset("defance_reward.json", "defance_reward");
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
