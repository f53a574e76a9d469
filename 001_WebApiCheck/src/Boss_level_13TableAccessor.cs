/// <summary>
/// Reads float entries of the "boss_level_13" table by row key, after the constructor passes
/// "boss_level_13.json" and "boss_level_13" to the inherited reset. Every getter follows one
/// pattern: fetch the row with the inherited get, return 0 when it is null, otherwise unbox the
/// named entry as double and narrow it to float. Loop, time and flag entries alike come back as
/// float, so rounding or bool conversion happens in callers.
/// </summary>
public class Boss_level_13TableAccessor : TableAccessorCore
{
    public Boss_level_13TableAccessor() : base()
    {
        reset("boss_level_13.json","boss_level_13");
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
    /// The tail, side, discharge and absorption loop entries are returned as float. A stored 3
    /// gives 3f, so a caller counting repeats converts it itself.
    /// </summary>
    public float getTail_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["tail_loop"];
    }

    public float getSide_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["side_loop"];
    }

    public float getDischarge_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["discharge_loop"];
    }

    /// <summary>
    /// rod_time is a separate entry from lighting_rod_act_time below. Each getter reads only its
    /// own key.
    /// </summary>
    public float getRod_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["rod_time"];
    }

    public float getLighting_rod_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["lighting_rod_loop"];
    }

    public float getLighting_rod_act_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["lighting_rod_act_time"];
    }

    public float getAbsorption_loop(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["absorption_loop"];
    }

    /// <summary>
    /// The act_wait getters run atk1 through atk6 in order and differ only in the key they read.
    /// </summary>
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

    public float getAtk5_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_act_wait"];
    }

    public float getAtk6_act_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk6_act_wait"];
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

    public float getDown_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["down_time"];
    }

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

    /// <summary>
    /// Read as a float, not a bool. A missing row and a stored 0 both return 0.
    /// </summary>
    public float getMega_flag(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        // As with the other getters, an entry held as any boxed type other than double makes this
        // unbox throw InvalidCastException.
        return (float)(double)map["mega_flag"];
    }

}
