using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 構造体格納用のハンドルを発行・監視するクラス.
/// <para>
/// 非常に汎用的に作ってある。
/// </para>
/// </summary>
/// <typeparam name="T">構造体の名前.</typeparam>
public class StructPool< T >
{
	#region Constructor

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	/// <param name="count">構造体を格納する領域の数.</param>
	public StructPool(int count)
	{
		this.counter_ = 0;
		this.holders_ = new Holder[ count ];
		this.freeList_ = new List<int>( count );
		this.activeList_ = new List<int>( count );
		for (int i = 0; i < count; ++i)
		{
			this.holders_[ i ] = new Holder();
			// Free indices are pushed in reverse, so issue pops index 0 first.
			this.freeList_.Add( count - 1 - i );
		}
	}

	#endregion

	#region Public Function

	/// <summary>
	/// 保持領域の数を返す.
	/// </summary>
	public int Length { get { return this.holders_.Length; } }

	/// <summary>
	/// 使われている配列の列挙を受け取る.
	/// <para>
	/// 配列の中身はインデックスであり、ハンドルではない.
	/// </para>
	/// </summary>
	public List<int> ActiveList { get { return this.activeList_; } }

	/// <summary>
	/// 内容を破棄する.
	/// </summary>
	public void clear()
	{
		this.freeList_.Clear();
		this.activeList_.Clear();
		for (int i = 0; i < Length; ++i)
		{
			// After clear, indices are pushed ascending, so issue hands out the highest index
			// first.
			this.holders_[ i ].handle = (-1);
			this.freeList_.Add( i );
		}
		this.counter_ = 0;
	}

	/// <summary>
	/// ハンドルを発行する.
	/// </summary>
	/// <returns>ハンドル.</returns>
	public int issue()
	{
		if (this.freeList_.Count == 0)
		{
			return -1;
		}
		// The counter is shifted into the top 16 bits, so a stale handle on a reused slot fails to
		// match, e.g. index 3 at count 2 gives 0x20003.
		++this.counter_;
		int freeListLast = this.freeList_.Count - 1;
		int index = this.freeList_[ freeListLast ];
		//! ハンドルの上位16bitにカウンターを格納
		int handle = (index | ( this.counter_ << 16 ));
		this.freeList_.RemoveAt( freeListLast );
		this.activeList_.Add(index);
		this.holders_[ index ].handle = handle;
		return handle;
	}

	/// <summary>
	/// 割当を解除する.
	/// </summary>
	/// <param name="handle">ハンドル.</param>
	public bool release(int handle)
	{
		int index = this.getIndex( handle );
		if (index == (-1))
		{
			return false;
		}
		// List.Remove makes release linear in the number of active slots.
		this.activeList_.Remove( index );
		this.holders_[ index ].handle = (-1);
		this.freeList_.Add( index );
		return true;
	}

	/// <summary>
	/// ハンドルから構造体を参照するためのクラスを受け取る.
	/// </summary>
	/// <param name="handle">ハンドル.</param>
	/// <returns>ハンドルが内部に持っている保持クラス.</returns>
	public Holder getByHandle(int handle)
	{
		int index = this.getIndex( handle );
		if (index == (-1))
		{
			return null;
		}
		return this.holders_[ index ];
	}
	#endregion

	#region Protected Method

	/// <summary>
	/// ハンドルからインデックスを求める.
	/// <para>
	/// インデックスとはホルダーのことであり、配列の要素数。
	/// </para>
	/// </summary>
	/// <param name="handle">ハンドル.</param>
	/// <returns>インデックス.</returns>
	protected int getIndex(int handle)
	{
		//! 下位16bitがインデックス、ハンドルが一致しなければ無効
		int index = (handle & 0xFFFF);
		// A negative handle keeps a large low-16-bit value, so stale handles fail here; a released
		// slot holds -1 and can never match.
		if (this.holders_.Length <= index || this.holders_[ index ].handle != handle)
		{
			return -1;
		}
		return index;
	}

	#endregion

	#region Protected Variable

	//! 発行クレジット(カウンター)
	protected int counter_;

	//! 支配領域のリスト.
	protected Holder[] holders_;

	//! 未割当のリスト.
	protected List<int> freeList_;

	//! 使われているインデックス配列.
	protected List<int> activeList_;

	#endregion

	#region Holder Class

	/// <summary>
	/// 構造体を参照するためのクラス.
	/// </summary>
	public class Holder
	{
		#region Constructor

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public Holder()
		{
			this.handle = (-1);
		}

		#endregion

		#region Public Variable

		/// <summary>
		/// ハンドル.
		/// </summary>
		public int handle;

		/// <summary>
		/// 参照されている構造体.
		/// </summary>
		public T element;

		#endregion
	}

	#endregion
}
