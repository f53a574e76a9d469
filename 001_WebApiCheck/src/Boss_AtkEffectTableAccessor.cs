
/// <summary>
/// Reads attack-effect rows and loads nothing in its constructor. setup passes reset the file
/// tableName.json and the fixed second argument table. Each getter falls back to 0 or an empty
/// string when a key has no row.
/// </summary>
public class Boss_AtkEffectTableAccessor : TableAccessorCore
{
	public		Boss_AtkEffectTableAccessor()
	{
	}

	public		void	setup(string tableName)
	{
		base.reset(tableName + ".json", "table");
	}

	public		float	getId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["id"];
	}

	public		string	getMotion(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["motion"];
	}

	public		string	getEffectId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["effectId"];
	}

	public		string	getSoundId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["soundId"];
	}
}
