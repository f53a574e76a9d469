/*
 * Reads the id and sixteen float rates from the rows of one parameter table. The rates form a grid
 * of four limbs (left and right arm and leg) times four grades (crystal, gold, silver, bronze).
 * The constructor passes the JSON file name and table name to the base class, and each getter
 * fetches its row by key through the inherited get before casting one named cell. A missing row
 * gives an empty id or a rate of 0.
 */
using UnityEngine;

/// <summary>
/// Boss_drop_rate_03TableAccessor
/// </summary>
public class Boss_drop_rate_03TableAccessor : TableAccessorCore {
    //_AccessorFunctionGenerate
    public Boss_drop_rate_03TableAccessor() {
        reset(
            "boss_drop_rate_03.json",
            "boss_drop_rate_03");
    }

    //paramgetfunction
    /// <summary>
    /// id
    /// </summary>
    public string getId(string key) {
        ParameterTable.Map item = get(key);
        // An empty id is returned for a missing row, so an empty result cannot show whether the
        // key was absent or the id column held an empty string.
        if(item == null) { return string.Empty; }
        // The row is already selected by key, so this returns the id column's content, which need
        // not equal the key passed in.
        return (string)item["id"];
    }
    /// <summary>
    /// leftarm_crystal_rate
    /// </summary>
    public float getLeftarm_crystal_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // The cell must hold a boxed double: the unbox names double exactly, then the value is
        // narrowed to float, so a boxed int throws InvalidCastException rather than converting.
        return (float)(double)item["leftarm_crystal_rate"];
    }
    /// <summary>
    /// rightarm_crystal_rate
    /// </summary>
    public float getRightarm_crystal_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightarm_crystal_rate"];
    }
    /// <summary>
    /// leftleg_crystal_rate
    /// </summary>
    public float getLeftleg_crystal_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftleg_crystal_rate"];
    }
    /// <summary>
    /// rightleg_crystal_rate
    /// </summary>
    public float getRightleg_crystal_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightleg_crystal_rate"];
    }
    /// <summary>
    /// leftarm_gold_rate
    /// </summary>
    public float getLeftarm_gold_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // The gold, silver and bronze getters repeat the crystal pattern for each limb; a missing
        // row reads as 0 for every one of them, so callers that sum or compare rates see an
        // all-zero row.
        return (float)(double)item["leftarm_gold_rate"];
    }
    /// <summary>
    /// rightarm_gold_rate
    /// </summary>
    public float getRightarm_gold_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightarm_gold_rate"];
    }
    /// <summary>
    /// leftleg_gold_rate
    /// </summary>
    public float getLeftleg_gold_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftleg_gold_rate"];
    }
    /// <summary>
    /// rightleg_gold_rate
    /// </summary>
    public float getRightleg_gold_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightleg_gold_rate"];
    }
    /// <summary>
    /// leftarm_silver_rate
    /// </summary>
    public float getLeftarm_silver_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftarm_silver_rate"];
    }
    /// <summary>
    /// rightarm_silver_rate
    /// </summary>
    public float getRightarm_silver_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightarm_silver_rate"];
    }
    /// <summary>
    /// leftleg_silver_rate
    /// </summary>
    public float getLeftleg_silver_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftleg_silver_rate"];
    }
    /// <summary>
    /// rightleg_silver_rate
    /// </summary>
    public float getRightleg_silver_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightleg_silver_rate"];
    }
    /// <summary>
    /// leftarm_bronze_rate
    /// </summary>
    public float getLeftarm_bronze_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftarm_bronze_rate"];
    }
    /// <summary>
    /// rightarm_bronze_rate
    /// </summary>
    public float getRightarm_bronze_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rightarm_bronze_rate"];
    }
    /// <summary>
    /// leftleg_bronze_rate
    /// </summary>
    public float getLeftleg_bronze_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["leftleg_bronze_rate"];
    }
    /// <summary>
    /// rightleg_bronze_rate
    /// </summary>
    public float getRightleg_bronze_rate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // The narrowing rounds to float precision; for example, a stored 0.1 becomes the nearest
        // float, about 0.100000001.
        return (float)(double)item["rightleg_bronze_rate"];
    }

}
