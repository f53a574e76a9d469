/// <summary>
/// Returns paramId as string, and levelMin, levelMax, Max, Min and rand as float, for a raidboss_03
/// row looked up by key. Each number is cast to double and then to float, and a key with no row
/// falls back to string.Empty or 0f.
/// </summary>
public class Raidboss_03TableAccessor : TableAccessorCore
{
    public Raidboss_03TableAccessor()
    {
        reset("raidboss_03.json", "raidboss_03");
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
        // Reads the column "Max" with a capital M, which is separate from levelMax; getMin
        // likewise reads "Min".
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
        // The stored value is returned as it is; nothing is randomised in this class.
        return (float)(double)map["rand"];
    }
}
