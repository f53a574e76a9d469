/*
 * Reads the raidboss_difficulty_name table and returns a row's difficulty_namme string, or an
 * empty string when get finds no row.
 */
using System;

public class Raidboss_difficulty_nameTableAccessor : TableAccessorCore
{
	public Raidboss_difficulty_nameTableAccessor()
	{
		reset("raidboss_difficulty_name.json", "raidboss_difficulty_name");
	}

	public System.String getDifficulty_namme(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return string.Empty; }
		return (System.String)row["difficulty_namme"];
	}

}
