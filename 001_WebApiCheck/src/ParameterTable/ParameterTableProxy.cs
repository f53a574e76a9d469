// Managed side of the parameter-table reader: decodes a packed table (MessagePack map keyed by CRC32 of names)
// into nodes that Handle, Map, Value and Array reach by pointer, as the native reader's entry points would.
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MessagePack;

/// <summary>
/// Each node is a boxed object held by a GCHandle and passed around as that handle's IntPtr.
/// IntPtr.Zero stands for nil, and target maps it to null so the lookups below fail quietly instead
/// of throwing.
/// </summary>
internal static class ParameterTableProxy
{
	// Kinds of node a pointer can reach; IntPtr.Zero is nil.
	internal enum NodeType
	{
		Nil,
		Boolean,
		Integer,
		Float,
		String,
		Binary,
		Array,
		Map,
	}

	private sealed class Document
	{
		/// <summary>
		/// Holds every node handle taken by alloc during load, so ParameterTable_release can free
		/// them all in one pass.
		/// </summary>
		public readonly List<GCHandle> handles = new List<GCHandle>();
		/// <summary>
		/// Stays IntPtr.Zero when the bytes are empty or the top value is nil. Finds on it then
		/// return false, and Handle.getTable returns null.
		/// </summary>
		public IntPtr root = IntPtr.Zero;
	}

	private sealed class MapNode
	{
		public readonly Dictionary<uint, IntPtr> items = new Dictionary<uint, IntPtr>();
	}

	private sealed class ArrayNode
	{
		public IntPtr[] items;
	}

	private sealed class BinaryNode
	{
		public byte[] bytes;
	}

	// Decodes the bytes and returns the document pointer that ParameterTable_release frees.
	public static IntPtr ParameterTable_load(byte[] bytes)
	{
		Document document = new Document();
		if (null != bytes && 0 < bytes.Length)
		{
			MessagePackReader reader = new MessagePackReader(new ReadOnlyMemory<byte>(bytes));
			document.root = readNode(ref reader, document);
		}
		// The document's own handle is not in the handles list. Release frees it separately, after
		// the node handles.
		return GCHandle.ToIntPtr(GCHandle.Alloc(document));
	}

	public static void ParameterTable_release(IntPtr documentPtr)
	{
		// After this call, every node pointer handed out from the document refers to a freed
		// handle and must not be used.
		GCHandle handle = GCHandle.FromIntPtr(documentPtr);
		Document document = (Document)handle.Target;
		foreach (GCHandle h in document.handles)
		{
			h.Free();
		}
		document.handles.Clear();
		document.root = IntPtr.Zero;
		handle.Free();
	}

	public static IntPtr ParameterTable_root(IntPtr documentPtr)
	{
		return ((Document)GCHandle.FromIntPtr(documentPtr).Target).root;
	}

	public static NodeType ParameterTable_type(IntPtr node)
	{
		if (IntPtr.Zero == node)
		{
			return NodeType.Nil;
		}
		// The kind comes from the runtime type of the boxed target. Boxed long and ulong values
		// match none of the checks and land on Integer.
		object target = GCHandle.FromIntPtr(node).Target;
		if (target is MapNode) { return NodeType.Map; }
		if (target is ArrayNode) { return NodeType.Array; }
		if (target is BinaryNode) { return NodeType.Binary; }
		if (target is string) { return NodeType.String; }
		if (target is bool) { return NodeType.Boolean; }
		if (target is double || target is float) { return NodeType.Float; }
		return NodeType.Integer;
	}

	// Looks a key up by its CRC32; IntPtr.Zero when the node is not a map or has no such key.
	public static bool ParameterTable_find(IntPtr map, uint hash, out IntPtr value)
	{
		value = IntPtr.Zero;
		// A nil or non-map pointer gives null here, so the find returns false with value left at
		// IntPtr.Zero.
		MapNode node = target(map) as MapNode;
		return null != node && node.items.TryGetValue(hash, out value);
	}

	public static int ParameterTable_mapSize(IntPtr map)
	{
		MapNode node = target(map) as MapNode;
		return (null == node) ? 0 : node.items.Count;
	}

	public static IntPtr ParameterTable_array(IntPtr array, int index)
	{
		// Uses a direct cast, so the caller must pass an array node and an index from 0 to
		// ParameterTable_arraySize minus one.
		ArrayNode node = (ArrayNode)target(array);
		return node.items[index];
	}

