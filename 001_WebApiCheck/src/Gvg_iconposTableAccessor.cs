/// <summary>
/// Reads numeric fields of a row by key from the table reset onto gvg_iconPos.json, narrowing each
/// to float and returning 0 for a missing row.
/// </summary>
public class Gvg_iconposTableAccessor : TableAccessorCore
{
	public Gvg_iconposTableAccessor()
	{
		reset("gvg_iconPos.json", "gvg_iconPos");
	}

	public float getId(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["id"];
	}

	public float getIconXPos(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["iconXPos"];
	}

	public float getIconYpos(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["iconYpos"];
	}

}
