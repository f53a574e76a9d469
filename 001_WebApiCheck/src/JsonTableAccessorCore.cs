// ---------------------------------------------
//  JsonTableAccessorCore.cs
// テーブル参照コア
// ---------------------------------------------
using UnityEngine;
using System.Collections;

// コンテンツで目的のテーブルをアクセスするCoreクラス
public class JsonTableAccessorCore {
    //--------------------------------------------------------------------------
    // variable
    //--------------------------------------------------------------------------  
    object table_;
	/// <summary>
	/// These hold the last successful get result and its key, so asking for the same key twice
	/// skips the hashtable search.
	/// </summary>
	object cache_;
	string lastKey_;
	

    //--------------------------------------------------------------------------
    // public
    //--------------------------------------------------------------------------
    public JsonTableAccessorCore()
    {

    }
    //--------------------------------------------------------------------------
    protected bool reset(string filename, string rootKey)
    {
        // This passes isResources false, so the table comes from TableAccessor.get rather than
        // getResources.
        return reset(filename, rootKey, false);
    }
    //--------------------------------------------------------------------------
    protected bool reset(Hashtable table, string rootKey)
    {
        // When rootKey is absent this returns false and keeps whatever table_ already held.
        if(table.Contains(rootKey))
        {
            table_ = table[rootKey];
            return true;
        }
        else
            return false;
    }
    //--------------------------------------------------------------------------
    protected bool reset(string filename, string rootKey, bool isResources)
    {
        TableAccessor accessor = Singleton<TableAccessor>.Instance;
        // isResources chooses between the accessor's getResources and get for the same filename.
        Hashtable table = isResources ? accessor.getResources(filename) : accessor.get(filename);
        return reset(table, rootKey);
    }
    //--------------------------------------------------------------------------
    protected bool reset(Hashtable rootTable_)
    {
        // The given table itself becomes the root with no key lookup, so this overload always
        // reports success.
        table_ = rootTable_;
        return true;
    }
    //--------------------------------------------------------------------------
    public virtual Hashtable get(string key)
    {
        // A null key, or a root that was never set, gives null before any cache check.
        if(key == null || table_ == null)
        {
            return null;
        }
        // A repeat of the previous successful key returns the cached entry without touching
        // table_.
        if(lastKey_ == key)
        {
            return cache_ as Hashtable;
        }
		Hashtable table = table_ as Hashtable;
		if(table.ContainsKey(key))
		{
            // Only hits update the cache; a miss leaves the earlier key and entry in place. An
            // entry that is not a Hashtable is still cached, but it comes back as null.
            cache_ = table[key];
			lastKey_ = key;
			return cache_ as Hashtable;
		}
		return null;
    }
    //--------------------------------------------------------------------------
    // property
    //--------------------------------------------------------------------------
    protected Hashtable Table
    {
        get
        {
            // This is null when the root was set to something other than a Hashtable.
            return table_ as Hashtable;
        }
    }
}