	public static int ParameterTable_arraySize(IntPtr array)
	{
		ArrayNode node = target(array) as ArrayNode;
		return (null == node) ? 0 : node.items.Length;
	}

	public static bool ParameterTable_bool(IntPtr node)
	{
		return (bool)target(node);
	}

	public static long ParameterTable_long(IntPtr node)
	{
		object value = target(node);
		// Floats truncate toward zero, so 2.9 gives 2 and -2.9 gives -2. A ulong above
		// long.MaxValue wraps, so 2^64-1 gives -1.
		if (value is double) { return (long)(double)value; }
		if (value is float) { return (long)(float)value; }
		if (value is ulong) { return unchecked((long)(ulong)value); }
		return (long)value;
	}

	public static double ParameterTable_double(IntPtr node)
	{
		object value = target(node);
		if (value is double) { return (double)value; }
		if (value is float) { return (double)(float)value; }
		// A ulong converts as unsigned, so 2^64-1 gives about 1.8e19, not -1.
		if (value is ulong) { return (double)(ulong)value; }
		return (double)(long)value;
	}

	public static string ParameterTable_string(IntPtr node)
	{
		return (string)target(node);
	}

	public static byte[] ParameterTable_binary(IntPtr node)
	{
		return ((BinaryNode)target(node)).bytes;
	}

	private static object target(IntPtr node)
	{
		return (IntPtr.Zero == node) ? null : GCHandle.FromIntPtr(node).Target;
	}

	private static IntPtr alloc(Document document, object value)
	{
		// Every node passes through here, which is what lets release reach each handle.
		GCHandle handle = GCHandle.Alloc(value);
		document.handles.Add(handle);
		return GCHandle.ToIntPtr(handle);
	}

	private static uint readKey(ref MessagePackReader reader)
	{
		// String keys are hashed with CRC32, the same hash that lookups use. Integer keys are
		// taken as hashes already and keep their low 32 bits.
		switch (reader.NextMessagePackType)
		{
		case MessagePackType.String:
			return CRC32.Compute(reader.ReadString());
		default:
			return unchecked((uint)reader.ReadUInt64());
		}
	}

	private static IntPtr readNode(ref MessagePackReader reader, Document document)
	{
		switch (reader.NextMessagePackType)
		{
		case MessagePackType.Nil:
			reader.ReadNil();
			return IntPtr.Zero;
		case MessagePackType.Boolean:
			return alloc(document, reader.ReadBoolean());
		case MessagePackType.Integer:
			// The UInt64 code is read as ulong, so values above long.MaxValue keep their magnitude
			// instead of going through ReadInt64.
			if (MessagePackCode.UInt64 == reader.NextCode)
			{
				return alloc(document, reader.ReadUInt64());
			}
			return alloc(document, reader.ReadInt64());
		case MessagePackType.Float:
			if (MessagePackCode.Float32 == reader.NextCode)
			{
				return alloc(document, reader.ReadSingle());
			}
			return alloc(document, reader.ReadDouble());
		case MessagePackType.String:
			return alloc(document, reader.ReadString());
		case MessagePackType.Binary:
			BinaryNode binary = new BinaryNode();
			ReadOnlySequence<byte>? sequence = reader.ReadBytes();
			// An absent sequence becomes an empty array, so BinaryNode.bytes is never null.
			binary.bytes = sequence.HasValue ? sequence.Value.ToArray() : new byte[0];
			return alloc(document, binary);
		case MessagePackType.Array:
			int count = reader.ReadArrayHeader();
			ArrayNode array = new ArrayNode();
			array.items = new IntPtr[count];
			for (int i = 0; i < count; ++i)
			{
				// Children are read depth-first before their container is allocated. The reader
				// advances through nested values in file order.
				array.items[i] = readNode(ref reader, document);
			}
			return alloc(document, array);
		case MessagePackType.Map:
			int size = reader.ReadMapHeader();
			MapNode map = new MapNode();
			for (int i = 0; i < size; ++i)
			{
				uint key = readKey(ref reader);
				// If two keys hash to the same value, the later entry overwrites the earlier one.
				map.items[key] = readNode(ref reader, document);
			}
			return alloc(document, map);
		default:
			// Other kinds are skipped and read as nil, which keeps the reader aligned on the next
			// value.
			reader.Skip();
			return IntPtr.Zero;
		}
	}
}
