// A fixed set of reusable items made by a factory: alloc moves one from Frees to Actives (in allocation order),
// free and freeAll move them back; FlexibleObjectPool grows it through addCapacity.
using System;
using System.Collections.Generic;

public class ObjectPool<T>
{
	private readonly List<T> actives_ = new List<T>();
	private readonly List<T> frees_ = new List<T>();
	private T defaultItem_;
	private int capacity_;

	public ObjectPool()
	{
	}

	public List<T> Actives
	{
		get { return actives_; }
	}

	public List<T> Frees
	{
		get { return frees_; }
	}

	public int Capacity
	{
		get { return capacity_; }
	}

	// Drops any earlier items and makes capacity new ones; alloc gives defaultItem once all are in use.
	public virtual void setup(int capacity, T defaultItem, Func<int, T> newFunc)
	{
		actives_.Clear();
		frees_.Clear();
		capacity_ = 0;
		defaultItem_ = defaultItem;
		addCapacity(capacity, newFunc);
	}

	// Adds count items, newFunc receiving each one's index in the pool (defaultItem when newFunc is null).
	protected void addCapacity(int count, Func<int, T> newFunc)
	{
		for (int i = 0; i < count; ++i)
		{
			frees_.Add((null != newFunc) ? newFunc(capacity_) : defaultItem_);
			++capacity_;
		}
	}

	public virtual T alloc()
	{
		if (frees_.Count <= 0)
		{
			return defaultItem_;
		}
		int last = frees_.Count - 1;
		T item = frees_[last];
		frees_.RemoveAt(last);
		actives_.Add(item);
		return item;
	}

	public void free(T item)
	{
		if (actives_.Remove(item))
		{
			frees_.Add(item);
		}
	}

	// Hands every active item to onFree (when given), then returns them all to the free list.
	public void freeAll(Action<T> onFree = null)
	{
		T[] actives = actives_.ToArray();
		actives_.Clear();
		foreach (T item in actives)
		{
			if (null != onFree)
			{
				onFree(item);
			}
			frees_.Add(item);
		}
	}
}
