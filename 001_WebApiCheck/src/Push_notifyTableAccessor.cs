/*
 * Reads the push_notify table from push_notify.json and returns a row's id and messageId as
 * strings and its categoryId and value1 as floats narrowed from double, with an empty string or 0
 * when get finds no row.
 */
using System;

public class Push_notifyTableAccessor : TableAccessorCore
{
	public Push_notifyTableAccessor()
	{
		reset("push_notify.json", "push_notify");
	}

	public System.String getId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["id"];
	}


	public System.Single getCategoryId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["categoryId"];
	}


	public System.String getMessageId(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["messageId"];
	}


	public System.Single getValue1(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["value1"];
	}

}
