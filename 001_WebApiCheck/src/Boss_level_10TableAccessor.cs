/// <summary>
/// Reads float entries of the "boss_level_10" table for a given row key, after the constructor
/// passes "boss_level_10.json" and "boss_level_10" to the inherited reset. Each getter fetches the
/// row with get and returns 0 if there is none. Otherwise it unboxes the entry as double and
/// narrows it to float.
/// </summary>
public class Boss_level_10TableAccessor : TableAccessorCore
{
    public Boss_level_10TableAccessor() : base()
    {
        reset("boss_level_10.json","boss_level_10");
    }

    public float getId(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["id"];
    }

    /// <summary>
    /// Returned as a float: a stored 2 comes back as 2f, so a caller using it as a repeat count
    /// converts it itself.
    /// </summary>
    public float getAtk_arm_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk_arm_loop"];
    }

    public float getAtk_press_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk_press_loop"];
    }

    public float getAtk_rote_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk_rote_loop"];
    }

    public float getSpecial_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["special_loop"];
    }

    public float getSeed_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["seed_time"];
    }

    public float getDown_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["down_time"];
    }

    /// <summary>
    /// The key here is ai_level2, with no underscore before the 2, unlike the ai_level_2 key read
    /// by the level 11 accessor.
    /// </summary>
    public float getAi_level2(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["ai_level2"];
    }

}
