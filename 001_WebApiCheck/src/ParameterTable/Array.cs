/*
 * Wraps a native array handle and reads its elements through ParameterTableProxy, returning each
 * one as a Value tied to the shared Handle. It also converts the elements into typed .NET arrays
 * and tests membership. Count is fetched once and cached, and the converting methods build on
 * createArrayList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ParameterTable
{
	public sealed class Array
	{
		private IntPtr array_;
		private Handle handle_;
		/// <summary>
		/// A value of -1 means the size has not been read from the native side yet.
		/// </summary>
		private int count_ = -1;
		
		public Array( Handle handle, IntPtr val )
		{
			this.handle_ = handle;
			this.array_ = val;
		}

		public Array()
		{
			this.array_ = IntPtr.Zero;
			this.handle_ = null;
		}
		
		public IEnumerator<ParameterTable.Value> GetEnumerator()
		{
			// A default-constructed Array has a zero pointer, so enumeration yields nothing.
			if ( IntPtr.Zero == this.array_ )
			{
				yield break;
			}
			for ( int i = 0, count = this.Count; i < count; ++i )
			{
				yield return new ParameterTable.Value( this.handle_, ParameterTableProxy.ParameterTable_array( this.array_, i ) );
			}
		}
		public ParameterTable.Value this[int i] {
			get {
				// Each access builds a new Value around the native element.
				return new ParameterTable.Value( this.handle_, ParameterTableProxy.ParameterTable_array( this.array_, i ) );
			}
		}
		public int Count {
			get {
				if ( this.count_ < 0 )
				{
					this.count_ = ParameterTableProxy.ParameterTable_arraySize( this.array_ );
				}
				return this.count_;
			}
		}
		/// <summary>
		/// Only primitives and string are accepted, and of the primitives only int, float, double,
		/// long, bool, char and short convert. Any other type returns null.
		/// </summary>
		private ArrayList createArrayList( Type type )
		{
			Type type_str = typeof(string);
			if ( type.IsPrimitive == false && type.Equals( type_str ) == false )
			{
				return( null );
			}
			ArrayList array = new ArrayList();
			// One Value is re-pointed at each element with assign instead of being constructed per
			// element.
			Value value = new Value();
			for ( int i = 0, count = this.Count; i < count; ++i )
			{
				value.assign( this.handle_, ParameterTableProxy.ParameterTable_array( this.array_, i ) );
				if ( type.IsPrimitive )
				{
					if ( type.Equals( typeof(int) ) )
					{
						array.Add( (int)value );
						continue;
					}
					if ( type.Equals( typeof(float) ) )
					{
						array.Add( (float)value );
						continue;
					}
					if ( type.Equals( typeof(double) ) )
					{
						array.Add( (double)value );
						continue;
					}
					if ( type.Equals( typeof(long) ) )
					{
						array.Add( (long)value );
						continue;
					}
					if ( type.Equals( typeof(bool) ) )
					{
						array.Add( (bool)value );
						continue;
					}
					if ( type.Equals( typeof(char) ) )
					{
						array.Add( (char)value );
						continue;
					}
					if ( type.Equals( typeof(short) ) )
					{
						array.Add( (short)value );
						continue;
					}
					return( null );
				}
				array.Add( (string)value );
			}
			return( array );
		}
		public object ToArray( Type type )
		{
			ArrayList array = this.createArrayList( type );
			if ( null == array )
			{
				return( null );
			}
			// ArrayList.ToArray(type) produces a typed array, such as int[] for typeof(int).
			return( array.ToArray( type ) );
		}
		/// <summary>
		/// Converts every element to the key's type, or to the element type for an array key, then
		/// uses IndexOf equality. For example, key 3 matches an element read as int 3. Other key
		/// types give false.
		/// </summary>
		public bool Contains( object key )
		{
			ArrayList array = null;
			Type type = key.GetType();
			if ( type.IsPrimitive )
			{
				array = this.createArrayList( type );
			}
			else if ( key is string )
			{
				array = this.createArrayList( type );
			}
			else if ( type.IsArray )
			{
				array = this.createArrayList( key.GetType().GetElementType() );
			}
			if ( null == array )
			{
				return( false );
			}
			return( 0 <= array.IndexOf( key ) );
		}
	}
}
