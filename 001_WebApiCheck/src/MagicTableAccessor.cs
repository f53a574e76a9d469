/// <summary>
/// Returns the id, effectName, assetName and cutinLevel columns of a magic table row by key. Text
/// columns fall back to string.Empty and cutinLevel to 0f when the key has no row.
/// </summary>
public class MagicTableAccessor : TableAccessorCore
{
    public MagicTableAccessor()
    {
        reset("magic.json", "magic");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public string getEffectName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["effectName"];
    }

    public string getAssetName(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["assetName"];
    }

    public float getCutinLevel(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // cutinLevel is cast to double and narrowed to float, so even a whole-number level comes
        // back as a float.
        return (float)(double)map["cutinLevel"];
    }
}
