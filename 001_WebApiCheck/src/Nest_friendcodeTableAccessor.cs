/// <summary>
/// Returns the four text columns of a nest_friendcode row by key, each cast to string. When the key
/// has no row, every getter returns string.Empty, which callers cannot tell apart from a stored
/// empty string.
/// </summary>
public class Nest_friendcodeTableAccessor : TableAccessorCore
{
    public Nest_friendcodeTableAccessor()
    {
        reset("nest_friendcode.json", "nest_friendcode");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public string getNameId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["nameId"];
    }

    public string getRewardOwner(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        // Returned as stored text; it is not parsed here.
        return (string)map["rewardOwner"];
    }

    public string getRewardRegistUser(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["rewardRegistUser"];
    }
}
