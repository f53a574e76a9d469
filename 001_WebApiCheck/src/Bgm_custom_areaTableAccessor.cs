/********************************************
* 
* エリアコードIDに対して流すボス登場時BGM指定テーブル。
* 
********************************************/

public class Bgm_custom_areaTableAccessor : TableAccessorCore {
    public Bgm_custom_areaTableAccessor() : base()
    {
		reset("bgm_custom_area.json", "bgm_custom_area");
    }

    /// <summary>
    /// id_num is a numeric column distinct from the lookup key and is returned as float.
    /// </summary>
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
    /// bgm_id is text; string.Empty comes back for an unknown key, so an empty result is the only
    /// sign of a missing row.
    /// </summary>
    public string getBgm_id(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["bgm_id"];
    }
}
