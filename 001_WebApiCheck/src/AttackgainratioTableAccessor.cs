/********************************************
* 
* ハリケーン累積ゲイン量テーブル
* 
********************************************/

public class AttackgainratioTableAccessor : TableAccessorCore {
    /// <summary>
    /// There is no static Instance here, so callers construct it; construction loads
    /// attackGainRatio.json, keeping the file's mixed-case name in both reset arguments.
    /// </summary>
    public AttackgainratioTableAccessor() : base()
    {
		reset("attackGainRatio.json", "attackGainRatio");
    }

    /// <summary>
    /// Unlike accessors whose id is text, id is a number here and comes back as float; an id of
    /// 16777217 would read as 16777216.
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
    /// crown is unboxed as double, then narrowed; a cell stored as another boxed type throws
    /// InvalidCastException.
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
    /// The tank and maker columns for mana, gold and gran are six separate float getters; each does
    /// its own lookup and returns 0f on a missing row.
    /// </summary>
    public float getMana_tank(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["mana_tank"];
    }
    public float getMana_maker(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["mana_maker"];
    }
    public float getGold_tank(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["gold_tank"];
    }
    public float getGold_maker(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["gold_maker"];
    }
    public float getGran_tank(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["gran_tank"];
    }
    public float getGran_maker(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["gran_maker"];
    }
}
