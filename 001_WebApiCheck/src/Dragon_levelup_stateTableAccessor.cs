/// <summary>
/// Typed getters over the dragon_levelup_state table: each looks up a row with get, returns a
/// default when the row is missing, and otherwise converts one field. Numeric fields come back as
/// float (0 when missing), text as string.Empty, and the three list fields as ParameterTable.Array
/// or null.
/// </summary>
public class Dragon_levelup_stateTableAccessor : TableAccessorCore
{
    public Dragon_levelup_stateTableAccessor()
    {
        reset("dragon_levelup_state.json", "dragon_levelup_state");
    }
    
    public float getID(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["ID"];
    }
    public string getDragonID(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["dragonID"];
    }
    public float getLevel(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["level"];
    }
    public string getMessageId(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["messageId"];
    }
    public float getAdd_type(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["Add_type"];
    }
    /// <summary>
    /// Add_state, AddSkillId and AddSkillRatio are read as separate arrays. Nothing here ties their
    /// lengths or positions together, and all three are null for a missing row.
    /// </summary>
    public ParameterTable.Array getAdd_state(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["Add_state"];
    }
    public ParameterTable.Array getAddSkillId(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["AddSkillId"];
    }
    public ParameterTable.Array getAddSkillRatio(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["AddSkillRatio"];
    }
}
