/// <summary>
/// Reads the "boss_level_14" table by row key, after the constructor passes "boss_level_14.json"
/// and "boss_level_14" to the inherited reset. Each getter fetches the row with the inherited get.
/// The numeric getters return 0 for a missing row and otherwise narrow the unboxed double to float.
/// The three chr_id getters return the entry as a string and give string.Empty for a missing row.
/// The bronz, silver and gold getters form three parallel groups: id, level and unit count.
/// </summary>
public class Boss_level_14TableAccessor : TableAccessorCore
{
    public Boss_level_14TableAccessor() : base()
    {
        reset("boss_level_14.json","boss_level_14");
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

    public float getAtk01_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk01_chg_time"];
    }

    /// <summary>
    /// The R and L variants are separate entries from atk01_chg_time, and the capital letters are
    /// part of their key strings.
    /// </summary>
    public float getAtk01R_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk01R_chg_time"];
    }

    public float getAtk01L_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk01L_chg_time"];
    }

    public float getAtk02_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk02_chg_time"];
    }

    public float getAtk03_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk03_chg_time"];
    }

    public float getAction_end_wait_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["action_end_wait_time"];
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
    /// Comes back as a float. A missing row gives 0, the same as a stored 0.
    /// </summary>
    public float getDifficulty_easy(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["difficulty_easy"];
    }

    /// <summary>
    /// String getter: a missing row gives string.Empty, while a null entry in a present row gives
    /// null from the cast, so callers handling both outcomes check for null and empty.
    /// </summary>
    public string getChr_id_bronz(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return string.Empty;
        }
        // A (string) cast: a number stored under this key throws InvalidCastException rather than
        // converting.
        return (string)map["chr_id_bronz"];
    }

    public string getChr_id_silver(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return string.Empty;
        }
        return (string)map["chr_id_silver"];
    }

    public string getChr_id_gold(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return string.Empty;
        }
        return (string)map["chr_id_gold"];
    }

    /// <summary>
    /// Levels are read as float. A stored 10 gives 10f, and code that needs an int level converts
    /// it.
    /// </summary>
    public float getChr_level_bronz(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["chr_level_bronz"];
    }

    public float getChr_level_silver(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["chr_level_silver"];
    }

    public float getChr_level_gold(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["chr_level_gold"];
    }

    /// <summary>
    /// Unit counts are floats too. A stored 0.5 would come back as 0.5f with no rounding, so
    /// whole-number checks are left to the data or the caller.
    /// </summary>
    public float getUnit_cnt_bronz(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["unit_cnt_bronz"];
    }

    public float getUnit_cnt_silver(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["unit_cnt_silver"];
    }

    public float getUnit_cnt_gold(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["unit_cnt_gold"];
    }

}
