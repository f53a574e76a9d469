/*
 * Reads the monster_selling table from monster_selling.json and returns each numeric column of a
 * keyed row as a float, or 0 when get finds no row.
 */
using System;

public class Monster_sellingTableAccessor : TableAccessorCore
{
	public Monster_sellingTableAccessor()
	{
		reset("monster_selling.json", "monster_selling");
	}

	public System.Single getSellType(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["sellType"];
	}


	public System.Single getLevel(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["level"];
	}


	public System.Single getCoefficient(System.String key)
	{
		var row = get(key);
		if ( row == null ){ return 0.0f; }
		return (System.Single)(double)row["coefficient"];
	}

}
