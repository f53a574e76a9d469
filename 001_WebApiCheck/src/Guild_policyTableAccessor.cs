/// <summary>
/// Returns the msg_id string of a guild_policy row by key, or an empty string when there is no row.
/// </summary>
public class Guild_policyTableAccessor : TableAccessorCore
{
	public Guild_policyTableAccessor()
	{
		reset("guild_policy.json", "guild_policy");
	}

	public string getMsg_id(string key)
	{
		var table = get(key);
		if (table == null) return string.Empty;
		return (string)table["msg_id"];
	}

}
