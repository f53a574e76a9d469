/********************************************
* 
* Boss専用レイドで使用可能な値テーブル
* 
********************************************/

public class BossEffectAliasTableAccessor : TableAccessorCore {
    /// <summary>
    /// The constructor does not call reset, so nothing is loaded until setup is called; the getters
    /// rely on that order.
    /// </summary>
    public BossEffectAliasTableAccessor() : base()
    {
    }

    #region namespaceはファイルごとに違うためこの関数内で指定。
    /// <summary>
    /// Loads name plus .json and always passes table as the second argument; e.g. setup("boss_a")
    /// reads boss_a.json.
    /// </summary>
    public void setup(string name)
    {
        reset(name+".json", "table");
    }
    #endregion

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
    public string getEffectId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["effectId"];
    }
    /// <summary>
    /// alias is text and returns string.Empty for an unknown key.
    /// </summary>
    public string getAlias(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["alias"];
    }
}
