/*
 * Reads rows of insert_event_list.json by string key: the sequence id, a raw array of prefabs to
 * preload, the completion type, and numbered completeParam columns read as int, float, string or
 * bool. A missing row gives 0, an empty string, false or null depending on the getter.
 * ContainCompleteParam separates filled parameters from null or empty-string ones.
 */
using UnityEngine;
using System;

public class Insert_event_listTableAccessor : TableAccessorCore
{
    /// <summary>
    /// id 2 yields completeParam2; ids are not zero-padded.
    /// </summary>
    readonly string completeParamColumnFormat_ = "completeParam{0}";

    public Insert_event_listTableAccessor()
    {
        reset("insert_event_list.json", "insert_event_list");
    }

    // get method --- begin ---

    public string getSequenceId(string key)
    {
        var columnMap = get(key);
        if (columnMap == null) { return string.Empty; }
        return (string)columnMap["sequenceId"];
    }

    public ParameterTable.Array getPreLoadPrefabs(string key)
    {
        var columnMap = get(key);
        // Returns the array object held in the row, not a copy, and null for a missing row, so
        // callers must null-check before iterating.
        if (columnMap == null) { return null; }
        return (ParameterTable.Array)columnMap["preLoadPrefabs"];
    }

    public string getCompleteType(string key)
    {
        var columnMap = get(key);
        if (columnMap == null) { return string.Empty; }
        return (string)columnMap["completeType"];
    }

    public int getIntCompleteParam(int id, string key)
    {
        var columnMap = get(key);
        if (columnMap == null) { return 0; }
        // Truncates the stored double toward zero, so 1.7 becomes 1.
        return (int)(double)columnMap[string.Format(completeParamColumnFormat_, id)];
    }

    public float getFloatCompleteParam(int id, string key)
    {
        var columnMap = get(key);
        if (columnMap == null) { return 0; }
        return (float)(double)columnMap[string.Format(completeParamColumnFormat_, id)];
    }

    public string getStringCompleteParam(int id, string key)
    {
        var columnMap = get(key);
        if (columnMap == null) { return string.Empty; }
        return (string)columnMap[string.Format(completeParamColumnFormat_, id)];
    }

    public bool getBoolCompleteParam(int id, string key)
    {
        var columnMap = get(key);
        if (columnMap == null) { return false; }
        return (bool)columnMap[string.Format(completeParamColumnFormat_, id)];
    }

    public bool ContainCompleteParam(int id, string key)
    {
        // key is already a string, so ToString returns it unchanged.
        var columnMap = get(key.ToString());
        if (columnMap != null)
        {
            var value = columnMap[string.Format(completeParamColumnFormat_, id)];
            if (value != null && typeof(System.Nullable) != value.GetType())
            {
                // Present means a non-null, non-string value, including 0 or false, or a string
                // that is not empty.
                if (typeof(string) != value.GetType()) return true;
                else if (string.Empty != (string)value) return true;
            }
        }
        return false;
    }

    // get method ---  end  ---
}
