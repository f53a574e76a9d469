/// <summary>
/// Reads float entries of the "boss_level_11" table by row key. The constructor first passes
/// "boss_level_11.json" and "boss_level_11" to the inherited reset. Each getter calls the inherited
/// get and returns 0 when no row comes back; otherwise it unboxes the named entry as double and
/// narrows it to float. The loop_wait getters cover atk1, atk2, atk4, atk5 and atk6, and no atk3
/// entry is read.
/// </summary>
public class Boss_level_11TableAccessor : TableAccessorCore
{
    public Boss_level_11TableAccessor() : base()
    {
        reset("boss_level_11.json","boss_level_11");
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

    public float getAtk1_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk1_loop_wait"];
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

    public float getAtk4_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk4_loop_wait"];
    }

    public float getAtk5_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_loop_wait"];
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

    public float getChg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["chg_time"];
    }

    /// <summary>
    /// The key is ai_level_2, with an underscore before the 2, unlike the ai_level2 key read by the
    /// level 09, 10, 12 and 13 accessors. This literal has to match the key used in this table's
    /// data.
    /// </summary>
    public float getAi_level_2(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["ai_level_2"];
    }

    /// <summary>
    /// Comes back as a float like the rest: a stored 2 yields 2f. A missing row yields 0, which
    /// callers cannot tell apart from a stored 0.
    /// </summary>
    public float getElement(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["element"];
    }

    /// <summary>
    /// atk_wait is a single entry, separate from the per-attack loop_wait getters above.
    /// </summary>
    public float getAtk_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk_wait"];
    }

}
