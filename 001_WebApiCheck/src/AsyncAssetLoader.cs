/*
 * Queues typed asset loads and starts them on the next frame. Each public load call has the
 * matching Impl wrap the work in a deferred action keyed by a CRC32 id, and records that id.
 * Update then offers each recorded id to every Impl, and the one holding it runs the action, which
 * starts an AsyncLoadAsset and passes the result to the callback. An id stays usable with cancel
 * until its load completes.
 */
using UnityEngine;
using System.Collections.Generic;
public class AsyncAssetLoader : MonoBehaviour
{
	/// <summary>
	/// Wraps a possibly null array of loaded objects. Reading past the end, or from a null array,
	/// gives null instead of throwing.
	/// </summary>
	public class ObjectArray
	{
		private Object[] array_;
		public ObjectArray(Object[] ary)
		{
			array_ = ary;
		}
		public Object this[int index]
		{
			get
			{
				if(null == array_ || index >= array_.Length)
				{
					return null;
				}
				return array_[index];
			}
		}
		public int Count
		{
			get
			{
				return (null != array_) ? array_.Length : 0;
			}
		}
		/// <summary>
		/// Matches on name and exact runtime type, so an object whose class derives from T is not
		/// found.
		/// </summary>
		public T find<T>(string name) where T : Object
		{
			if(null == array_)
			{
				return null;
			}
			System.Type t = typeof(T);
			for(int i=0; i<Count; ++i)
			{
				Object o = array_[i];
				if(name == o.name && o.GetType().Equals(t))
				{
					return o as T;
				}
			}
			return null;
		}
	};
	
	
	public class Impl<T> : ImplBase
	{
		public delegate void Callback(T asset);
		private Dictionary<uint, System.Action> queueList_ = 
				new Dictionary<uint, System.Action>();
		private Dictionary<uint, AsyncLoadAsset<T> > loadList_ = 
				new Dictionary<uint, AsyncLoadAsset<T> >();
		public Impl()
		{
		}
		
		/// <summary>
		/// The key mixes the shared static counter with the names and type, so repeated requests
		/// for the same asset get different ids. The action registers in loadList_ only when it
		/// runs. On completion it calls back, clears the asset and removes the entry.
		/// </summary>
		public uint load(string fileName, string assetName, string groupName, bool isAsync, Callback callback)
		{
			string k = counter_g.ToString() + fileName + assetName + groupName + typeof(T).Name;
			counter_g += 1;
			uint ck = CRC32.Compute(k);
			System.Action input = 
				delegate()
				{
					AsyncLoadAsset<T> asset = new AsyncLoadAsset<T>();
					loadList_.Add(ck, asset);
					asset.load(fileName, assetName, groupName, isAsync, 
						delegate(object result)
						{
							callback((T)result);
							asset.clear();
							loadList_.Remove(ck);
						});
				};
			queueList_.Add(ck, input);
			return ck;
		}
		
		/// <summary>
		/// Drops queued actions and cancels loads in progress. It iterates over a copy of the
		/// values, so enumeration stays valid even if loadList_ changes during cancel.
		/// </summary>
		public void clear()
		{
			queueList_.Clear();
			foreach(AsyncLoadAsset<T> asset in new List<AsyncLoadAsset<T> >(loadList_.Values))
			{
				asset.cancel();
			}
			loadList_.Clear();
		}
		/// <summary>
		/// Returns true if the key was still queued or was loading. A queued action is simply
		/// discarded; a load in progress is cancelled.
		/// </summary>
		public bool cancel(uint key)
		{
			bool result = queueList_.Remove(key);
			AsyncLoadAsset<T> asset;
			if(loadList_.TryGetValue(key, out asset))
			{
				asset.cancel();
				result |= loadList_.Remove(key);
			}
			return result;
		}
		/// <summary>
		/// Runs the queued action once and removes it; false means this Impl does not hold the key.
		/// </summary>
		public bool request(uint key)
		{
			System.Action asset = null;
			if(!queueList_.TryGetValue(key, out asset))
			{
				return false;
			}
			asset();
			queueList_.Remove(key);
			return true;
		}
	}
	
	private interface ImplBase
	{
		bool request(uint key);
		bool cancel(uint key);
	}
	
	private static uint counter_g = 0;

	/// <summary>
	/// Filled in Awake with all six loaders; Update offers each id to these.
	/// </summary>
	private ImplBase[] operators_;
	private List<uint> queueIdList_ = new List<uint>();

	Impl<Texture2D> textureLoader_ = new Impl<Texture2D>();
	Impl<GameObject> gameObjectLoader_ = new Impl<GameObject>();
	Impl<AudioClip> soundLoader_ = new Impl<AudioClip>();
	Impl<TextAsset> textLoader_ = new Impl<TextAsset>();
	Impl<Object> objctLoader_ = new Impl<Object>();
	Impl<ObjectArray> objctsLoader_ = new Impl<ObjectArray>();
	
