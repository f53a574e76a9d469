/// <summary>
/// Reads a shield_by_under_attack row by key and returns id as string and time as float, falling
/// back to string.Empty or 0f when no row exists.
/// </summary>
public class Shield_by_under_attackTableAccessor : TableAccessorCore
{
    public Shield_by_under_attackTableAccessor()
    {
        reset("shield_by_under_attack.json", "shield_by_under_attack");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public float getTime(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["time"];
    }
}
