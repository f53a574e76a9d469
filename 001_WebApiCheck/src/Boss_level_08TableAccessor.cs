/// <summary>
/// Reads one row of the "boss_level_08" parameter table by key and returns single entries of it.
/// The constructor passes "boss_level_08.json" and "boss_level_08" to the inherited reset. Each
/// getter then asks the inherited get for the row and returns 0 when there is none; otherwise it
/// unboxes its entry as double and narrows it to float. Every getter here returns float, including
/// those whose entries look like counts or flags, so any type conversion is left to callers.
/// </summary>
public class Boss_level_08TableAccessor : TableAccessorCore
{
    public Boss_level_08TableAccessor() : base()
    {
        reset("boss_level_08.json","boss_level_08");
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
    /// This key string begins with a capital R, while most other keys in this table are lower case.
    /// The lookup uses the literal, not the method name.
    /// </summary>
    public float getRhand_atk1_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Rhand_atk1_action_wait"];
    }

    public float getRhand_atk1_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Rhand_atk1_loop_wait"];
    }

    /// <summary>
    /// Left-hand counterpart of the right-hand getters, read with the same null-to-0 rule. The two
    /// sides come from separate entries, so one side can be tuned without the other.
    /// </summary>
    public float getLhand_atk1_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Lhand_atk1_action_wait"];
    }

    public float getLhand_atk1_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Lhand_atk1_loop_wait"];
    }

    public float getRhand_atk2_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Rhand_atk2_action_wait"];
    }

    public float getRhand_atk2_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Rhand_atk2_loop_wait"];
    }

    public float getLhand_atk2_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Lhand_atk2_action_wait"];
    }

    public float getLhand_atk2_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["Lhand_atk2_loop_wait"];
    }

    public float getSpatk_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["spatk_action_wait"];
    }

    public float getSpatk_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["spatk_loop_wait"];
    }

    public float getHead_atk_action_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["head_atk_action_wait"];
    }

    public float getHead_atk_loop_wait(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["head_atk_loop_wait"];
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
    /// hand_reborn_time and hand_reborn_life are separate float entries. A missing row makes both
    /// 0, so a caller using them together sees 0 for each.
    /// </summary>
    public float getHand_reborn_time(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["hand_reborn_time"];
    }

    public float getHand_reborn_life(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["hand_reborn_life"];
    }

    /// <summary>
    /// Narrowed from double to float like the rest. For example, 90.0 becomes 90f exactly, because
    /// whole numbers of that size are exact in float.
    /// </summary>
    public float getRot_speed(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["rot_speed"];
    }

    /// <summary>
    /// Returned as a float, not a bool. A missing row gives 0, the same as a stored 0.
    /// </summary>
    public float getHard_mode(string key)
    {
        ParameterTable.Map map = get(key);
        if(map == null)
        {
            return 0;
        }
        return (float)(double)map["hard_mode"];
    }

}
