/// <summary>
/// Reads numeric fields of a guild_flag row by key, each narrowed from double to float, giving 0
/// when no row matches.
/// </summary>
public class Guild_flagTableAccessor : TableAccessorCore
{
	public Guild_flagTableAccessor()
	{
		reset("guild_flag.json", "guild_flag");
	}

	public float getImage(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["image"];
	}

	public float getEdge(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["edge"];
	}

}
