
/// <summary>
/// Reads rows from boss_ai_02.json, which reset loads in the constructor, and exposes each column
/// as a float or a string by row key. Each getter fetches the row with get and returns 0 or
/// string.Empty when the row is missing, so callers cannot tell a missing row from a stored zero.
/// </summary>
public class Boss_ai_02TableAccessor : TableAccessorCore
{
	public		Boss_ai_02TableAccessor()
	{
		base.reset("boss_ai_02.json", "boss_ai_02");
	}

	public		float	getId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		// The cast requires the value to be a double, which is then narrowed to float. A stored
		// 0.1, for example, becomes the nearest float, 0.100000001.
		return (float)(double)pair["id"];
	}

	public		float	getRange(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["range"];
	}

	public		float	getHpRate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["hpRate"];
	}

	public		float	getPlace(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["place"];
	}

	public		float	getTargetPosition(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["targetPosition"];
	}

	public		float	getFree(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["free"];
	}

	public		string	getMove1(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		// Only a missing row maps to string.Empty. A null column value passes through the cast as
		// null.
		return (string)pair["move1"];
	}

	public		string	getMove2(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["move2"];
	}

	public		string	getMove3(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["move3"];
	}

	public		string	getAction(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["action"];
	}
}
