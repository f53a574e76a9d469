/*
 * Extends the pool so that alloc grows it on demand up to a ceiling, instead of returning null
 * once no free object is left, and so it can be topped up to a second target. When no source
 * object is given, objects are built with a U component, while T is the type handed out.
 */
using UnityEngine;

public class FlexibleGameObjectPool<T, U> : GameObjectPool<T> where T : Component where U : Component
{
	private GameObject src_;
	private int capacityMax_;
	private int secondaryCapacity_;

	public void setup(int capacity, int capacityMax, GameObject src, Transform parent, int secondaryCapcity = -1)
	{
		this.setup (capacity, src, parent);
		
		// src_ is stored after the base setup because that path calls the overridden clear, which
		// sets src_ back to null.
		this.src_ = src;
		this.capacityMax_ = capacityMax;
		this.secondaryCapacity_ = secondaryCapcity;
	}

	public void beginProgressSetup(int capacityMax,	GameObject src, Transform parent)
	{
		base.beginProgressSetup (parent);
		
		this.src_ = src;
		this.capacityMax_ = capacityMax;
	}

	public void beginProgressSetup(int capacityMax, GameObject src, Transform parent, int secondaryCapacity)
	{
		base.beginProgressSetup (parent);
		
		this.src_ = src;
		this.capacityMax_ = capacityMax;
		this.secondaryCapacity_ = secondaryCapacity;
	}
	/// <summary>
	/// キャパシティ増加
	/// </summary>
	public void addCapacityProgress(int localCount)
	{		
		this.addCapacity<U>(localCount, this.src_);
	}

	public override void clear ()
	{
		base.clear ();
		this.src_ = null;
	}
	
	/// <summary>
	/// プールから比較用要素を取得して有効にする
	/// </summary>
	/// <returns>プールされている利用可能なオブジェクト</returns>
	public override T alloc()
	{
		// 切れてはいけない！？
		if (this.FreeArray.Count <= 0) {
			// The pool grows by its current capacity, doubling it, but never past capacityMax_:
			// capacity 8 with a max of 20 adds 8, and capacity 16 adds 4. At the ceiling it adds
			// nothing, so base.alloc returns null; an empty pool adds 1.
			int n = Mathf.Min (this.capacityMax_ - this.Capacity, 
			                   this.Capacity > 0 ? this.Capacity : 1);
			
			this.addCapacity<U>(n, this.src_);
		}

		return base.alloc ();
	}

	public bool IsNeedExpand()
	{
		// With the default secondary capacity of -1, this is false.
		return this.Capacity < this.secondaryCapacity_;
	}

	public void forceExpand()
	{
		if(this.IsNeedExpand() == true) {
			this.addCapacityProgress(this.secondaryCapacity_ - this.Capacity);
		}
	}
}

public class FlexibleGameObjectPool<T> : FlexibleGameObjectPool<T, T> where T : Component
{
};
