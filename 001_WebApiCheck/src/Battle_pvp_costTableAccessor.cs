/********************************************
* 
* pvp挑戦時消費リソーステーブル
* 
********************************************/

public class Battle_pvp_costTableAccessor : TableAccessorCore {
    /// <summary>
    /// There is no static Instance; constructing it loads battle_pvp_cost.json.
    /// </summary>
    public Battle_pvp_costTableAccessor() : base()
    {
		reset("battle_pvp_cost.json", "battle_pvp_cost");
    }

    public float getId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["id"];
    }
    /// <summary>
    /// cost returns 0f for an unknown key, the same as a stored cost of zero, so a missing row is
    /// not reported.
    /// </summary>
    public float getCost(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["cost"];
    }
}
