/// <summary>
/// Numeric getters over hud_layout_landario_test4.json. Each column is read as a JSON number, and a
/// missing row gives 0f.
/// </summary>
public class Hud_layout_landario_test4TableAccessor : TableAccessorCore
{
    public Hud_layout_landario_test4TableAccessor()
    {
        // Both arguments follow the same file-name and table-name pattern as the other accessors;
        // every getter below depends on this call having run.
        reset("hud_layout_landario_test4.json", "hud_layout_landario_test4");
    }

    public float getL_none(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The double is narrowed to float, so whole values are exact only up to 16777216; for
        // example, 16777217 reads back as 16777216.
        return (float)(double)map["l_none"];
    }

    public float getL_popup(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["l_popup"];
    }

    public float getL_politic(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["l_politic"];
    }

    public float getL_battle(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // Each l_ column is a separate lookup, so reading all five for one key calls get five
        // times.
        return (float)(double)map["l_battle"];
    }

    public float getL_shop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["l_shop"];
    }
}
