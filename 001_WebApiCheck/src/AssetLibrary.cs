/*
 * Caches assets by name through weak references, so stored entries do not keep assets alive. Names
 * are lowercased and hashed with CRC32, which makes lookups case-insensitive.
 */
using System.Collections.Generic;
public class AssetLibrary<T>
{
	private Dictionary<uint, System.WeakReference> library_;
	private uint counter_;
	private uint gcTiming_ = 1024;
	
	public AssetLibrary()
	{
		library_ = new Dictionary<uint, System.WeakReference>();
		clear();
	}
	
	public T find(string key)
	{
		cleanup();
		uint hash = createKey(key);
		System.WeakReference w;
		if(!library_.TryGetValue(hash, out w))
		{
			return default(T);
		}
		if(!w.IsAlive)
		{
			library_.Remove(hash);
			return default(T);
		}
		return (T)w.Target;
	}
	
	/// <summary>
	/// While the entry held under the key is still alive, that asset is returned and the new one is
	/// ignored. The new asset is stored only when the entry is missing or dead.
	/// </summary>
	public T add(string key, T asset)
	{
		cleanup();
		uint hash = createKey(key);
		System.WeakReference w;
		if(!library_.TryGetValue(hash, out w))
		{
            library_.Add(hash, new System.WeakReference(asset));
			return asset;
		}
		T output = (T)w.Target;
		if(!w.IsAlive)
		{
            library_[hash] = new System.WeakReference(asset);
			output = asset;
		}
		return output;
	}
	
	public void clear()
	{
		counter_ = 0;
		library_.Clear();
	}
	
	/// <summary>
	/// Dead entries are swept only on every 1024th find or add call, such as the 1024th and the
	/// 2048th, counted from construction or the last clear.
	/// </summary>
	private void cleanup()
	{
		counter_ += 1;
		if(counter_ % gcTiming_ != 0)
		{
			return;
		}
		List<uint> deleteKeys = new List<uint>();
		foreach(KeyValuePair<uint, System.WeakReference> pair in library_)
		{
			System.WeakReference w = pair.Value as System.WeakReference;
			if(!w.IsAlive)
			{
				deleteKeys.Add(pair.Key);
			}
		}
		foreach(uint key in deleteKeys)
		{
			library_.Remove(key);
		}
	}
	
	private uint createKey(string key)
	{
		return CRC32.Compute(key.ToLower());
	}
};
