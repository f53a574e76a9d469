/********************************************
* 
* アニマの図鑑情報テーブル
* 
********************************************/
using System;

/// <summary>
/// Exposes one row of anima.json per key, with one getter per column; every getter repeats the
/// get(key) lookup and falls back to a type default (string.Empty, 0f, false or null) when no row
/// matches.
/// </summary>
public class AnimaTableAccessor : TableAccessorCore {
	/// <summary>
	/// Static access goes through Singleton&lt;AnimaTableAccessor&gt;.Instance; nothing here stops
	/// other code from calling the public constructor too.
	/// </summary>
	public static AnimaTableAccessor Instance { get { return Singleton<AnimaTableAccessor>.Instance; } }

    /// <summary>
    /// reset receives the file name and a second argument of anima, the same text without the
    /// extension.
    /// </summary>
    public AnimaTableAccessor() : base()
    {
		reset("anima.json", "anima");
    }

    /// <summary>
    /// id is cast straight to string; a cell holding a number instead of text makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public string getId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["id"];
    }
    /// <summary>
    /// menu is a number cell; the value is returned as float with no range check.
    /// </summary>
    public float getMenu(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["menu"];
    }
    public string getGrowType(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["growType"];
    }
    /// <summary>
    /// imgId is kept as a number, so it arrives as float rather than string; whole-number ids up to
    /// 16777216 convert exactly.
    /// </summary>
    public float getImgId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["imgId"];
    }
    /// <summary>
    /// nameIdName is read as text; an empty result can mean either a missing row or a stored empty
    /// string.
    /// </summary>
    public string getNameIdName(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["nameIdName"];
    }
    public string getFlaoverIdName(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["flaoverIdName"];
    }
    /// <summary>
    /// element, element1 and element2 are three separate columns read the same way; this getter
    /// does not combine or fall back between them.
    /// </summary>
    public string getElement(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["element"];
    }
    /// <summary>
    /// Unboxing must target double first because a boxed double cannot be unboxed straight to
    /// float; (float)map["damage"] alone would throw.
    /// </summary>
    public float getDamage(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["damage"];
    }
    /// <summary>
    /// A stored effectSecond of 1.1 is returned as about 1.10000002 after the double-to-float
    /// narrowing.
    /// </summary>
    public float getEffectSecond(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["effectSecond"];
    }
    /// <summary>
    /// rangeTypeId is returned as float; whole-number codes up to 16777216 survive the conversion
    /// exactly, so == comparison against an int is reliable in that range.
    /// </summary>
    public float getRangeTypeId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["rangeTypeId"];
    }
    public float getAtkTypeId(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["atkTypeId"];
    }
    /// <summary>
    /// unlockType is text, while unlockIds and unlockAmounts below are arrays that return null
    /// rather than empty on a missing row.
    /// </summary>
    public string getUnlockType(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["unlockType"];
    }
    /// <summary>
    /// Returns null, not an empty array, for a missing row; the element types inside are not
    /// checked here.
    /// </summary>
    public ParameterTable.Array getUnlockIds(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return null;
		}
        return (ParameterTable.Array)map["unlockIds"];
    }
    /// <summary>
    /// unlockAmounts is a separate column from unlockIds; nothing here checks that the two arrays
    /// have the same length.
    /// </summary>
    public ParameterTable.Array getUnlockAmounts(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return null;
		}
        return (ParameterTable.Array)map["unlockAmounts"];
    }
    /// <summary>
    /// grades follows the same null-on-missing rule as the other array getters, so iterate only
    /// after a null check.
    /// </summary>
    public ParameterTable.Array getGrades(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return null;
		}
        return (ParameterTable.Array)map["grades"];
    }
    public string getEffectName(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["effectName"];
    }
    /// <summary>
    /// assetName returns string.Empty for an unknown key; a null result is possible only if the
    /// cell itself holds null.
    /// </summary>
    public string getAssetName(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["assetName"];
    }
    /// <summary>
    /// A missing row gives 0f, which is indistinguishable from a stored cutinLevel of 0.
    /// </summary>
    public float getCutinLevel(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["cutinLevel"];
    }
    /// <summary>
    /// maxContinue and continueInterval are read independently; no relation between them is checked
    /// here.
    /// </summary>
    public float getMaxContinue(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["maxContinue"];
    }
    public float getContinueInterval(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["continueInterval"];
    }
    public string getElement1(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["element1"];
    }
    public string getElement2(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return string.Empty;
		}
        return (string)map["element2"];
    }
    /// <summary>
    /// From here the table holds _min/_max column pairs; each getter reads one column, and no check
    /// is made that min does not exceed max.
    /// </summary>
    public float getHp_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["hp_min"];
    }
    public float getHp_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["hp_max"];
    }
    public float getMove_speed_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["move_speed_min"];
    }
    public float getMove_speed_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["move_speed_max"];
    }
    public float getAttack_wait_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attack_wait_min"];
    }
    public float getAttack_wait_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attack_wait_max"];
    }
    public float getAttackNear_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attackNear_min"];
    }
    public float getAttackNear_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attackNear_max"];
    }
    public float getAttackFar_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attackFar_min"];
    }
    public float getAttackFar_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attackFar_max"];
    }
    /// <summary>
    /// range_min and range_max share the rule of all pairs here: 0f for an unknown key, so an
    /// absent anima looks like a zero range.
    /// </summary>
    public float getRange_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["range_min"];
    }
    public float getRange_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["range_max"];
    }
    public float getDamageArea_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["damageArea_min"];
    }
    public float getDamageArea_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["damageArea_max"];
    }
    /// <summary>
    /// attack_min and attack_max narrow to float, so values beyond 16777216 lose their last digits,
    /// e.g. 16777217 returns as 16777216.
    /// </summary>
    public float getAttack_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attack_min"];
    }
    public float getAttack_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["attack_max"];
    }
    /// <summary>
    /// Four nockback_attack columns follow (ratio and force, each with min and max); each returns
    /// 0f for an unknown key.
    /// </summary>
    public float getNockback_attack_ratio_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_attack_ratio_min"];
    }
    public float getNockback_attack_ratio_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_attack_ratio_max"];
    }
    public float getNockback_attack_force_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_attack_force_min"];
    }
    public float getNockback_attack_force_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_attack_force_max"];
    }
    public float getCritical_ratio_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["critical_ratio_min"];
    }
    public float getCritical_ratio_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["critical_ratio_max"];
    }
    /// <summary>
    /// Boolean cells are unboxed directly to bool; a missing row returns false, and a cell stored
    /// as a number such as 1 would throw InvalidCastException instead of reading as true.
    /// </summary>
    public bool getIs_penetrable(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return false;
		}
        return (bool)map["is_penetrable"];
    }
    /// <summary>
    /// defense_min and defense_max follow the same min/max pattern as the hp and attack pairs.
    /// </summary>
    public float getDefense_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["defense_min"];
    }
    public float getDefense_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["defense_max"];
    }
    /// <summary>
    /// The nockback_defense columns mirror the nockback_attack ones above, with the same 0f default
    /// and double-to-float conversion.
    /// </summary>
    public float getNockback_defense_ratio_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_defense_ratio_min"];
    }
    public float getNockback_defense_ratio_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_defense_ratio_max"];
    }
    public float getNockback_defense_force_min(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_defense_force_min"];
    }
    public float getNockback_defense_force_max(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return 0f;
		}
        return (float)(double)map["nockback_defense_force_max"];
    }
    /// <summary>
    /// is_invalid_critical also defaults to false for an unknown key, so a missing anima reads as
    /// if the flag were unset.
    /// </summary>
    public bool getIs_invalid_critical(string key)
    {
        ParameterTable.Map map;
		map = this.get(key);
		if(map == null)
		{
		    return false;
		}
        return (bool)map["is_invalid_critical"];
    }
}
