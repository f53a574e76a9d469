/********************************************
* 
* 購入依存回復価格テーブル
* 
********************************************/

public class Autocharge_functionTableAccessor : TableAccessorCore {
    /// <summary>
    /// This accessor is built directly, since no static Instance exists; the constructor loads
    /// autocharge_function.json.
    /// </summary>
    public Autocharge_functionTableAccessor() : base()
    {
		reset("autocharge_function.json", "autocharge_function");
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
    /// buyResource is text, so an unknown key gives string.Empty rather than null.
    /// </summary>
    public string getBuyResource(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["buyResource"];
    }
    /// <summary>
    /// cost and time are returned as float; a missing row gives 0f for both, which reads the same
    /// as a stored cost or time of 0.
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
    public float getTime(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["time"];
    }
    /// <summary>
    /// log_msg is returned as stored, with no formatting applied here.
    /// </summary>
    public string getLog_msg(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["log_msg"];
    }
}
