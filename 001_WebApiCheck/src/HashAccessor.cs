// Typed reading of a decoded JSON object (Hashtable): missing keys or unreadable values give the caller's
// default; numbers may arrive as numbers or as text; nested lists are read as objects keyed "0", "1", ...
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class HashAccessor
{
	private Hashtable hash_;

	public HashAccessor(Hashtable hash)
	{
		hash_ = hash;
	}

	public Hashtable Hashtable
	{
		get { return hash_; }
	}

	public int Count
	{
		get { return (null == hash_) ? 0 : hash_.Count; }
	}

	public bool IsEmpty
	{
		get { return 0 == Count; }
	}

	public ICollection Keys
	{
		get { return (null == hash_) ? (ICollection)new string[0] : hash_.Keys; }
	}

	// The nested object under key; null when there is none (callers test ha["key"] != null).
	public HashAccessor this[string key]
	{
		get { return getHashAccessor(key); }
	}

	public bool hasKey(string key)
	{
		// A null key returns false here instead of reaching Hashtable.ContainsKey, which throws on
		// null.
		return null != hash_ && null != key && hash_.ContainsKey(key);
	}

	private object value(string key)
	{
		return hasKey(key) ? hash_[key] : null;
	}

	public T get<T>(string key)
	{
		object v = value(key);
		// Nothing is converted: a boxed int read as get<long> gives 0, because an int is not a
		// long.
		return (v is T) ? (T)v : default(T);
	}

	public string getString(string key, string defaultValue = null)
	{
		object v = value(key);
		if (null == v)
		{
			return defaultValue;
		}
		string s = v as string;
		// Numbers are formatted with the invariant culture, so 1.5 gives "1.5" whatever the device
		// locale.
		return (null != s) ? s : Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	private static bool toDouble(object v, out double result)
	{
		result = 0.0;
		if (null == v || v is bool)
		{
			return false;
		}
		string s = v as string;
		if (null != s)
		{
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
		}
		if (!(v is IConvertible))
		{
			return false;
		}
		try
		{
			result = Convert.ToDouble(v, CultureInfo.InvariantCulture);
			return true;
		}
		catch (FormatException) { return false; }
		catch (InvalidCastException) { return false; }
	}

	private static bool toLong(object v, out long result)
	{
		result = 0L;
		string s = v as string;
		if (null != s && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
		{
			return true;
		}
		// Integral types up to long are converted exactly here, without passing through double.
		if (v is long || v is int || v is short || v is byte || v is uint || v is sbyte || v is ushort)
		{
			result = Convert.ToInt64(v, CultureInfo.InvariantCulture);
			return true;
		}
		double d;
		if (!toDouble(v, out d))
		{
			return false;
		}
		// Fractions are cut toward zero.
		result = (long)d;
		return true;
	}

	public int getInt(string key, int defaultValue = 0)
	{
		long l;
		return toLong(value(key), out l) ? (int)l : defaultValue;
	}

	public long getLong(string key, long defaultValue = 0L)
	{
		long l;
		return toLong(value(key), out l) ? l : defaultValue;
	}

	public float getFloat(string key, float defaultValue = 0f)
	{
		double d;
		return toDouble(value(key), out d) ? (float)d : defaultValue;
	}

	public double getDouble(string key, double defaultValue = 0.0)
	{
		double d;
		return toDouble(value(key), out d) ? d : defaultValue;
	}

	public bool getBool(string key, bool defaultValue = false)
	{
		object v = value(key);
		if (v is bool)
		{
			return (bool)v;
		}
		string s = v as string;
		if (null != s)
		{
			bool b;
			if (bool.TryParse(s, out b))
			{
				return b;
			}
		}
		double d;
		// Numbers and numeric text count as true when they are not zero, so 0 or "0" gives false
		// and "1" gives true. Text such as "yes" falls back to the default.
		return toDouble(v, out d) ? (0.0 != d) : defaultValue;
	}

	// The object under key, or a list turned into an object keyed by index text; null for anything else.
	public Hashtable getHash(string key, Hashtable defaultValue = null)
	{
		object v = value(key);
		Hashtable hash = v as Hashtable;
		if (null != hash)
		{
			return hash;
		}
		IList list = v as IList;
		if (null == list)
		{
			return defaultValue;
		}
		// A list [a, b] becomes {"0": a, "1": b}. The table is new on every call, so writing to it
		// leaves the list unchanged.
		hash = new Hashtable();
		for (int i = 0; i < list.Count; ++i)
		{
			hash[i.ToString(CultureInfo.InvariantCulture)] = list[i];
		}
		return hash;
	}

	public HashAccessor getHashAccessor(string key, HashAccessor defaultValue = null)
	{
		Hashtable hash = getHash(key);
		return (null == hash) ? defaultValue : new HashAccessor(hash);
	}

	public ArrayList getArray(string key, ArrayList defaultValue = null)
	{
		object v = value(key);
		ArrayList array = v as ArrayList;
		if (null != array)
		{
			return array;
		}
		ICollection collection = v as ICollection;
		// Dictionaries are turned away, so a nested object is not returned as an array of
		// DictionaryEntry items.
		if (null == collection || v is IDictionary)
		{
			return defaultValue;
		}
		return new ArrayList(collection);
	}

	public List<string> getKeyList()
	{
		List<string> list = new List<string>();
		foreach (object key in Keys)
		{
			list.Add(key.ToString());
		}
		return list;
	}

	// Keys in numeric order ("2" before "10"); keys that are not numbers follow in ordinal order.
	public List<string> getSortedIntStringKeys()
	{
		List<string> list = getKeyList();
		// For example, "10", "a", "2", "-1" sorts to "-1", "2", "10", "a".
		list.Sort(delegate(string x, string y) {
			long a, b;
			bool na = long.TryParse(x, NumberStyles.Integer, CultureInfo.InvariantCulture, out a);
			bool nb = long.TryParse(y, NumberStyles.Integer, CultureInfo.InvariantCulture, out b);
			if (na && nb)
			{
				return a.CompareTo(b);
			}
			if (na != nb)
			{
				return na ? -1 : 1;
			}
			return string.CompareOrdinal(x, y);
		});
		return list;
	}
}