	void Awake()
	{
		operators_ = new ImplBase[]{
			textureLoader_, gameObjectLoader_, soundLoader_, textLoader_,
			objctLoader_, objctsLoader_
		};
	}
	
	public uint load(string fileName, string assetName, string groupName, Impl<Texture2D>.Callback callback)
	{
		uint hash = textureLoader_.load(fileName, assetName, groupName, false, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	public uint load(string fileName, string assetName, string groupName, Impl<GameObject>.Callback callback)
	{
		uint hash = gameObjectLoader_.load(fileName, assetName, groupName, false, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	public uint load(string fileName, string assetName, string groupName, Impl<AudioClip>.Callback callback)
	{
		uint hash = soundLoader_.load(fileName, assetName, groupName, false, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	public uint load(string fileName, string assetName, string groupName, Impl<TextAsset>.Callback callback)
	{
		uint hash = textLoader_.load(fileName, assetName, groupName, false, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	public uint loadObject(string fileName, string assetName, string groupName, Impl<Object>.Callback callback)
	{
		uint hash = objctLoader_.load(fileName, assetName, groupName, false, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	/// <summary>
	/// Loads every object in the file as an ObjectArray, passing an empty asset name.
	/// </summary>
	public uint load(string fileName, string groupName, Impl<ObjectArray>.Callback callback)
	{
		uint hash = objctsLoader_.load(fileName, string.Empty, groupName, false, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	
	/// <summary>
	/// The loadAsync variants differ from load only in passing isAsync true to AsyncLoadAsset.
	/// </summary>
	public uint loadAsync(string fileName, string assetName, string groupName, Impl<Texture2D>.Callback callback)
	{
		uint hash = textureLoader_.load(fileName, assetName, groupName, true, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	public uint loadAsync(string fileName, string assetName, string groupName, Impl<GameObject>.Callback callback)
	{
		uint hash = gameObjectLoader_.load(fileName, assetName, groupName, true, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	public uint loadAsync(string fileName, string assetName, string groupName, Impl<AudioClip>.Callback callback)
	{
		uint hash = soundLoader_.load(fileName, assetName, groupName, true, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	public uint loadAsync(string fileName, string assetName, string groupName, Impl<TextAsset>.Callback callback)
	{
		uint hash = textLoader_.load(fileName, assetName, groupName, true, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	public uint loadObjectAsync(string fileName, string assetName, string groupName, Impl<Object>.Callback callback)
	{
		uint hash = objctLoader_.load(fileName, assetName, groupName, true, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	public uint loadObjectArrayAsync(string fileName, string assetName, string groupName, Impl<ObjectArray>.Callback callback)
	{
		uint hash = objctsLoader_.load(fileName, assetName, groupName, true, callback);
		queueIdList_.Add(hash);
		return hash;
	}
	
	/// <summary>
	/// Dispatches on T to the matching loader; a T that matches no branch leaves every queue
	/// untouched.
	/// </summary>
	public void cancel<T>(uint hash)
	{
		System.Type t = typeof(T);
		if(typeof(Texture2D) == t)
		{
			textureLoader_.cancel(hash);
		}
		else if(typeof(GameObject) == t)
		{
			gameObjectLoader_.cancel(hash);
		}
		else if(typeof(AudioClip) == t)
		{
			soundLoader_.cancel(hash);
		}
		else if(typeof(TextAsset) == t)
		{
			textLoader_.cancel(hash);
		}
		else if(typeof(ObjectArray) == t)
		{
			objctsLoader_.cancel(hash);
		}
	}
	
	/// <summary>
	/// Each recorded id is offered to all loaders: the one holding it starts the load and the
	/// others return false. The list is then cleared, so an id that no loader held is not offered
	/// again.
	/// </summary>
	void Update()
	{
		if(queueIdList_.Count == 0)
		{
			return;
		}
		for(int i=0; i<queueIdList_.Count; ++i)
		{
			uint id = queueIdList_[i];
			foreach(ImplBase op in operators_)
			{
				op.request(id);
			}
		}
		queueIdList_.Clear();
	}
	
	public void clear()
	{
		textureLoader_.clear();
		gameObjectLoader_.clear();
		soundLoader_.clear();
		textLoader_.clear();
		objctLoader_.clear();
		objctsLoader_.clear();
		queueIdList_.Clear();
	}
	
	/// <summary>
	/// True only between a load call and the next Update; loads already started are not counted.
	/// </summary>
	public bool IsLoading
	{
		get
		{
			return (0 < queueIdList_.Count);
		}
	}
}
