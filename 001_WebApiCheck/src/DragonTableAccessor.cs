/// <summary>
/// Exposes one typed getter per column of the dragon table, each taking a row key. The constructor
/// hands reset a JSON file name and a table name. After that, every getter follows the same path:
/// it fetches the row with the inherited get, returns a neutral default if that row is null
/// (string.Empty, 0 or a null array), and otherwise reads the named field and converts it to the
/// return type. No getter caches or changes anything, and the class declares no fields of its own,
/// so once construction has finished the getters can be called in any order.
/// </summary>
public class DragonTableAccessor : TableAccessorCore
{
	/// <summary>
	/// Shared instance obtained through Singleton&lt;DragonTableAccessor&gt;. The public
	/// constructor stays available, and each instance created with it runs reset on its own.
	/// </summary>
	public static DragonTableAccessor Instance { get { return Singleton<DragonTableAccessor>.Instance; } }

    /// <summary>
    /// reset runs here so the table named by these two strings is set up before any getter can be
    /// called. The first argument is a file name with its extension, the second the bare table
    /// name.
    /// </summary>
    public DragonTableAccessor()
    {
        reset("dragon.json", "dragon");
    }
    
    /// <summary>
    /// Returns the row's id string, or string.Empty when get finds no row for key. An empty result
    /// alone does not tell a missing row from an empty id.
    /// </summary>
    public string getId(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["id"];
    }
    /// <summary>
    /// Numeric columns are converted to double and then narrowed to float, so whole numbers stay
    /// exact only up to 16,777,216; for example, 16,777,217 is returned as 16,777,216. A missing
    /// row yields 0, the same as a stored zero.
    /// </summary>
    public float getId_num(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["id_num"];
    }
    public string getMonstart_id(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["monstart_id"];
    }
    public string getClass_name(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["class_name"];
    }
    /// <summary>
    /// The model offset, scale and touch values are each read by a separate getter, so positioning
    /// a model costs one row lookup per call. A key with no row gives 0 for each of them, including
    /// a scale of 0.
    /// </summary>
    public float getModelOffsetXPos(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelOffsetXPos"];
    }
    public float getModelOffsetYPos(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelOffsetYPos"];
    }
    public float getModelScale(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelScale"];
    }
    public float getModelTouchOffsetYPos(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelTouchOffsetYPos"];
    }
    public float getModelTouchRadius(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelTouchRadius"];
    }
    public float getModelRotPivotYOffset(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelRotPivotYOffset"];
    }
    /// <summary>
    /// The minimum and maximum rotation are two separate columns. Nothing here checks that the
    /// minimum is not greater than the maximum, and both fall back to 0 when the row is missing.
    /// </summary>
    public float getModelXRotMinDeg(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelXRotMinDeg"];
    }
    public float getModelXRotMaxDeg(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["modelXRotMaxDeg"];
    }
    public string getAnimation_table(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["animation_table"];
    }
    public string getAction_node(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["action_node"];
    }
    /// <summary>
    /// weak_rate is narrowed from double to float, so a stored 0.1 comes back as the nearest float,
    /// about 0.100000001.
    /// </summary>
    public float getWeak_rate(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["weak_rate"];
    }
    public float getEmotional_height(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["emotional_height"];
    }
    public float getCollision_height(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["collision_height"];
    }
    public float getCollision_size(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["collision_size"];
    }
    /// <summary>
    /// The state names from idle through dead are plain strings returned as stored. An empty string
    /// means either a missing row or an empty column.
    /// </summary>
    public string getIdle(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["idle"];
    }
    public string getMove(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["move"];
    }
    public string getIdle_weak(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["idle_weak"];
    }
    public string getMove_weak(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["move_weak"];
    }
    public string getRotation_L(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["rotation_L"];
    }
    public string getRotation_R(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["Rotation_R"];
    }
    public string getAppear(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["appear"];
    }
    public string getAttack(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["attack"];
    }
    public string getDamage(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["damage"];
    }
    public string getDead(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["dead"];
    }
    /// <summary>
    /// elemId is numeric in this table and is returned as float, not as a string like id. Callers
    /// comparing it with integers must convert; for example, (int)3.0f gives 3.
    /// </summary>
    public float getElemId(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["elemId"];
    }
    public string getGrowType(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["growType"];
    }
    /// <summary>
    /// Each base stat (atk, def, hp, mov) has a separate Limit column read by its own getter. The
    /// pairs are neither combined nor clamped here.
    /// </summary>
    public float getAtk(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["atk"];
    }
    public float getAtkLimit(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["atkLimit"];
    }
    public float getDef(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["def"];
    }
    public float getDefLimit(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["defLimit"];
    }
    public float getHp(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["hp"];
    }
    public float getHpLimit(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["hpLimit"];
    }
    public float getMov(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["mov"];
    }
    public float getMovLimit(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["movLimit"];
    }
    public float getAtkNum(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["atkNum"];
    }
    public float getMaxContinue(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["maxContinue"];
    }
    public float getContinueInterval(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["continueInterval"];
    }
    public string getUnlockType(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["unlockType"];
    }
    /// <summary>
    /// Array columns return null, not an empty array, when the row is missing, so callers must
    /// check for null before reading elements. unlockIds and unlockAmounts are separate arrays, and
    /// nothing here checks that their lengths match.
    /// </summary>
    public ParameterTable.Array getUnlockIds(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["unlockIds"];
    }
    public ParameterTable.Array getUnlockAmounts(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["unlockAmounts"];
    }
    /// <summary>
    /// Slot unlock levels exist both as an array column and as three numbered scalar columns per
    /// kind (Active1 to 3, Passive1 to 3). Each getter reads only its own column, and none is
    /// derived from another.
    /// </summary>
    public ParameterTable.Array getUnlockLevelActiveSkillSlots(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["unlockLevelActiveSkillSlots"];
    }
    public float getUnlockLevelSkillSlotActive1(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["unlockLevelSkillSlotActive1"];
    }
    public float getUnlockLevelSkillSlotActive2(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["unlockLevelSkillSlotActive2"];
    }
    public float getUnlockLevelSkillSlotActive3(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["unlockLevelSkillSlotActive3"];
    }
    public ParameterTable.Array getUnlockLevelPassiveSkillSlots(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["unlockLevelPassiveSkillSlots"];
    }
    public float getUnlockLevelSkillSlotPassive1(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["unlockLevelSkillSlotPassive1"];
    }
    public float getUnlockLevelSkillSlotPassive2(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["unlockLevelSkillSlotPassive2"];
    }
    public float getUnlockLevelSkillSlotPassive3(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["unlockLevelSkillSlotPassive3"];
    }
    /// <summary>
    /// cutinNames is returned as one string, with no splitting.
    /// </summary>
    public string getCutinNames(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["cutinNames"];
    }
    public string getImageName(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["imageName"];
    }
    /// <summary>
    /// detailImageLeft and detailImageTop are read as float and default to 0 for a missing row.
    /// </summary>
    public float getDetailImageLeft(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["detailImageLeft"];
    }
    public float getDetailImageTop(string key)
    {
        var data = get(key);
        
        return data == null ? 0 : (float)(double)data["detailImageTop"];
    }
    /// <summary>
    /// The voice columns differ in shape. EntryVoice, AttackVoice and DeathCry are arrays (null on
    /// a missing row), while SelectVoice and ReleaseVoice are single strings (empty on a missing
    /// row).
    /// </summary>
    public ParameterTable.Array getEntryVoice(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["EntryVoice"];
    }
    public ParameterTable.Array getAttackVoice(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["AttackVoice"];
    }
    public ParameterTable.Array getDeathCry(string key)
    {
        var data = get(key);
        
        return data == null ? null : (ParameterTable.Array)data["DeathCry"];
    }
    public string getSelectVoice(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["SelectVoice"];
    }
    public string getReleaseVoice(string key)
    {
        var data = get(key);
        
        return data == null ? string.Empty : (string)data["ReleaseVoice"];
    }
}
