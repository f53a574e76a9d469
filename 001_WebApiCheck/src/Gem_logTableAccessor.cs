/// <summary>
/// Reads string fields of a gem_log row by key, returning an empty string when get finds no row.
/// </summary>
public class Gem_logTableAccessor : TableAccessorCore
{
	public Gem_logTableAccessor()
	{
		reset("gem_log.json", "gem_log");
	}

	public string getId(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["id"];
	}

	public string getMessage(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["message"];
	}

}
