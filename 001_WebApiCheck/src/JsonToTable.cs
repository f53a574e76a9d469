/*
 * Turns a parsed JSON object, shaped as table name → row key → column name → value, into nested
 * dictionaries keyed by CRC32 hashes of the names. convert stores zlib-compressed, NUL-terminated
 * JSON arrays of the row keys and of the column names, each with its compressed byte length, then
 * the first table's rows under that table's hashed name. Each helper reads the same top dictionary
 * and no state is shared between them.
 */
using Ionic.Zlib;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// ローカルテーブルの生成をデータベースから取ってきたJSONで行う
/// </summary>
public class JsonToTable
{
	/// <summary>
	/// JSONをテーブルに変換
	/// </summary>
	public static object convert( Dictionary<string, object> top )
	{
		Dictionary<uint, object> temp = new Dictionary<uint, object>();

		int bufferSize = 0;
		// bufferSize is reused as the out target, and each length is stored right after its list
		// is built, so the order of these Add calls matters.
		temp.Add( CRC32.Compute( "keys" ), getKeyList( top, out bufferSize ) );
		temp.Add( CRC32.Compute( "keysBufferSize" ), bufferSize );

		temp.Add( CRC32.Compute( "ids" ), getIdList( top, out bufferSize ) );
		temp.Add( CRC32.Compute( "idsBufferSize" ), bufferSize );

		var tableInfo = getTopTable( top );
		// Only the first table in enumeration order is converted, while getKeyList reads row keys
		// from every table.
		temp.Add( CRC32.Compute( tableInfo.Key ), convertTable( top ) );

		return temp;
	}

	/// <summary>
	/// 最初のテーブルを取る
	/// </summary>
	private static KeyValuePair<string, object> getTopTable( Dictionary<string, object> top )
	{
		foreach ( var item in top )
		{
			return item;
		}

		return new KeyValuePair<string, object>( string.Empty, null );
	}



	/// <summary>
	/// テーブルのデータを追加
	/// </summary>
	private static Dictionary<uint, object> convertParam( Dictionary<string, object> top )
	{
		Dictionary<uint, object> temp = new Dictionary<uint, object>();

		foreach ( var item in top )
		{
			// Dictionary.Add throws ArgumentException if two column names hash to the same CRC32
			// value; values are stored as they are.
			temp.Add( CRC32.Compute( item.Key ), item.Value );
		}

		return temp;
	}


	/// <summary>
	/// テーブルを変換
	/// </summary>
	/// <param name="top">JSON</param>
	private static object convertTable( Dictionary<string, object> top )
	{
		Dictionary<uint, object> temp = new Dictionary<uint, object>();

		var tableInfo = getTopTable( top );
		var tableParent = tableInfo.Value as Dictionary<string, object>;

		// tableParent is null if top is empty or its first value is not a string-keyed dictionary,
		// and this foreach then throws NullReferenceException.
		foreach ( var item in tableParent )
		{
			temp.Add( CRC32.Compute( item.Key ), convertParam( item.Value as Dictionary<string, object> ) );
		}

		return temp;
	}


	/// <summary>
	/// キーリストを取る
	/// </summary>
	/// <param name="bufferSize">bufferSize</param>
	private static byte[] getKeyList( Dictionary<string, object> top, out int bufferSize )
	{
		bufferSize = 0;
		string temp = "[";
		string comma = string.Empty;

		foreach ( var item in top )
		{
			var tableInfo = item.Value as Dictionary<string, object>;
			foreach ( var item2 in tableInfo )
			{
				temp += comma + "\"" + item2.Key + "\"";
				comma = ",";
			}
		}
		temp += "]";
		// Example: rows "a" and "b" give the text ["a","b"] followed by a NUL byte before
		// compression.
		byte[] tempByte = Encoding.UTF8.GetBytes( temp + "\0" );

		MemoryStream memoryStream = new MemoryStream();
		// leaveOpen true keeps memoryStream usable after the ZlibStream is disposed, which flushes
		// the last compressed block; so Length is read after the using block and bufferSize equals
		// the returned array's length.
		using ( ZlibStream zipStream = new ZlibStream( memoryStream, Ionic.Zlib.CompressionMode.Compress, true ) )
		{
			zipStream.Write( tempByte, 0, tempByte.Length );
		}
		bufferSize = (int)memoryStream.Length;

		return memoryStream.ToArray();
	}


	/// <summary>
	/// idリストを取る
	/// </summary>
	/// <param name="bufferSize">bufferSize</param>
	private static byte[] getIdList( Dictionary<string, object> top, out int bufferSize )
	{
		bufferSize = 0;

		Dictionary<string, object> data = null;

		foreach ( var item in top )
		{
			var tableInfo = item.Value as Dictionary<string, object>;
			foreach ( var item2 in tableInfo )
			{
				data = item2.Value as Dictionary<string, object>;
				// This break leaves only the inner loop, so with several top-level tables the IDs
				// come from the last table's first row. A table without rows has no IDs.
				break;
			}
		}
		string temp = "[";
		string comma = string.Empty;

		// The IDs are that row's column names, so {"id":1,"name":"x"} gives ["id","name"].
		foreach ( var item in data ?? new Dictionary<string, object>() )
		{
			temp += comma + "\"" + item.Key + "\"";
			comma = ",";
		}
		temp += "]";
		byte[] tempByte = Encoding.UTF8.GetBytes( temp + "\0" );

		MemoryStream memoryStream = new MemoryStream();
		using ( ZlibStream zipStream = new ZlibStream( memoryStream, Ionic.Zlib.CompressionMode.Compress, true ) )
		{
			zipStream.Write( tempByte, 0, tempByte.Length );
		}
		bufferSize = (int)memoryStream.Length;

		return memoryStream.ToArray();
	}


}
