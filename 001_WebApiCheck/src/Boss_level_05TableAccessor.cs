/// <summary>
/// Exposes one parameter table as typed getters, each taking a row key. The constructor passes
/// "boss_level_05.json" and "boss_level_05" to the inherited reset. Every getter then fetches its
/// row with the inherited get and returns 0 (or null for the array getter) when no row comes back.
/// Otherwise it casts one named entry of that row, so the entries in the data have to match the
/// keys and types used here.
/// </summary>
public class Boss_level_05TableAccessor : TableAccessorCore
{
    public Boss_level_05TableAccessor() : base()
    {
        // Called in the constructor so that it runs before any getter can be used on the instance.
        reset("boss_level_05.json","boss_level_05");
    }

    public float getId(string key)
    {
        ParameterTable.Map map = get(key);
        // A missing row short-circuits to 0, so a caller cannot tell an unknown key from a row
        // whose entry is 0.
        if(map == null)
        {
            return 0;
        }
        // The entry is unboxed as double and then narrowed to float. An entry held as any other
        // boxed type, such as an int, throws InvalidCastException here. Example: 1.5 comes back as
        // 1.5f, while 0.1 becomes the nearest float, about 0.100000001.
        return (float)(double)map["id"];
    }

    /// <summary>
    /// Same pattern as getId. The atk getters and getDown_time below differ only in the key they
    /// read, and each returns 0 for a missing row.
    /// </summary>
    public float getAtk1_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk1_action_wait"];
    }

    public float getAtk1_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk1_loop_wait"];
    }

    public float getAtk2_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk2_action_wait"];
    }

    public float getAtk2_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk2_loop_wait"];
    }

    /// <summary>
    /// Returned as a float like the wait getters: a stored 3 comes back as 3f, so a caller that
    /// needs a whole count converts it itself.
    /// </summary>
    public float getAtk2_add_action_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk2_add_action_loop"];
    }

    public float getAtk3_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk3_action_wait"];
    }

    public float getAtk3_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk3_loop_wait"];
    }

    public float getAtk3_charge_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk3_charge_wait"];
    }

    public float getAtk4_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk4_action_wait"];
    }

    public float getAtk4_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk4_loop_wait"];
    }

    public float getAtk5_a_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_a_action_wait"];
    }

    public float getAtk5_a_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_a_loop_wait"];
    }

    public float getAtk5_b_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_b_action_wait"];
    }

    public float getAtk5_b_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_b_loop_wait"];
    }

    public float getAtk6_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk6_action_wait"];
    }

    public float getAtk6_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk6_loop_wait"];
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
    /// Unlike the float getters, the missing-row result is null rather than 0, so callers must
    /// check for null before reading the array.
    /// </summary>
    public ParameterTable.Array getFeather_pattern(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return null;
        }
        // This is an explicit cast, so an entry holding anything other than a ParameterTable.Array
        // throws InvalidCastException. A null entry passes through as null.
        return (ParameterTable.Array)map["feather_pattern"];
    }

}
