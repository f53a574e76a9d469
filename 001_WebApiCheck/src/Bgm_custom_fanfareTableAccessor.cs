/********************************************
* 
* 特定のステージの勝利敗北時BGMの指定テーブル
* 
********************************************/

public class Bgm_custom_fanfareTableAccessor : TableAccessorCore {
    /// <summary>
    /// This accessor is constructed directly; the constructor loads bgm_custom_fanfare.json.
    /// </summary>
    public Bgm_custom_fanfareTableAccessor() : base()
    {
		reset("bgm_custom_fanfare.json", "bgm_custom_fanfare");
    }

    public float getId_num(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["id_num"];
    }
    /// <summary>
    /// bgm_victory and bgm_lose are text columns, each paired with a bool isloop column read by a
    /// separate getter and lookup.
    /// </summary>
    public string getBgm_victory(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["bgm_victory"];
    }
    /// <summary>
    /// Unboxes to bool; an unknown key gives false, and a cell holding a number or string instead
    /// of a boolean throws InvalidCastException.
    /// </summary>
    public bool getBgm_victory_isloop(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return false;
		}
        return (bool)map["bgm_victory_isloop"];
    }
    /// <summary>
    /// Returns string.Empty for an unknown key, so a caller cannot tell a missing row from an empty
    /// name.
    /// </summary>
    public string getBgm_lose(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["bgm_lose"];
    }
    public bool getBgm_lose_isloop(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return false;
		}
        return (bool)map["bgm_lose_isloop"];
    }
}
