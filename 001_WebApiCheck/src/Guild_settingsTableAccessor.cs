/// <summary>
/// Exposes guild-wide settings from guild_settings.json through parameterless getters that each
/// read the row under Keys[0]. Numeric limits come back as float, the edit span as long and two
/// fields as strings; a missing row gives 0 or an empty string.
/// </summary>
public class Guild_settingsTableAccessor : TableAccessorCore
{
	public Guild_settingsTableAccessor()
	{
		reset("guild_settings.json", "guild_settings");
	}

	public string getGuild_tower()
	{
		// Only the first key is used, so these getters never read any further rows in
		// guild_settings; each call repeats the lookup.
		var table = get(Keys[0]);
		if (table == null) return string.Empty;
		return (string)table["guild_tower"];
	}

	public float getSet_up_gold_cost()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		// The double is narrowed to float, which keeps integers exact only up to 16777216, so a
		// cost of 16777217 comes back as 16777216.
		return (float)(double)table["set_up_gold_cost"];
	}

	public float getMax_members()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_members"];
	}

	public float getMin_name_length()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["min_name_length"];
	}

	public float getMax_name_length()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_name_length"];
	}

	public float getMin_description_length()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["min_description_length"];
	}

	public float getMax_description_length()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_description_length"];
	}

	public float getMax_description_lines()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_description_lines"];
	}

	public string getYell_count_reset_time()
	{
		var table = get(Keys[0]);
		if (table == null) return string.Empty;
		return (string)table["yell_count_reset_time"];
	}

	public float getMax_policy_desc_length()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_policy_desc_length"];
	}

	public float getMax_policy_desc_lines()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_policy_desc_lines"];
	}

	public float getMax_announce_length()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_announce_length"];
	}

	public float getMax_announce_lines()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		return (float)(double)table["max_announce_lines"];
	}

	public long getAnnounce_edit_span()
	{
		var table = get(Keys[0]);
		if (table == null) return 0;
		// Unlike the other numeric settings, this value is truncated to long, so a stored 90.7
		// comes back as 90.
		return (long)(double)table["announce_edit_span"];
	}

}
