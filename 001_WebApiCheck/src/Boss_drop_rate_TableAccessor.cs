
/// <summary>
/// Wraps one drop-rate table and loads name.json through reset. Each row has sixteen float rates,
/// one for each limb (left or right arm or leg) and tier (crystal, gold, silver or bronze). It also
/// has id and three drop strings. Every getter returns 0.0f or string.Empty when the row is
/// missing.
/// </summary>
public class Boss_drop_rate_TableAccessor : TableAccessorCore
{
	public		Boss_drop_rate_TableAccessor(string name)
	{
		// BossTableAccessor builds one of these per boss, from the drop table name that lookup
		// gives.
		base.reset(name + ".json", name);
	}

	public		string	getId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		// id is read as a string, not as a number.
		return (string)pair["id"];
	}

	public		float	getLeftarm_crystal_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		// Rates are doubles narrowed to float, so 0.35 becomes 0.349999994. No range is enforced,
		// and whatever the table holds is returned.
		return (float)(double)pair["leftarm_crystal_rate"];
	}

	public		float	getRightarm_crystal_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightarm_crystal_rate"];
	}

	public		float	getLeftleg_crystal_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftleg_crystal_rate"];
	}

	public		float	getRightleg_crystal_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightleg_crystal_rate"];
	}

	public		float	getLeftarm_gold_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftarm_gold_rate"];
	}

	public		float	getRightarm_gold_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightarm_gold_rate"];
	}

	public		float	getLeftleg_gold_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftleg_gold_rate"];
	}

	public		float	getRightleg_gold_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightleg_gold_rate"];
	}

	public		float	getLeftarm_silver_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftarm_silver_rate"];
	}

	public		float	getRightarm_silver_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightarm_silver_rate"];
	}

	public		float	getLeftleg_silver_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftleg_silver_rate"];
	}

	public		float	getRightleg_silver_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightleg_silver_rate"];
	}

	public		float	getLeftarm_bronze_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftarm_bronze_rate"];
	}

	public		float	getRightarm_bronze_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightarm_bronze_rate"];
	}

	public		float	getLeftleg_bronze_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["leftleg_bronze_rate"];
	}

	public		float	getRightleg_bronze_rate(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["rightleg_bronze_rate"];
	}

	public		string	getGolddrop(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		// golddrop is a string column, not a rate. A null value passes through the cast as null,
		// while only a missing row yields string.Empty.
		return (string)pair["golddrop"];
	}

	public		string	getSilverdrop(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["silverdrop"];
	}

	public		string	getBronzedrop(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["bronzedrop"];
	}
}
