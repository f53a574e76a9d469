/// <summary>
/// Reads the dragon_levelup table by row key through the inherited get, turning a missing row into
/// string.Empty for type and 0 for every numeric column. There is no shared Instance property here,
/// so callers construct the class directly, and each construction runs reset.
/// </summary>
public class Dragon_levelupTableAccessor : TableAccessorCore
{
    public Dragon_levelupTableAccessor()
    {
        reset("dragon_levelup.json", "dragon_levelup");
    }
    
    public string getType(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["type"];
    }
    public float getLevel(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["level"];
    }
    /// <summary>
    /// total_exp is narrowed from double to float, so amounts above 16,777,216 come back rounded to
    /// a float that can be represented.
    /// </summary>
    public float getTotal_exp(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["total_exp"];
    }
    public float getHp(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["hp"];
    }
    public float getAtk(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["atk"];
    }
    public float getDef(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["def"];
    }
    public float getMov(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["mov"];
    }
    public float getParam_grow_total(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["param_grow_total"];
    }
}
