/*
 * Reads rows of an event sequence table whose file is chosen by name, keyed by integer ids that
 * are turned into strings. Each row holds a frame, a command and numbered value columns; the typed
 * getters pick one numbered column by id and return a caller-supplied default when the row is
 * missing. ContainValue reports whether a numbered column holds something other than null or an
 * empty string, and debugCheck logs which of value1 to value12 are null.
 */
using UnityEngine;
using System;

public class InsertEventSequenceTableAccessor : TableAccessorCore
{
    /// <summary>
    /// No zero padding is applied, so id 3 gives value3 and id 10 gives value10.
    /// </summary>
    string valueColumnFormat_ = "value{0}";

    public InsertEventSequenceTableAccessor(string name)
	{
        setup(name);
	}

    /// <summary>
    /// Appends .json to name for the file and always uses the table name table, so the name seq01
    /// reads seq01.json.
    /// </summary>
    public void setup(string name)
    {
        reset(name + ".json", "table");
    }

	// get method --- begin ---

	public float getFrame(int key)
	{
		var columnMap = get(key.ToString());
		if(columnMap == null) { return 0; }
		return (float)(double)columnMap["frame"];
	}

	public string getCommand(int key)
	{
		var columnMap = get(key.ToString());
		if(columnMap == null) { return string.Empty; }
		return (string)columnMap["command"];
	}

    public int getIntValue(int id, int key, int defaultVal = 0)
    {
        var columnMap = get(key.ToString());
        if (columnMap == null) return defaultVal;
        // The int cast truncates toward zero: a stored 2.9 gives 2 and -2.9 gives -2. defaultVal
        // covers only a missing row.
        return (int)(double)columnMap[string.Format(valueColumnFormat_, id)];
    }

    public float getFloatValue(int id, int key, float defaultVal = 0)
    {
        var columnMap = get(key.ToString());
        if (columnMap == null) return defaultVal;
        return (float)(double)columnMap[string.Format(valueColumnFormat_, id)];
    }

    public string getStringValue(int id, int key, string defaultVal = "")
    {
        var columnMap = get(key.ToString());
        if (columnMap == null) return defaultVal;
        return (string)columnMap[string.Format(valueColumnFormat_, id)];
    }

    public bool getBoolValue(int id, int key, bool defaultVal = false)
    {
        var columnMap = get(key.ToString());
        if (columnMap == null) return defaultVal;
        return (bool)columnMap[string.Format(valueColumnFormat_, id)];
    }

    public bool ContainValue(int id, int key)
    {
        var columnMap = get(key.ToString());
        if (columnMap != null)
        {
            var value = columnMap[string.Format(valueColumnFormat_, id)];
            if (value != null && typeof(System.Nullable) != value.GetType())
            {
                // A non-string value such as a number or a bool counts as present even when it is
                // 0 or false; a string counts only when it is non-empty.
                if (typeof(string) != value.GetType()) return true;
                else if (string.Empty != (string)value) return true;
            }
        }
        return false;
    }

    public void debugCheck(int key)
    {
        var columnMap = get(key.ToString());
        if (columnMap == null) return;
        // Checks value1 through value12 only; any column past 12 is not examined.
        for (var i = 1; i <= 12; ++i)
        {
            string targetKey = "value" + i;
            object obj = columnMap[targetKey];
            if (obj == null)
            {
                Debug.LogError(targetKey + " : null");
            }
        }
    }

    // get method ---  end  ---
}
