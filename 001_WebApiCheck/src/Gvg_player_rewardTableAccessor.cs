/// <summary>
/// Reads four numeric fields from a gvg_player_reward row by key, each stored as double and
/// narrowed to float, returning 0 when the row is missing.
/// </summary>
public class Gvg_player_rewardTableAccessor : TableAccessorCore
{
	public Gvg_player_rewardTableAccessor()
	{
		reset("gvg_player_reward.json", "gvg_player_reward");
	}

	public float getTownPoint(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["townPoint"];
	}

	public float getMana(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["mana"];
	}

	public float getGold(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		// A float keeps integers exact only up to 16777216, so larger amounts may be rounded.
		return (float)(double)table["gold"];
	}

	public float getGran(string key)
	{
		var table = get(key);
		if (table == null) return 0;
		return (float)(double)table["gran"];
	}

}
