/// <summary>
/// Reads float entries of the "boss_level_15" table by row key. The constructor first passes
/// "boss_level_15.json" and "boss_level_15" to the inherited reset. Each getter calls the inherited
/// get and returns 0 when the row is missing; otherwise it unboxes the named entry as double and
/// narrows it to float.
/// </summary>
public class Boss_level_15TableAccessor : TableAccessorCore
{
    public Boss_level_15TableAccessor() : base()
    {
        reset("boss_level_15.json","boss_level_15");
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
    /// two_swords_loop and atk_chg_loop come back as float, so a stored 4 gives 4f.
    /// </summary>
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

    /// <summary>
    /// The atk1 to atk4 act_wait getters differ only in key, and a missing row makes all four 0.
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

    public float getDown_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["down_time"];
    }

}
