
/// <summary>
/// Reads rows from boss_ai_06.json, which reset loads in the constructor. Unlike the other boss_ai
/// accessors, its columns are an action id, a cool time and four weighting factors. A missing row
/// reads as 0 or string.Empty.
/// </summary>
public class Boss_ai_06TableAccessor : TableAccessorCore
{
	public		Boss_ai_06TableAccessor()
	{
		base.reset("boss_ai_06.json", "boss_ai_06");
	}

	public		string	getActionId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["actionId"];
	}

	public		float	getCoolTime(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		// The value is read as a double and narrowed to float. A missing row gives 0, the same as
		// a stored 0.
		return (float)(double)pair["coolTime"];
	}

	public		float	getWeightingFactor_Sr(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["weightingFactor_Sr"];
	}

	public		float	getWeightingFactor_Mr(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["weightingFactor_Mr"];
	}

	public		float	getWeightingFactor_Lr(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["weightingFactor_Lr"];
	}

	public		float	getWeightingFactor_Ex(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["weightingFactor_Ex"];
	}
}
