/// <summary>
/// Reads a gacha_rare_bit row by key and returns its text id and four numeric columns: none, good,
/// great and excellent. Each number is narrowed from double to float. A key with no row gives
/// string.Empty for the id and 0f for every number.
/// </summary>
public class Gacha_rare_bitTableAccessor : TableAccessorCore
{
    public Gacha_rare_bitTableAccessor()
    {
        reset("gacha_rare_bit.json", "gacha_rare_bit");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public float getNone(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The four numeric columns are read independently; nothing here sums them or checks them
        // against each other.
        return (float)(double)map["none"];
    }

    public float getGood(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["good"];
    }

    public float getGreat(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["great"];
    }

    public float getExcellent(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["excellent"];
    }
}
