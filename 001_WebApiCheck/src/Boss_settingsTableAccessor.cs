/// <summary>
/// Looks up rows of the boss_settings table by key and returns single columns: text as string,
/// numbers as float and lists as ParameterTable.Array. Each getter calls the inherited get(key) and
/// casts one named column. A missing row yields string.Empty, 0f or null instead of an exception.
/// </summary>
public class Boss_settingsTableAccessor : TableAccessorCore
{
    public Boss_settingsTableAccessor()
    {
        reset("boss_settings.json", "boss_settings");
    }

    public string getClass_name(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["class_name"];
    }

    public string getActivitys(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["activitys"];
    }

    public string getAnimation(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["animation"];
    }

    public string getState_control(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["state_control"];
    }

    public string getAsset_name(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["asset_name"];
    }

    public float getShadow_scale(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return 0f;
        // The double read from the row is narrowed to float. A missing row gives 0f, which looks
        // the same as a stored 0.
        return (float)(double)map["shadow_scale"];
    }

    public string getDamage(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return string.Empty;
        return (string)map["damage"];
    }

    public ParameterTable.Array getStart_position(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        // Returns the stored array as it is, or null when the key has no row; callers must check
        // for null before reading elements.
        return (ParameterTable.Array)map["start_position"];
    }

    public ParameterTable.Array getField_range(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["field_range"];
    }

    public ParameterTable.Array getCollision_names(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null) return null;
        return (ParameterTable.Array)map["collision_names"];
    }
}
