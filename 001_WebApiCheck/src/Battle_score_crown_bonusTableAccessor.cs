/********************************************
* 
* クラウンごとのボーナステーブル
* 
********************************************/

public class Battle_score_crown_bonusTableAccessor : TableAccessorCore {
	/// <summary>
	/// Delegates to Singleton&lt;Battle_score_crown_bonusTableAccessor&gt;.Instance.
	/// </summary>
	public static Battle_score_crown_bonusTableAccessor Instance { get { return Singleton<Battle_score_crown_bonusTableAccessor>.Instance; } }

    public Battle_score_crown_bonusTableAccessor() : base()
    {
		reset("battle_score_crown_bonus.json", "battle_score_crown_bonus");
    }

    /// <summary>
    /// id is numeric and read as float; whole ids up to 16777216 convert exactly.
    /// </summary>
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
    /// crown is a separate column from the row key; this getter looks the row up by key and then
    /// reads crown from it.
    /// </summary>
    public float getCrown(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["crown"];
    }
    /// <summary>
    /// mana, gold and gran are three float columns read alike; a missing row gives 0f for each, and
    /// a fractional bonus such as 1.1 returns as about 1.10000002.
    /// </summary>
    public float getMana(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["mana"];
    }
    public float getGold(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["gold"];
    }
    public float getGran(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["gran"];
    }
}
