/// <summary>
/// Reads the "boss_level_16" table by row key, after the constructor passes "boss_level_16.json"
/// and "boss_level_16" to the inherited reset. Its float getters read the same keys as the level 15
/// accessor plus lucky_dmg; each returns 0 for a missing row and otherwise narrows the unboxed
/// double to float. getTornedo_wait_time instead returns its entry as a string, with string.Empty
/// for a missing row.
/// </summary>
public class Boss_level_16TableAccessor : TableAccessorCore
{
    public Boss_level_16TableAccessor() : base()
    {
        reset("boss_level_16.json","boss_level_16");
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

    public float getTwo_swords_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["two_swords_loop"];
    }

    public float getAtk_chg_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk_chg_loop"];
    }

    public float getSwords_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["swords_wait"];
    }

    public float getAtk1_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk1_act_wait"];
    }

    public float getAtk2_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk2_act_wait"];
    }

    public float getAtk3_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk3_act_wait"];
    }

    public float getAtk4_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk4_act_wait"];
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
    /// A float like the other entries: 1.25 comes back as 1.25f exactly, since it is representable
    /// in float.
    /// </summary>
    public float getLucky_dmg(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["lucky_dmg"];
    }

    /// <summary>
    /// Returned as a string, so unlike the float waits this gives string.Empty rather than 0 for an
    /// unknown key.
    /// </summary>
    public string getTornedo_wait_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return string.Empty;
        }
        // A number stored under this key throws InvalidCastException at the (string) cast, and a
        // null entry comes back as null.
        return (string)map["tornedo_wait_time"];
    }

}
