/// <summary>
/// Reads a rental_reward row by key and returns the relationship text plus base_reward and one
/// number per rarity column, from normal through legend_rare. Each number is narrowed from double
/// to float. A missing row gives string.Empty for relationship and 0f for every number.
/// </summary>
public class Rental_rewardTableAccessor : TableAccessorCore
{
    public Rental_rewardTableAccessor()
    {
        reset("rental_reward.json", "rental_reward");
    }

    public string getRelationship(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["relationship"];
    }

    public float getBase_reward(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // base_reward and the rarity columns are returned separately; this class does not add or
        // multiply them.
        return (float)(double)map["base_reward"];
    }

    public float getNormal(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["normal"];
    }

    public float getRare(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["rare"];
    }

    public float getSuper_rare(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["super_rare"];
    }

    public float getSuper_rare_plus(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["super_rare_plus"];
    }

    public float getLegend_rare(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // As with every other numeric column, a missing row gives 0f here, so callers cannot tell
        // it apart from a stored 0.
        return (float)(double)map["legend_rare"];
    }
}
