/// <summary>
/// Returns the id, monster_id, rate and enable columns of a gacha_point01 row by key, cast to
/// float, string or bool. A missing row gives 0f, string.Empty or false, so it reads as disabled.
/// </summary>
public class Gacha_point01TableAccessor : TableAccessorCore
{
    public Gacha_point01TableAccessor()
    {
        reset("gacha_point01.json", "gacha_point01");
    }

    public float getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // In this table id is stored as a number, so it comes back as float rather than string.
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
        return (bool)map["enable"];
    }
}
