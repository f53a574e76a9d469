/*
 * Reads four numeric columns from the rows of one parameter table, keyed by row key; the
 * constructor passes the base class its JSON file name and table name, and each getter looks up
 * its row with get. A missing row reads as 0, and each stored cell must be a boxed double, which
 * is unboxed and narrowed to float.
 */
using UnityEngine;

/// <summary>
/// Attack_rewardbuffTableAccessor
/// </summary>
public class Attack_rewardbuffTableAccessor : TableAccessorCore {
    //_AccessorFunctionGenerate
    public Attack_rewardbuffTableAccessor() {
        reset(
            "attack_rewardbuff.json",
            "attack_rewardbuff");
    }

    //paramgetfunction
    /// <summary>
    /// trophyMin
    /// </summary>
    public float getTrophyMin(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["trophyMin"];
    }
    /// <summary>
    /// trophyMax
    /// </summary>
    public float getTrophyMax(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["trophyMax"];
    }
    /// <summary>
    /// rate
    /// </summary>
    public float getRate(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["rate"];
    }
    /// <summary>
    /// display
    /// </summary>
    public float getDisplay(string key) {
        ParameterTable.Map item = get(key);
        if(item == null) { return 0.0f; }
        return (float)(double)item["display"];
    }

}
