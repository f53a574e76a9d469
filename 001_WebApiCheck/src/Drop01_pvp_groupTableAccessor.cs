/// <summary>
/// Reads the drop01_pvp_group table by row key, returning OpenFlag, startAt and endAt as float,
/// dropIDs as a ParameterTable.Array and msg as a string. When get finds no row, these fall back to
/// 0, null or string.Empty.
/// </summary>
public class Drop01_pvp_groupTableAccessor : TableAccessorCore
{
    public Drop01_pvp_groupTableAccessor()
    {
        reset("drop01_pvp_group.json", "drop01_pvp_group");
    }
    
    public float getOpenFlag(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["OpenFlag"];
    }
    /// <summary>
    /// float holds whole numbers exactly only up to 16,777,216, so larger startAt or endAt values
    /// come back rounded.
    /// </summary>
    public float getStartAt(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["startAt"];
    }
    public float getEndAt(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["endAt"];
    }
    public ParameterTable.Array getDropIDs(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["dropIDs"];
    }
    public string getMsg(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["msg"];
    }
}
