// The web API's and the tables' packer: JSON-style data to MessagePack bytes and back (MessagePack does the encoding).
using System;
using System.Buffers;
using System.Collections;
using MessagePack;

namespace MsgPack
{
	/// <summary>
	/// Packs dictionaries, lists, strings, numbers, bools and byte arrays. Unpacks into the shapes the JSON decoder gives:
	/// maps become Hashtable, arrays ArrayList, every number double; strings, bools and byte arrays stay as they are.
	/// </summary>
	public class JsonTablePacker
	{
		public byte[] Pack(object data)
		{
			ArrayBufferWriter<byte> buffer = new ArrayBufferWriter<byte>();
			MessagePackWriter writer = new MessagePackWriter(buffer);
			write(ref writer, data);
			writer.Flush();
			return buffer.WrittenSpan.ToArray();
		}

		public object UnpackHashtable(byte[] data)
		{
			MessagePackReader reader = new MessagePackReader(new ReadOnlyMemory<byte>(data));
			return read(ref reader);
		}

		static void write(ref MessagePackWriter writer, object value)
		{
			if (value == null) { writer.WriteNil(); return; }
			string s = value as string;
			if (s != null) { writer.Write(s); return; }
			byte[] bytes = value as byte[];
			if (bytes != null) { writer.Write(new ReadOnlySpan<byte>(bytes)); return; }
			if (value is bool) { writer.Write((bool)value); return; }
			if (value is float) { writer.Write((float)value); return; }
			if (value is double || value is decimal) { writer.Write(Convert.ToDouble(value)); return; }
			if (value is byte || value is ushort || value is uint || value is ulong) { writer.Write(Convert.ToUInt64(value)); return; }
			if (value is sbyte || value is short || value is int || value is long || value is Enum) { writer.Write(Convert.ToInt64(value)); return; }
			IDictionary map = value as IDictionary;
			if (map != null)
			{
				writer.WriteMapHeader(map.Count);
				foreach (DictionaryEntry e in map)
				{
					write(ref writer, e.Key);
					write(ref writer, e.Value);
				}
				return;
			}
			IEnumerable list = value as IEnumerable;
			if (list != null)
			{
				ArrayList items = new ArrayList();
				foreach (object o in list) items.Add(o);
				writer.WriteArrayHeader(items.Count);
				foreach (object o in items) write(ref writer, o);
				return;
			}
			// Anything else goes as its text, as the JSON encoder writes it.
			writer.Write(value.ToString());
		}

		static object read(ref MessagePackReader reader)
		{
			switch (reader.NextMessagePackType)
			{
			case MessagePackType.Nil:
				reader.ReadNil();
				return null;
			case MessagePackType.Boolean:
				return reader.ReadBoolean();
			case MessagePackType.Integer:
				if (reader.NextCode == MessagePackCode.UInt64) return (double)reader.ReadUInt64();
				return (double)reader.ReadInt64();
			case MessagePackType.Float:
				return reader.ReadDouble();
			case MessagePackType.String:
				return reader.ReadString();
			case MessagePackType.Binary:
				return reader.ReadBytes().Value.ToArray();
			case MessagePackType.Array:
			{
				int count = reader.ReadArrayHeader();
				ArrayList list = new ArrayList(count);
				for (int i = 0; i < count; i++) list.Add(read(ref reader));
				return list;
			}
			case MessagePackType.Map:
			{
				int count = reader.ReadMapHeader();
				Hashtable map = new Hashtable(count);
				for (int i = 0; i < count; i++)
				{
					object key = read(ref reader);
					map[key] = read(ref reader);
				}
				return map;
			}
			default:
				return reader.ReadExtensionFormat().Data.ToArray();
			}
		}
	}
}
