/*
 * Reads one boss's settings from the rows of one parameter table by row key. These include
 * identity strings (id, name, image name, colour), hit points for the body and four limbs, limb
 * ordinals, and attack and defence. It also reads wait, charge and down timings, each paired with
 * a column suffixed _rand. The constructor passes the JSON file name and table name to the base
 * class, and every getter fetches its row through get and casts one cell. Missing rows give empty
 * strings or 0.
 */
using UnityEngine;

/// <summary>
/// Boss_param_03TableAccessor
/// </summary>
public class Boss_param_03TableAccessor : TableAccessorCore {
    //_AccessorFunctionGenerate
    public Boss_param_03TableAccessor() {
        reset(
            "boss_param_03.json",
            "boss_param_03");
    }

    //paramgetfunction
    /// <summary>
    /// id
    /// </summary>
    public string getId(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        // id, name, bossImgIdName and boss_color are read as strings, so these cells must hold
        // strings; any other stored type throws InvalidCastException at the cast.
        return (string)item["id"];
    }
    /// <summary>
    /// name
    /// </summary>
    public string getName(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        return (string)item["name"];
    }
    /// <summary>
    /// bossImgIdName
    /// </summary>
    public string getBossImgIdName(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        return (string)item["bossImgIdName"];
    }
    /// <summary>
    /// boss_color
    /// </summary>
    public string getBoss_color(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        // The colour is returned exactly as stored; nothing here parses or checks it.
        return (string)item["boss_color"];
    }
    /// <summary>
    /// hp
    /// </summary>
    public float getHp(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // Numeric cells must be boxed doubles: the value is unboxed to double and narrowed to
        // float, so even integral data must be stored as a double for this cast to succeed.
        return (float)(double)item["hp"];
    }
    /// <summary>
    /// leftarm_hp
    /// </summary>
    public float getLeftarm_hp(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftarm_hp"];
    }
    /// <summary>
    /// rightarm_hp
    /// </summary>
    public float getRightarm_hp(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightarm_hp"];
    }
    /// <summary>
    /// leftleg_hp
    /// </summary>
    public float getLeftleg_hp(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftleg_hp"];
    }
    /// <summary>
    /// rightleg_hp
    /// </summary>
    public float getRightleg_hp(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightleg_hp"];
    }
    /// <summary>
    /// leftarm_ordinal
    /// </summary>
    public float getLeftarm_ordinal(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // The arm ordinals are read as floats but the leg ordinals below are read as strings. So
        // the arm cells must hold doubles and the leg cells strings, and reading either with the
        // other's type throws.
        return (float)(double)item["leftarm_ordinal"];
    }
    /// <summary>
    /// rightarm_ordinal
    /// </summary>
    public float getRightarm_ordinal(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightarm_ordinal"];
    }
    /// <summary>
    /// leftleg_ordinal
    /// </summary>
    public string getLeftleg_ordinal(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        // A missing row gives string.Empty here, whereas the arm ordinals give 0, so callers
        // comparing arm and leg ordinals must handle both types and both defaults.
        return (string)item["leftleg_ordinal"];
    }
    /// <summary>
    /// rightleg_ordinal
    /// </summary>
    public string getRightleg_ordinal(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        return (string)item["rightleg_ordinal"];
    }
    /// <summary>
    /// atk
    /// </summary>
    public float getAtk(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["atk"];
    }
    /// <summary>
    /// def
    /// </summary>
    public float getDef(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["def"];
    }
    /// <summary>
    /// after_action_wait
    /// </summary>
    public float getAfter_action_wait(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // Each timing has a base column and a _rand column, read independently by separate calls;
        // a missing row yields 0 for both.
        return (float)(double)item["after_action_wait"];
    }
    /// <summary>
    /// after_action_wait_rand
    /// </summary>
    public float getAfter_action_wait_rand(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["after_action_wait_rand"];
    }
    /// <summary>
    /// idling_wait
    /// </summary>
    public float getIdling_wait(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["idling_wait"];
    }
    /// <summary>
    /// idling_wait_rand
    /// </summary>
    public float getIdling_wait_rand(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["idling_wait_rand"];
    }
    /// <summary>
    /// charge_time
    /// </summary>
    public float getCharge_time(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["charge_time"];
    }
    /// <summary>
    /// charge_time_rand
    /// </summary>
    public float getCharge_time_rand(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["charge_time_rand"];
    }
    /// <summary>
    /// down_time
    /// </summary>
    public float getDown_time(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["down_time"];
    }
    /// <summary>
    /// down_time_rand
    /// </summary>
    public float getDown_time_rand(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["down_time_rand"];
    }
    /// <summary>
    /// cancel_damage
    /// </summary>
    public float getCancel_damage(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // A missing row reads as 0, the same as a stored 0, so the result cannot show whether the
        // key existed.
        return (float)(double)item["cancel_damage"];
    }

}
