/// <summary>
/// Reads one field of a guild_amenity row by key, numbers as float and text as string, with 0 or an
/// empty string when no row matches.
/// </summary>
public class Guild_amenityTableAccessor : TableAccessorCore
{
	public Guild_amenityTableAccessor()
	{
		reset("guild_amenity.json", "guild_amenity");
	}

	public float getSortId(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["sortId"];
	}

	public string getValueType(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["valueType"];
	}

}
