/// <summary>
/// Typed getters over the dragon_skill table, plus a startup step that registers each row's numeric
/// id with StringSaver. The constructor first calls reset, then walks Keys and passes each row's
/// id_num, truncated to int, together with its key to StringSaver.Instance.regist; because that
/// walk reads through getId_num, it depends on reset having run first. Every getter follows the
/// same path: get the row, return a default (string.Empty, 0 or false) when it is null, and
/// otherwise convert the named field. Integer columns are cast from double to int and booleans are
/// cast directly. Most other values, including the numeric-looking value_min and value_max, are
/// returned as strings.
/// </summary>
public class Dragon_skillTableAccessor : TableAccessorCore
{
	/// <summary>
	/// Shared instance from Singleton&lt;Dragon_skillTableAccessor&gt;. Since the constructor
	/// performs the registration, every separately constructed instance repeats all the regist
	/// calls.
	/// </summary>
	public static Dragon_skillTableAccessor Instance { get { return Singleton<Dragon_skillTableAccessor>.Instance; } }

    public Dragon_skillTableAccessor()
    {
        reset("dragon_skill.json", "dragon_skill");
        // (int) truncates toward zero, so an id_num of 1203.0 registers as 1203 and 7.9 would
        // register as 7. Two keys whose id_num values truncate to the same int both reach regist
        // with that number.
        foreach (string key in Keys) StringSaver.Instance.regist((int)getId_num(key), key);
    }
    
    public string getId(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["id"];
    }
    public float getId_num(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["id_num"];
    }
    public string getSkillId(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["skillId"];
    }
    public string getImgName(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["imgName"];
    }
    public string getDragonId(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["dragonId"];
    }
    /// <summary>
    /// unlockDragonLevel is cast from double to int, dropping any fraction (5.0 gives 5, 5.9 gives
    /// 5). A missing row gives 0.
    /// </summary>
    public int getUnlockDragonLevel(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (int)(double)data["unlockDragonLevel"];
    }
    public string getCategory(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["category"];
    }
    public string getGrowType(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["growType"];
    }
    /// <summary>
    /// Columns suffixed _1, _2 and _3 form three parallel effect groups, each with the same five
    /// string fields plus a gage flag. Each group is read only through its own getters.
    /// </summary>
    public string getTitleMsgId_1(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["titleMsgId_1"];
    }
    public string getEffectFormatName_1(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["effectFormatName_1"];
    }
    public string getEffectFormat_1(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["effectFormat_1"];
    }
    /// <summary>
    /// value_min and value_max are kept as strings, so any numeric use needs parsing by the caller.
    /// A missing row gives string.Empty.
    /// </summary>
    public string getValue_min_1(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["value_min_1"];
    }
    public string getValue_max_1(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["value_max_1"];
    }
    /// <summary>
    /// The gage flags are cast directly to bool, with no conversion from numbers or text. A missing
    /// row gives false.
    /// </summary>
    public bool getGage_1(string key)
    {
        var data = get(key);
        
        return data == null ? false : (bool)data["gage_1"];
    }
    public string getTitleMsgId_2(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["titleMsgId_2"];
    }
    public string getEffectFormatName_2(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["effectFormatName_2"];
    }
    public string getEffectFormat_2(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["effectFormat_2"];
    }
    public string getValue_min_2(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["value_min_2"];
    }
    public string getValue_max_2(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["value_max_2"];
    }
    public bool getGage_2(string key)
    {
        var data = get(key);
        
        return data == null ? false : (bool)data["gage_2"];
    }
    public string getTitleMsgId_3(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["titleMsgId_3"];
    }
    public string getEffectFormatName_3(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["effectFormatName_3"];
    }
    public string getEffectFormat_3(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["effectFormat_3"];
    }
    public string getValue_min_3(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["value_min_3"];
    }
    public string getValue_max_3(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["value_max_3"];
    }
    public bool getGage_3(string key)
    {
        var data = get(key);
        
        return data == null ? false : (bool)data["gage_3"];
    }
    public int getSort_id(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (int)(double)data["sort_id"];
    }
    /// <summary>
    /// invalid_boss is a bool, while limited_flag is read as an int truncated from double. Both
    /// default (false, 0) when the row is missing.
    /// </summary>
    public bool getInvalid_boss(string key)
    {
        var data = get(key);
        
        return data == null ? false : (bool)data["invalid_boss"];
    }
    public int getLimited_flag(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (int)(double)data["limited_flag"];
    }
}
