/// <summary>
/// Looks up a gem_discount_package row by key and returns one field of it, numbers as float and the
/// label as a string; a missing row gives 0 or an empty string.
/// </summary>
public class Gem_discount_packageTableAccessor : TableAccessorCore
{
	public Gem_discount_packageTableAccessor()
	{
		reset("gem_discount_package.json", "gem_discount_package");
	}

	public float getId(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["id"];
	}

	public float getInfoWin(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["infoWin"];
	}

	public string getLabel(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["label"];
	}

}
