/// <summary>
/// Reads one guild_levelup row by key and returns any of fourteen numeric fields as int. Every
/// getter makes its own get call, returns 0 when the row is missing, and converts the stored double
/// by truncating toward zero rather than rounding.
/// </summary>
public class Guild_levelupTableAccessor : TableAccessorCore
{
	public Guild_levelupTableAccessor()
	{
		reset("guild_levelup.json", "guild_levelup");
	}

	public int getLevel(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// The cast drops any fraction, so a stored 2.9 comes back as 2 and -2.9 comes back as -2.
		return (int)(double)table["level"];
	}

	public int getTotal_exp(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// A total above int.MaxValue (2147483647) cannot be held in this int result; in an
		// unchecked context the converted value is unspecified.
		return (int)(double)table["total_exp"];
	}

	public int getMonsAtkRaid(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["monsAtkRaid"];
	}

	public int getMonsDefRaid(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["monsDefRaid"];
	}

	public int getAnimaAtkRaid(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["animaAtkRaid"];
	}

	public int getAnimaDefRaid(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["animaDefRaid"];
	}

	public int getAnimaSkillRaid(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["animaSkillRaid"];
	}

	public int getBonus(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["bonus"];
	}

	public int getCap(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["cap"];
	}

	public int getUnitL(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["unitL"];
	}

	public int getUnitS(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["unitS"];
	}

	public int getRental(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["rental"];
	}

	public int getObstacleGold(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// As in every getter here, a missing key gives 0, so a key with no row and a row storing 0
		// give the same result.
		return (int)(double)table["obstacleGold"];
	}

	public int getObstacleMana(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (int)(double)table["obstacleMana"];
	}

}
