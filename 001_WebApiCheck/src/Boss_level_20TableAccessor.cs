/// <summary>
/// Reads float entries of the "boss_level_20" table by row key, after the constructor passes
/// "boss_level_20.json" and "boss_level_20" to the inherited reset. Each getter fetches the row
/// through the inherited get and returns 0 when none comes back. Otherwise it unboxes the named
/// entry as double and narrows it to float. Charge and wait times come in pairs for atk01, atk03,
/// atk04 and atk05, with no atk02 pair.
/// </summary>
public class Boss_level_20TableAccessor : TableAccessorCore
{
    public Boss_level_20TableAccessor() : base()
    {
        reset("boss_level_20.json","boss_level_20");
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

    public float getAtk01_wait_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk01_wait_time"];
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

    public float getAtk03_wait_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk03_wait_time"];
    }

    public float getAtk04_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk04_chg_time"];
    }

    public float getAtk04_wait_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk04_wait_time"];
    }

    public float getAtk05_chg_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk05_chg_time"];
    }

    public float getAtk05_wait_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["atk05_wait_time"];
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
    /// IsHardMode is the one mixed-case key here. It is returned as a float, so a missing row and a
    /// stored 0 both give 0.
    /// </summary>
    public float getIsHardMode(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["IsHardMode"];
    }

    /// <summary>
    /// Narrowed to float: a stored 0.3 becomes the nearest float, about 0.300000012, so comparing
    /// the result with the double 0.3 finds them unequal.
    /// </summary>
    public float getBarrior_damage_cut(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["barrior_damage_cut"];
    }

    /// <summary>
    /// Also comes back as float, and a missing row gives 0.
    /// </summary>
    public float getBarrior_durability(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["barrior_durability"];
    }

}
