/// <summary>
/// Reads float entries of the "boss_level_12" table by row key, after the constructor hands
/// "boss_level_12.json" and "boss_level_12" to the inherited reset. Each getter fetches the row
/// through the inherited get and returns 0 if there is none. Otherwise it unboxes the entry as
/// double and narrows it to float, so every entry read here must be held as a double.
/// </summary>
public class Boss_level_12TableAccessor : TableAccessorCore
{
    public Boss_level_12TableAccessor() : base()
    {
        reset("boss_level_12.json","boss_level_12");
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
    /// chg getters exist for atk1, atk3, atk4 and atk5 only. Each reads its own entry, and
    /// idle1_atk_wait sits among them as a separate value.
    /// </summary>
    public float getAtk1_chg(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk1_chg"];
    }

    public float getAtk3_chg(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk3_chg"];
    }

    public float getIdle1_atk_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["idle1_atk_wait"];
    }

    public float getAtk4_chg(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk4_chg"];
    }

    public float getAtk5_chg(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk5_chg"];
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

    /// <summary>
    /// special_chg_time and special_chg_short are two independent entries. Nothing here relates one
    /// to the other, so any ordering between them is up to the data.
    /// </summary>
    public float getSpecial_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["special_chg_time"];
    }

    public float getSpecial_chg_short(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["special_chg_short"];
    }

    /// <summary>
    /// For an unknown key both anti_dragon getters return 0, the same as a stored 0.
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
