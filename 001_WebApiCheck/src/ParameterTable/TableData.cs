/*
 * Wraps one record's key-value map and reads each field by key as a typed value, returning a fixed
 * default instead of reading the map when the key is absent.
 */
using System;
using MsgPack;

namespace ParameterTable {
/**
 * パラメータテーブルの１レコードの値を保持するクラス
 */
public class TableData
{
	private ParameterTable.Map	data;

	public TableData( ParameterTable.Map source){
		data = source;
	}

	/// <summary>
	/// A missing key gives false; the &amp;&amp; stops the cast from running.
	/// </summary>
	public bool getBoolean(string name){
		return data.ContainsKey( name ) && (bool)data[ name ];
	}

	public char getChar(string name){
		// A missing key yields a space character rather than '\0'.
		return data.ContainsKey( name ) ? (char)data[ name ] : ' ';
	}

	public int getInt(string name){
		return data.ContainsKey( name ) ? (System.Int32)data[ name ] : 0;
	}

	public long getLong(string name){
		return data.ContainsKey( name ) ? (System.Int64)data[ name ] : 0L;
	}

	public float getFloat(string name){
		return data.ContainsKey( name ) ? (float)data[ name ] : 0f;
	}

	public double getDouble(string name){
		return data.ContainsKey( name ) ? (double)data[ name ] : 0d;
	}

	public string getString(string name){
		return data.ContainsKey( name ) ? (string)data[ name ] : string.Empty;
	}

	/// <summary>
	/// Unlike getString, a missing key returns null, so callers must check before use.
	/// </summary>
	public ParameterTable.Array getArray(string name){
		return data.ContainsKey( name ) ? (ParameterTable.Array)data[ name ] : null;
	}
}
}
