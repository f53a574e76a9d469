/// <summary>
/// Reads a raidboss_01 row by key and returns paramId as string, and levelMin, levelMax, Max, Min
/// and rand as float, each narrowed from the stored double. A missing row gives string.Empty or 0f.
/// </summary>
public class Raidboss_01TableAccessor : TableAccessorCore
{
    public Raidboss_01TableAccessor()
    {
        reset("raidboss_01.json", "raidboss_01");
    }

    public string getParamId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["paramId"];
    }

    public float getLevelMin(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["levelMin"];
    }

    public float getLevelMax(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["levelMax"];
    }

    public float getMax(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The column read here is "Max" with a capital M, a different column from levelMax above.
        return (float)(double)map["Max"];
    }

    public float getMin(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["Min"];
    }

    public float getRand(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // rand is returned as stored; no random value is drawn here.
        return (float)(double)map["rand"];
    }
}
