/// <summary>
/// Reads four numeric fields from a gvg_exp_condition row by key, each narrowed from double to
/// float, with 0 for a missing row.
/// </summary>
public class Gvg_exp_conditionTableAccessor : TableAccessorCore
{
	public Gvg_exp_conditionTableAccessor()
	{
		reset("gvg_exp_condition.json", "gvg_exp_condition");
	}

	public float getMember(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["member"];
	}

	public float getPercent40(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// The value comes back as stored, with no division by 100 or other scaling.
		return (float)(double)table["percent40"];
	}

	public float getPercent60(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["percent60"];
	}

	public float getGvgWin(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gvgWin"];
	}

}
