/*
 * Reads the one_time_guide table from one_time_guide.json. The list getters build a new List on
 * each call and return an empty one, not null, when get finds no row.
 */
using System;
using System.Collections.Generic;

public class One_time_guideTableAccessor : TableAccessorCore
{
	public One_time_guideTableAccessor()
	{
		reset("one_time_guide.json", "one_time_guide");
	}

	public System.String getType(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["type"];
	}


	public System.String getTitleMsgId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["titleMsgId"];
	}


	public System.Collections.Generic.List<System.String> getBodyMsgIds(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return new List<System.String>(); }
		var ary = (ParameterTable.Array)row["bodyMsgIds"];

		var list = new List<System.String>();
		foreach( var v in ary )
		{
			list.Add((System.String)v);
		}
		return list;
	}


	public System.Collections.Generic.List<System.String> getTextureIds(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return new List<System.String>(); }
		var ary = (ParameterTable.Array)row["textureIds"];

		var list = new List<System.String>();
		foreach( var v in ary )
		{
			// Each number is truncated to int and formatted with at least two digits: 3.0 gives
			// "03", 12.0 gives "12", 4.7 gives "04" and 123.0 gives "123".
			string s = ((int)(double)v).ToString("00");
			list.Add(s);
		}
		return list;
	}

}
