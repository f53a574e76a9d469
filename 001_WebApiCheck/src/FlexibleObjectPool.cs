/*
 * Makes a pool that grows on demand. When alloc finds no free items, it adds more, roughly
 * doubling capacity but never passing capacityMax, then lets the base pool hand one out.
 */
using UnityEngine;
using System.Linq;
using System;

public class FlexibleObjectPool<T> : ObjectPool<T>
{
	private System.Func<int,T> newFunc_;

	private int capacityMax_;
	
	public FlexibleObjectPool()  {}
	
	public override void setup(
		int				capacity			,
		T				defaultItem			,
		System.Func<int,T> newFunc
		)
	{
		this.setup( capacity, int.MaxValue, defaultItem, newFunc );
	}
	
	public void setup(
		int				capacity			,
		int				capacityMax			,
		T				defaultItem			,
		System.Func<int,T> newFunc
		)
	{
		base.setup( capacity, defaultItem, newFunc );
		this.newFunc_ = newFunc;
		this.capacityMax_ = capacityMax;
	}

	public override T alloc()
	{
		if ( this.Frees.Count <= 0 )
		{
			// Grows by the current capacity, or by 1 when it is zero, clipped to the room left
			// under the cap. For example, capacity 8 with max 12 adds min(4, 8) = 4.
			int localSetup_Capacity = Mathf.Min( this.capacityMax_ - this.Capacity, this.Capacity > 0 ? this.Capacity : 1 );

			this.addCapacity( localSetup_Capacity, newFunc_ );
		}
		return base.alloc();
	}
}
