// One loaded parameter table file: owns the decoded nodes until release, hands out its sections as Maps and
// its row names (the packed "keys" list) as Keys.
using System;

namespace ParameterTable
{
	public sealed class Handle
	{
		private IntPtr document_;
		private string[] keys_;

		public Handle(byte[] bytes)
		{
			this.document_ = ParameterTableProxy.ParameterTable_load(bytes);
		}

		// The section under rootKey as a Map, or null when the file has no such section.
		public object getTable(string rootKey)
		{
			IntPtr table;
			if (!ParameterTableProxy.ParameterTable_find(root(), CRC32.Compute(rootKey), out table)
				|| ParameterTableProxy.NodeType.Map != ParameterTableProxy.ParameterTable_type(table))
			{
				return null;
			}
			return new Map(this, table);
		}

		// Row names in file order, unpacked once from the compressed "keys" entry.
		public string[] Keys
		{
			get
			{
				if (null == this.keys_)
				{
					IntPtr keys;
					if (!ParameterTableProxy.ParameterTable_find(root(), CRC32.Compute("keys"), out keys)
						|| ParameterTableProxy.NodeType.Binary != ParameterTableProxy.ParameterTable_type(keys))
					{
						return new string[0];
					}
					this.keys_ = Decompresser.getKeys(ParameterTableProxy.ParameterTable_binary(keys));
				}
				return this.keys_;
			}
		}

		public void release()
		{
			if (IntPtr.Zero == this.document_)
			{
				return;
			}
			ParameterTableProxy.ParameterTable_release(this.document_);
			this.document_ = IntPtr.Zero;
			this.keys_ = null;
		}

		private IntPtr root()
		{
			return ParameterTableProxy.ParameterTable_root(this.document_);
		}
	}
}
