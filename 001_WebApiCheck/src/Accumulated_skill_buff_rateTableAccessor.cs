/********************************************
* 
* 累計スキル発動回数が達成されたとき増えるステータスバフ値テーブル
* 
********************************************/

public class Accumulated_skill_buff_rateTableAccessor : TableAccessorCore {
    /// <summary>
    /// This class has no static Instance accessor, unlike several sibling accessors, so callers
    /// construct it; the constructor points the base loader at accumulated_skill_buff_rate.json
    /// through reset.
    /// </summary>
    public Accumulated_skill_buff_rateTableAccessor() : base()
    {
		reset("accumulated_skill_buff_rate.json", "accumulated_skill_buff_rate");
    }

    /// <summary>
    /// Returns string.Empty, not null, when get finds no row for key.
    /// </summary>
    public string getId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["id"];
    }
    /// <summary>
    /// Numeric cells are unboxed as double before narrowing, so a cell boxed as any other type
    /// throws InvalidCastException; a missing row yields 0f, the same as a stored zero.
    /// </summary>
    public float getAttack(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attack"];
    }
    public float getDefense(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["defense"];
    }
    public float getMoveSpeed(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["moveSpeed"];
    }
    public float getCritical(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["critical"];
    }
    public float getAttackSpeed(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attackSpeed"];
    }
}
