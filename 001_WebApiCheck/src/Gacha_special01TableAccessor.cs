/// <summary>
/// Returns id, monster_id, rate and enable for a gacha_special01 row by key. Numbers are narrowed
/// from double to float, and a missing row gives 0f, string.Empty or false.
/// </summary>
public class Gacha_special01TableAccessor : TableAccessorCore
{
    public Gacha_special01TableAccessor()
    {
        reset("gacha_special01.json", "gacha_special01");
    }

    public float getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["id"];
    }

    public string getMonster_id(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["monster_id"];
    }

    public float getRate(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["rate"];
    }

    public bool getEnable(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return false;
        // A missing row returns false, the same as a stored false, so an unknown key reads as not
        // enabled.
        return (bool)map["enable"];
    }
}
