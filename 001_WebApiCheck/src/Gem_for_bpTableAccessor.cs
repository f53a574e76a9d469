/// <summary>
/// Gives the gem value of the gem_for_bp row for a key as a float, or 0 when no row matches.
/// </summary>
public class Gem_for_bpTableAccessor : TableAccessorCore
{
	public Gem_for_bpTableAccessor()
	{
		reset("gem_for_bp.json", "gem_for_bp");
	}

	public float getGem(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gem"];
	}

}
