/// <summary>
/// Reads single fields from the gem_convert table row picked by key, after the constructor resets
/// the accessor onto gem_convert.json; a missing row gives 0 instead of an error.
/// </summary>
public class Gem_convertTableAccessor : TableAccessorCore
{
	public Gem_convertTableAccessor()
	{
		reset("gem_convert.json", "gem_convert");
	}

	public float getTarget_type_id(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["target_type_id"];
	}

	public float getValue_min(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["value_min"];
	}

	public float getValue_max(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["value_max"];
	}

	public float getGem_min(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gem_min"];
	}

	public float getGem_max(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gem_max"];
	}

	public double getD(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// Unlike the other getters in this class, this one keeps the full double, with no
		// narrowing to float.
		return (double)table["d"];
	}

}
