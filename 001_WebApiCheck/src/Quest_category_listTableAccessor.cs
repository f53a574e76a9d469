/*
 * Reads a quest category list whose file and table name are both the given name. A row's sort
 * comes back as an int, and its name, description and button image id come back as strings.
 */
using System;

public class Quest_category_listTableAccessor : TableAccessorCore
{
	public Quest_category_listTableAccessor(string name)
	{
		setup(name);
	}
	
	public void setup(string name)
	{
		reset(name+".json", name);
	}

	/// <summary>
	/// A missing row gives -1, so a stored sort of 0 stays distinct from it.
	/// </summary>
	public System.Int32 getSort(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return -1; }
		return (System.Int32)(double)row["sort"];
	}


	public System.String getName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["name"];
	}


	public System.String getDesc(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["desc"];
	}


	public System.String getBtnImgIdName(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["btnImgIdName"];
	}

}
