/*
 * Reads typed fields from the rows of one parameter table, one getter per column, each taking a
 * row key. The constructor passes the base class a JSON file name and a table name through reset,
 * and every getter looks up its row with the inherited get before casting one named cell. When get
 * yields null for a key, each getter returns a neutral value instead: an empty string, 0, or a
 * null array. So a missing row cannot be told apart from a row that holds that value.
 */
using UnityEngine;

/// <summary>
/// Anima_levelupTableAccessor
/// </summary>
public class Anima_levelupTableAccessor : TableAccessorCore {
    //_AccessorFunctionGenerate
    public Anima_levelupTableAccessor() {
        reset(
            "anima_levelup.json",
            "anima_levelup");
    }

    //paramgetfunction
    /// <summary>
    /// type
    /// </summary>
    public string getType(string key) {
        ParameterTable.Map item = get(key);
        // A missing row gives string.Empty rather than null, but this covers only the missing-row
        // case; a stored null cell still comes back as null from the cast below.
        if(item == null) { return string.Empty; }
        return (string)item["type"];
    }
    /// <summary>
    /// level
    /// </summary>
    public float getLevel(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // Unboxing must name the exact boxed type, so the cell has to hold a double; it is unboxed
        // to double and then narrowed to float. A cell holding a boxed int or a string throws
        // InvalidCastException instead of converting.
        return (float)(double)item["level"];
    }
    /// <summary>
    /// chargeCostTypes
    /// </summary>
    public ParameterTable.Array getChargeCostTypes(string key) {
        ParameterTable.Map item = get(key);
        // Unlike the string and float getters, the array getters return null for a missing row, so
        // callers must null-check before reading Count or indexing.
        if(item == null) { return null; }
        return (ParameterTable.Array)item["chargeCostTypes"];
    }
    /// <summary>
    /// chargeCostAmounts
    /// </summary>
    public ParameterTable.Array getChargeCostAmounts(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return null; }
        return (ParameterTable.Array)item["chargeCostAmounts"];
    }
    /// <summary>
    /// chargeTimeCost_seconds
    /// </summary>
    public float getChargeTimeCost_seconds(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        // Uses the same double-to-float unboxing as getLevel; a missing row reads as 0 seconds,
        // the same as a row with no time cost.
        return (float)(double)item["chargeTimeCost_seconds"];
    }
    /// <summary>
    /// upgradeCostTypes
    /// </summary>
    public ParameterTable.Array getUpgradeCostTypes(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return null; }
        return (ParameterTable.Array)item["upgradeCostTypes"];
    }
    /// <summary>
    /// upgradeCostAmounts
    /// </summary>
    public ParameterTable.Array getUpgradeCostAmounts(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return null; }
        return (ParameterTable.Array)item["upgradeCostAmounts"];
    }
    /// <summary>
    /// upgradeTimeCost_seconds
    /// </summary>
    public float getUpgradeTimeCost_seconds(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["upgradeTimeCost_seconds"];
    }
    /// <summary>
    /// upgradeItemId_01
    /// </summary>
    public string getUpgradeItemId_01(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        // The four upgradeItemId/upgradeAmount getter pairs differ only in the numeric suffix of
        // the column they read; a missing row gives an empty id and an amount of 0.
        return (string)item["upgradeItemId_01"];
    }
    /// <summary>
    /// upgradeAmount_01
    /// </summary>
    public float getUpgradeAmount_01(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["upgradeAmount_01"];
    }
    /// <summary>
    /// upgradeItemId_02
    /// </summary>
    public string getUpgradeItemId_02(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        return (string)item["upgradeItemId_02"];
    }
    /// <summary>
    /// upgradeAmount_02
    /// </summary>
    public float getUpgradeAmount_02(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["upgradeAmount_02"];
    }
    /// <summary>
    /// upgradeItemId_03
    /// </summary>
    public string getUpgradeItemId_03(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        return (string)item["upgradeItemId_03"];
    }
    /// <summary>
    /// upgradeAmount_03
    /// </summary>
    public float getUpgradeAmount_03(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["upgradeAmount_03"];
    }
    /// <summary>
    /// upgradeItemId_04
    /// </summary>
    public string getUpgradeItemId_04(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return string.Empty; }
        return (string)item["upgradeItemId_04"];
    }
    /// <summary>
    /// upgradeAmount_04
    /// </summary>
    public float getUpgradeAmount_04(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["upgradeAmount_04"];
    }

}
