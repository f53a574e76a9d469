// A map node of a parameter table (a section or a row): values are found by the CRC32 of their name.
using System;

namespace ParameterTable
{
	public sealed class Map
	{
		private Handle handle_;
		private IntPtr map_;

		public Map(Handle handle, IntPtr val)
		{
			this.handle_ = handle;
			this.map_ = val;
		}

		public int Count
		{
			get { return ParameterTableProxy.ParameterTable_mapSize(this.map_); }
		}

		public bool ContainsKey(string key)
		{
			IntPtr value;
			return ParameterTableProxy.ParameterTable_find(this.map_, CRC32.Compute(key), out value);
		}

		public bool TryGetValue(string key, out Value value)
		{
			IntPtr node;
			if (!ParameterTableProxy.ParameterTable_find(this.map_, CRC32.Compute(key), out node))
			{
				value = null;
				return false;
			}
			value = new Value(this.handle_, node);
			return true;
		}

		// A missing key gives a nil Value; converting it to anything but string or Map throws.
		public Value this[string key]
		{
			get
			{
				IntPtr node;
				ParameterTableProxy.ParameterTable_find(this.map_, CRC32.Compute(key), out node);
				return new Value(this.handle_, node);
			}
		}
	}
}
