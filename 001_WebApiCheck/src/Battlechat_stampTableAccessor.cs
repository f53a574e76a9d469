/********************************************
* 
* battle chat テーブル
* 
********************************************/

public class Battlechat_stampTableAccessor : TableAccessorCore {
    public Battlechat_stampTableAccessor() : base()
    {
		reset("battleChat_stamp.json", "battleChat_stamp");
    }

    /// <summary>
    /// stampId is the only column read; it is numeric, returned as float, and 0f for an unknown
    /// key, which matches a stored stampId of 0.
    /// </summary>
    public float getStampId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["stampId"];
    }
}
