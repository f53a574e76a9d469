/*
 * Wraps one parameter table loaded through the TableAccessor singleton and reads typed values from
 * it by row key and column id. reset loads a file, keeps its handle and picks the entry under a
 * root key as the row map. get finds a row there, and each typed getter reads one column from that
 * row, falling back to a default value. A one-entry cache remembers the last row fetched, while
 * release drops everything and asks the singleton to unload the file.
 */
using UnityEngine;
using System;
using System.Collections;

public class TableAccessorCore : ITableAccessorReleasable
{
	/// <summary>
	/// Handle for the whole loaded file; Keys reads from it, and release checks it to tell whether
	/// anything is loaded.
	/// </summary>
	private object tableRoot_;
	/// <summary>
	/// Either the row map picked by the root key or the Hashtable passed to reset; get and
	/// ContainsKey use it only when it is a ParameterTable.Map.
	/// </summary>
	private object table_;
	/// <summary>
	/// Row last returned by get, valid for lastKey_.
	/// </summary>
	private object cache_;
	private string lastKey_;
	/// <summary>
	/// Kept so release can unload the same file.
	/// </summary>
	private string filename_;
	private int count_;

	/// <summary>
	/// Returns the key itself when the row exists, or an empty string otherwise; id and index are
	/// not read.
	/// </summary>
	protected string GetId(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return string.Empty;
		}
		
		return key;
	}

	protected bool GetBool(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return false;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return false;
        }
	
		return (bool)v;
	}

	protected string GetString(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return string.Empty;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return string.Empty;
        }
	
		return (string)v;
	}

	protected int GetInt(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return 0;
		}

        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return 0;
        }
	
		return (int)v;
	}

	protected long GetLong(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return 0L;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return 0L;
        }
	
		return (long)v;
	}
	
	protected ulong GetUlong(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return 0UL;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return 0UL;
        }
	
		// The value is read as long, then converted to ulong.
		return (ulong)(long)v;
	}

	protected float GetFloat(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return 0f;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return 0f;
        }
	
		return (float)v;
	}

	protected double GetDouble(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return 0.0;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return 0.0;
        }
	
		return (double)v;
	}

	/// <summary>
	/// Unlike the other getters, a missing row gives null while a missing column gives a new empty
	/// array.
	/// </summary>
	protected ParameterTable.Array GetArray(string key, string id, int index = 0)
	{
		ParameterTable.Map pmap = get(key);
		if (pmap == null)
		{
			return null;
		}
        ParameterTable.Value v;
        if (!pmap.TryGetValue(id, out v)) {
            return new ParameterTable.Array();
        }
	
		return (ParameterTable.Array)v;
	}

#region -- for SimpleTable --
	/// <summary>
	/// Returns the first row key, in Keys order, whose valueKey column equals valueValue as a
	/// string, or null if no row matches.
	/// </summary>
	public string lookupKey(string valueKey, string valueValue)
	{
		if (valueKey == null || valueValue == null || table_ == null) {
			return null;
		}

		string[] tableKeys = Keys;

		foreach (string tableKey in tableKeys) {
			ParameterTable.Map m = get(tableKey);
			if (m.ContainsKey(valueKey) && valueValue == (string)m[valueKey]) {
				return tableKey;
			}
		}

		return null;
	}
#endregion

#region -- disposable --
	~TableAccessorCore()
	{
	}

	/// <summary>
	/// A second call returns early because tableRoot_ is null. filename_ is cleared only after
	/// unload, which needs it, and InstanceOrNull avoids creating the singleton just to unload.
	/// </summary>
	public void release()
	{
		if (tableRoot_ == null) {
			return;
		}

		tableRoot_ = null;
		table_ = null;
		cache_ = null;
		lastKey_ = null;
		count_ = 0;

		TableAccessor instance = TableAccessor.InstanceOrNull;
		if (instance != null) {
			instance.unload(filename_);
		}
		filename_ = null;
	}

	public static void releaseAll()
	{
		SingletonClassCollection.each(delegate(object obj) {
			ITableAccessorReleasable releasable = obj as ITableAccessorReleasable;
			if (releasable != null) {
				releasable.release();
			}
		});
	}
#endregion

#region -- properties --

	public int Count
	{
		get
		{
			return count_;
		}
	}

    protected bool reset(string filename, string rootKey)
    {
        return reset(filename, rootKey, false);
    }

    /// <summary>
    /// Swaps the table without touching the file handle, count or filename, and clears the cache so
    /// get cannot return a row of the previous table.
    /// </summary>
    protected bool reset(Hashtable rootTable_) {
        table_ = rootTable_;
        cache_ = null;
        lastKey_ = null;
        return true;
    }

    public static int getIntFromMap(ParameterTable.Map pmap, string key) {
        if (pmap == null || !pmap.ContainsKey(key)) {
            return 0;
        }

        // The value is read as double and then truncated, so 3.9 gives 3.
        return (int)(double)pmap[key];
    }

    protected bool reset(string filename, string rootKey, bool isResources)
	{
		// Any file this accessor held before is unloaded first.
		release();

		TableAccessor instance = TableAccessor.Instance;
		ParameterTable.Handle table = instance.get2(filename) as ParameterTable.Handle;

		tableRoot_ = table;
		filename_ = filename;
		table_ = table.getTable(rootKey);
		
		ParameterTable.Map m = (table_ as ParameterTable.Map);
		// Count changes only when the root entry is a Map.
		if (m != null)
		{
			count_ = m.Count;
		}

		return true;
	}

	public ParameterTable.Map get(string key)
	{
		if (key == null || table_ == null) {
			return null;
		}

		// Calling get("a") twice does one lookup; a later get("b") replaces the cached row.
		if (lastKey_ == key) {
			return cache_ as ParameterTable.Map;
		}

		ParameterTable.Map table = table_ as ParameterTable.Map;
        ParameterTable.Value v;
        if (table != null && table.TryGetValue(key, out v)) {
            ParameterTable.Map result = (ParameterTable.Map)v;
			cache_ = result;
			lastKey_ = key;
			return result;
			
		}

		return null;
	}

	public string[] Keys
	{
		get
		{
			// Keys come from the file handle, not from table_.
			ParameterTable.Handle root = (tableRoot_ as ParameterTable.Handle);
			return root.Keys;
		}
	}

	public bool ContainsKey(string key)
	{
		if (table_ == null) {
			return false;
		}

		ParameterTable.Map map = (table_ as ParameterTable.Map);
        return map != null && map.ContainsKey(key);
	}
#endregion
}
