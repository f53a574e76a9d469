/// <summary>
/// Reads one row of the boss_parameter table by key and returns single columns from it. Each getter
/// calls the inherited get(key) and then casts one named column to string, float or
/// ParameterTable.Array. The constructor passes the JSON file name and table name to reset, so the
/// getters read whatever table reset was given. A key with no row gives a default instead of an
/// exception: string.Empty for text, 0f for numbers and null for arrays.
/// </summary>
public class Boss_parameterTableAccessor : TableAccessorCore
{
    public Boss_parameterTableAccessor()
    {
        // Runs once per instance, before any getter can be called; every getter below reads
        // through get, which depends on this call.
        reset("boss_parameter.json", "boss_parameter");
    }

    public string getId(string key)
    {
        ParameterTable.Map map = get(key);
        // The empty-string fallback looks the same as a row whose id really is empty; call get
        // directly when the two must be told apart.
        if(map == null) return string.Empty;
        return (string)map["id"];
    }

    public float getHp(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The value is cast to double and then narrowed to float, so float precision applies.
        // Float keeps about seven significant digits, so 16777217 reads back as 16777216.
        return (float)(double)map["hp"];
    }

    public float getAttack(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["attack"];
    }

    public float getDefense(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["defense"];
    }

    public string getElement1(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["element1"];
    }

    public string getElement2(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["element2"];
    }

    public ParameterTable.Array getModelAsset(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        // Array getters return null, not an empty array, when the key has no row, so callers must
        // check for null before indexing or iterating.
        return (ParameterTable.Array)map["modelAsset"];
    }

    public float getModelScale(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["modelScale"];
    }

    public ParameterTable.Array getNeedParts(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["needParts"];
    }

    public ParameterTable.Array getMaterials(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["materials"];
    }

    public ParameterTable.Array getTextures(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["textures"];
    }

    public string getRootNode(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["rootNode"];
    }

    public float getWall_size(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["wall_size"];
    }

    public float getWall_force(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        return (float)(double)map["wall_force"];
    }

    public string getMonsterId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["monsterId"];
    }

    public string getNodeTable(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["nodeTable"];
    }

    public string getEffectTable(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["effectTable"];
    }
}
