// One value of a parameter table, read by explicit conversion: numbers convert between number types, other
// kinds only to their own type (InvalidCastException otherwise); nil reads as a null string or Map. Its text
// (ToString, which the callers take item and building ids by) is the string, number or flag it holds.
using System;

namespace ParameterTable
{
	/// <summary>
	/// A Value is a handle and pointer pair that reads straight from the node on each conversion.
	/// It copies nothing, so it must not be read after its Handle is released.
	/// </summary>
	public sealed class Value
	{
		/// <summary>
		/// Only passed on to the Map and Array it converts to; reads go through value_ alone.
		/// </summary>
		private Handle handle_;
		private IntPtr value_;

		public Value(Handle handle, IntPtr val)
		{
			assign(handle, val);
		}

		public Value()
		{
			this.handle_ = null;
			this.value_ = IntPtr.Zero;
		}

		/// <summary>
		/// Repoints an existing Value at another node without allocating a new one.
		/// </summary>
		public void assign(Handle handle, IntPtr val)
		{
			this.handle_ = handle;
			this.value_ = val;
		}

		private ParameterTableProxy.NodeType type()
		{
			return ParameterTableProxy.ParameterTable_type(this.value_);
		}

		private bool isNumber()
		{
			ParameterTableProxy.NodeType t = type();
			return ParameterTableProxy.NodeType.Integer == t || ParameterTableProxy.NodeType.Float == t;
		}

		private InvalidCastException badCast(string to)
		{
			return new InvalidCastException("parameter table value of type " + type() + " read as " + to);
		}

		/// <summary>
		/// Float nodes are accepted too. They truncate as ParameterTable_long does, so 3.7 read as
		/// int gives 3.
		/// </summary>
		private long toLong()
		{
			if (!isNumber())
			{
				throw badCast("integer");
			}
			return ParameterTableProxy.ParameterTable_long(this.value_);
		}

		private double toDouble()
		{
			if (!isNumber())
			{
				throw badCast("real");
			}
			return ParameterTableProxy.ParameterTable_double(this.value_);
		}

		/// <summary>
		/// int, short and char narrow the long from toLong with plain casts.
		/// </summary>
		public static explicit operator int(Value v) { return (int)v.toLong(); }
		public static explicit operator long(Value v) { return v.toLong(); }
		public static explicit operator short(Value v) { return (short)v.toLong(); }
		public static explicit operator char(Value v) { return (char)v.toLong(); }
		public static explicit operator float(Value v) { return (float)v.toDouble(); }
		public static explicit operator double(Value v) { return v.toDouble(); }

		/// <summary>
		/// Only Boolean nodes convert; an integer 0 or 1 throws.
		/// </summary>
		public static explicit operator bool(Value v)
		{
			if (ParameterTableProxy.NodeType.Boolean != v.type())
			{
				throw v.badCast("bool");
			}
			return ParameterTableProxy.ParameterTable_bool(v.value_);
		}

		public static explicit operator string(Value v)
		{
			// Nil gives null, so a missing key read through the indexer reads as a null string.
			ParameterTableProxy.NodeType t = v.type();
			if (ParameterTableProxy.NodeType.Nil == t)
			{
				return null;
			}
			if (ParameterTableProxy.NodeType.String != t)
			{
				throw v.badCast("string");
			}
			return ParameterTableProxy.ParameterTable_string(v.value_);
		}

		public static explicit operator Array(Value v)
		{
			if (ParameterTableProxy.NodeType.Array != v.type())
			{
				throw v.badCast("array");
			}
			return new Array(v.handle_, v.value_);
		}

		/// <summary>
		/// Numbers are formatted with the current culture. Nil, Binary, Array and Map fall back to
		/// object.ToString, which gives the type name.
		/// </summary>
		public override string ToString()
		{
			switch (type())
			{
			case ParameterTableProxy.NodeType.String:
				return ParameterTableProxy.ParameterTable_string(this.value_);
			case ParameterTableProxy.NodeType.Integer:
				return toLong().ToString();
			case ParameterTableProxy.NodeType.Float:
				return toDouble().ToString();
			case ParameterTableProxy.NodeType.Boolean:
				return ParameterTableProxy.ParameterTable_bool(this.value_).ToString();
			}
			return base.ToString();
		}

		public static explicit operator Map(Value v)
		{
			ParameterTableProxy.NodeType t = v.type();
			if (ParameterTableProxy.NodeType.Nil == t)
			{
				return null;
			}
			if (ParameterTableProxy.NodeType.Map != t)
			{
				throw v.badCast("map");
			}
			return new Map(v.handle_, v.value_);
		}
	}
}
