/********************************************
* 
* battlechatに登場する様々なパーツの参照テーブル
* 
********************************************/

public class Battlechat_itemsTableAccessor : TableAccessorCore {
    /// <summary>
    /// There is no static Instance; the constructor loads battleChat_items.json.
    /// </summary>
    public Battlechat_itemsTableAccessor() : base()
    {
		reset("battleChat_items.json", "battleChat_items");
    }

    /// <summary>
    /// type and itemId are text columns; both return string.Empty for an unknown key, and a
    /// non-string cell makes the cast throw.
    /// </summary>
    public string getType(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["type"];
    }
    public string getItemId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["itemId"];
    }
}
