/*
 * Static helpers for linear min and max search, index-padded assignment, bounds-checked reads and
 * popping from the end of lists.
 */
using System;
using System.Collections.Generic;

public static class ListUtil
{
	/// <summary>
	/// Keeps the earliest of equal elements, because only a strictly smaller comparison replaces
	/// it; an empty list throws on list[0].
	/// </summary>
	public static T getMin<T>( IList<T> list, Comparison<T> compFunc )
	{
		T ret = list[0];
		for ( int i = 1, imax = list.Count; i < imax; ++i )
		{
			var t = list[i];
			if ( compFunc( t, ret ) < 0 )
				ret = t;
		}
		return ret;
	}

	public static T getMax<T>( IList<T> list, Comparison<T> compFunc )
	{
		T ret = list[0];
		for ( int i = 1, imax = list.Count; i < imax; ++i )
		{
			var t = list[i];
			if ( 0 < compFunc( t, ret ) )
				ret = t;
		}
		return ret;
	}

	public static void setOrAdd<T>( List<T> list, int index, T t ) where T : class
	{
		// Appends index+1-Count nulls so the index becomes valid; for example, Count 2 and index 4
		// adds three.
		for ( int i = index + 1 - list.Count; 0 < i; --i )
			list.Add( null );
		list[index] = t;
	}

	public static T safeGet<T>( IList<T> list, int index ) where T : class
	{
		if ( 0 <= index && index < list.Count )
			return list[index];
		return null;
	}

	public static T pop<T>( this IList<T> list )
	{
		var index = list.Count - 1;
		var ret = list[index];
		list.RemoveAt( index );
		return ret;
	}

	public static T safePop<T>( IList<T> list ) where T : class
	{
		// An empty list gives index -1, so null is returned instead of throwing.
		var index = list.Count - 1;
		if ( 0 <= index )
		{
			var ret = list[index];
			list.RemoveAt( index );
			return ret;
		}
		return null;
	}
}
