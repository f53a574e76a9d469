/// <summary>
/// Returns the index column as float and animName as string for an option_top row, or 0f and
/// string.Empty when the key has no row.
/// </summary>
public class Option_topTableAccessor : TableAccessorCore
{
    public Option_topTableAccessor()
    {
        reset("option_top.json", "option_top");
    }

    public float getIndex(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["index"];
    }

    public string getAnimName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["animName"];
    }
}
