
/// <summary>
/// Reads rows from boss_ai_04.json, which reset loads in the constructor, and has the same columns
/// as the boss_ai_02 accessor. Each getter looks the row up with get and returns 0 or string.Empty
/// when the row is missing. A missing row and a stored zero therefore look the same to callers.
/// </summary>
public class Boss_ai_04TableAccessor : TableAccessorCore
{
	public		Boss_ai_04TableAccessor()
	{
		base.reset("boss_ai_04.json", "boss_ai_04");
	}

	public		float	getId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		// The value must be a double for the cast to succeed. It is then narrowed to float, so a
		// stored 0.1 becomes 0.100000001.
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
		// Only a missing row yields string.Empty. A null column value comes back as null, because
		// casting null to string gives null.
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
