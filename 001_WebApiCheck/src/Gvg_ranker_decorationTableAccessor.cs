/// <summary>
/// Reads a gvg_ranker_decoration row by key and returns its numeric fields narrowed to float and
/// its particle name as a string, with 0 or an empty string for a missing row.
/// </summary>
public class Gvg_ranker_decorationTableAccessor : TableAccessorCore
{
	public Gvg_ranker_decorationTableAccessor()
	{
		reset("gvg_ranker_decoration.json", "gvg_ranker_decoration");
	}

	public float getId(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["id"];
	}

	public float getRank_min(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["rank_min"];
	}

	public float getRank_max(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["rank_max"];
	}

	public string getParticle_name(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["particle_name"];
	}

}
