/// <summary>
/// Numeric getters over hud_input_landario_test4.json. A missing row gives 0f.
/// </summary>
public class Hud_input_landario_test4TableAccessor : TableAccessorCore
{
    public Hud_input_landario_test4TableAccessor()
    {
        // The table is set up here, before any getter runs; every getter reads through the
        // inherited get(key).
        reset("hud_input_landario_test4.json", "hud_input_landario_test4");
    }

    public float getStep1(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The stored value is cast to double and narrowed to float, so float keeps only about
        // seven significant digits of it.
        return (float)(double)map["step1"];
    }

    public float getStep2(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["step2"];
    }

    public float getStep3(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["step3"];
    }
}
