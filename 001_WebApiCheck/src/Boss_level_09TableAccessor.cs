/// <summary>
/// Reads rows of the "boss_level_09" table by key through the inherited get, after the constructor
/// passes "boss_level_09.json" and "boss_level_09" to reset. Most getters return a float: 0 for a
/// missing row, otherwise the entry unboxed as double and then narrowed. getAtk6_act_wait instead
/// returns its entry as a string and yields string.Empty for a missing row.
/// </summary>
public class Boss_level_09TableAccessor : TableAccessorCore
{
    public Boss_level_09TableAccessor() : base()
    {
        reset("boss_level_09.json","boss_level_09");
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

    /// <summary>
    /// Only atk2 and atk5 have a chg_time getter here. Each reads its own entry, independent of the
    /// matching act_wait value.
    /// </summary>
    public float getAtk2_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk2_chg_time"];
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

    public float getAtk5_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_act_wait"];
    }

    public float getAtk5_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_chg_time"];
    }

    /// <summary>
    /// The only string getter in this table. Its missing-row result is string.Empty rather than 0,
    /// and callers get text where the other act_wait getters give numbers.
    /// </summary>
    public string getAtk6_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return string.Empty;
        }
        // A (string) cast on the entry: a number stored there throws InvalidCastException, and a
        // null entry comes back as null rather than string.Empty.
        return (string)map["atk6_act_wait"];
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

    public float getAi_level2(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["ai_level2"];
    }

    public float getSpecial_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["special_chg_time"];
    }

    /// <summary>
    /// anti_dragon_time and anti_dragon_life share the null-to-0 rule, so for an unknown key both
    /// read as 0.
    /// </summary>
    public float getAnti_dragon_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["anti_dragon_time"];
    }

    public float getAnti_dragon_life(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["anti_dragon_life"];
    }

}
