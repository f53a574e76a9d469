/// <summary>
/// Reads numeric fields from a healerAI_param.json row by key, each stored as double and returned
/// as float. Each getter makes its own get call, so reading all eleven fields costs eleven lookups,
/// and a missing row gives 0 for every field.
/// </summary>
public class Healerai_paramTableAccessor : TableAccessorCore
{
	public Healerai_paramTableAccessor()
	{
		reset("healerAI_param.json", "healerAI_param");
	}

	public float getId(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["id"];
	}

	public float getIgnoreHp_max(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// Nothing here checks this value against ignoreHp_min; both are returned exactly as the
		// row stores them.
		return (float)(double)table["ignoreHp_max"];
	}

	public float getIgnoreHp_min(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["ignoreHp_min"];
	}

	public float getIgnoreHp_rate(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// Float narrowing keeps about seven significant digits, so a rate of 0.123456789 comes
		// back near 0.1234568.
		return (float)(double)table["ignoreHp_rate"];
	}

	public float getIgnoreDmg_rate(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["ignoreDmg_rate"];
	}

	public float getIgnoreDmg_min(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["ignoreDmg_min"];
	}

	public float getRiskIgnoreSec(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["riskIgnoreSec"];
	}

	public float getRiskIncreaseSec(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["riskIncreaseSec"];
	}

	public float getRiskBoost_exp(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["riskBoost_exp"];
	}

	public float getRiskScore(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["riskScore"];
	}

	public float getShortRangePriority(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["shortRangePriority"];
	}

}
