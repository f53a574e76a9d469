/// <summary>
/// Reads a guild_building_grade row by key and returns its string id or one of six numeric fields
/// narrowed from double to float; each getter repeats the get lookup on its own.
/// </summary>
public class Guild_building_gradeTableAccessor : TableAccessorCore
{
	public Guild_building_gradeTableAccessor()
	{
		reset("guild_building_grade.json", "guild_building_grade");
	}

	public string getId(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["id"];
	}

	public float getMax_grade(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// A missing row also returns 0 here, so a missing row cannot be told apart from a row that
		// stores a max grade of 0.
		return (float)(double)table["max_grade"];
	}

	public float getMax_send_yell(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["max_send_yell"];
	}

	public float getMax_request_yell(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["max_request_yell"];
	}

	public float getGvg_mana(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gvg_mana"];
	}

	public float getGvg_gold(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gvg_gold"];
	}

	public float getGvg_gran(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gvg_gran"];
	}

}
