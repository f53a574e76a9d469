/*
 * Reference-counted cache of tables, keyed by name, that sits in front of TableResources. get,
 * get2 and getResources load a table on first use and add a reference on later calls. unload
 * releases one reference and hands the table back to TableResources when the count reaches zero.
 */
using UnityEngine;
using System.Collections;
using HashtblAccessor = System.Collections.Hashtable;

public class TableAccessor
{
	/// <summary>
	/// テーブルキャッシュ用のクラス
	/// </summary>
	private class TableCache
	{
		public object hashtbl_;

		private int refCount_;

		public TableCache(object value)
		{
			refCount_ = 1;
			hashtbl_ = value;
		}
		~TableCache()
		{
			hashtbl_ = null;
		}

		public int RefCount
		{
			get
			{
				return refCount_;
			}
		}

		public void addRef()
		{
			++refCount_;
		}

		public bool release()
		{
			--refCount_;
			// Returns true once the count reaches zero or below, telling unload to drop the entry.
			return ((refCount_ <= 0) ? true : false);
		}
	}
	private Hashtable tables_ = new Hashtable();

	public static TableAccessor Instance { get { return Singleton<TableAccessor>.Instance; } }

	public static TableAccessor InstanceOrNull { get { return Singleton<TableAccessor>.InstanceOrNull; } }

	public TableAccessor()
	{
	}

	private HashtblAccessor load(string name, bool isResources)
	{
		// The key is the name alone, so get and getResources with the same name share one entry
		// regardless of the isResources flag.
		if (tables_.ContainsKey(name))
		{
			TableCache cache = (TableCache)tables_[name];
			cache.addRef();
			return (HashtblAccessor)cache.hashtbl_;
		}

		HashtblAccessor hashtbl = ServiceLocator<TableResources>.Instance.load(name, isResources);
		if (hashtbl == null)
		{
			// A missing table yields a new empty Hashtable that is not cached, so a later unload
			// of that name does nothing.
			hashtbl = new Hashtable();
			return hashtbl;
		}
		tables_.Add(name, new TableCache(hashtbl));
		return hashtbl;
	}

	private object load2(string name, bool isResources)
	{
		if (tables_.ContainsKey(name))
		{
			TableCache cache = (TableCache)tables_[name];
			cache.addRef();
			return cache.hashtbl_;
		}

		object hashtbl = ServiceLocator<TableResources>.Instance.load2(name, isResources);
		if (hashtbl == null)
		{
			// Unlike load, a missing table here returns null and is not cached.
			return null;
		}
		tables_.Add(name, new TableCache(hashtbl));
		return hashtbl;
	}

	public void unload(string name)
	{
		if (tables_.ContainsKey(name))
		{
			TableCache cache = (TableCache)tables_[name];
			if (!cache.release())
			{
				return;
			}

			object work = cache.hashtbl_;
			cache = null;
			tables_.Remove(name);

			// Dispatch is by exact runtime type: a Hashtable goes to unload, anything else,
			// including a Hashtable subclass, to unload2.
			if (typeof(Hashtable) == work.GetType())
			{
				Hashtable hashtbl = work as Hashtable;
				ServiceLocator<TableResources>.Instance.unload(ref hashtbl);
			}
			else
			{
				ServiceLocator<TableResources>.Instance.unload2(ref work);
			}
		}
	}

	public void clear()
	{
		// Drops every cache entry without calling TableResources.unload for any of them.
		tables_.Clear();
	}

	public HashtblAccessor get(string name)
	{
		return load(name, false);
	}

	public object get2(string name)
	{
		return load2(name, false);
	}

	public HashtblAccessor getResources(string name)
	{
		return load(name, true);
	}
}
