/// <summary>
/// Gives the gem value of the gem_for_builder row for a key as a float, or 0 when no row matches.
/// </summary>
public class Gem_for_builderTableAccessor : TableAccessorCore
{
	public Gem_for_builderTableAccessor()
	{
		reset("gem_for_builder.json", "gem_for_builder");
	}

	public float getGem(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gem"];
	}

}
