/********************************************
* 
* 固有スキル属性ターゲットテーブル
* 
********************************************/

public class Attacktarget_idTableAccessor : TableAccessorCore {
    public Attacktarget_idTableAccessor() : base()
    {
		reset("attackTarget_id.json", "attackTarget_id");
    }

    /// <summary>
    /// id is numeric here and returned as float, while favorite_id is text.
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
    /// Returns string.Empty for an unknown key, not null.
    /// </summary>
    public string getFavorite_id(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["favorite_id"];
    }
    /// <summary>
    /// row_id is a separate numeric column from id; both come back as 0f when the key has no row.
    /// </summary>
    public float getRow_id(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["row_id"];
    }
}
