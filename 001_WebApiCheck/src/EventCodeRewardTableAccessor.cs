/// <summary>
/// Reads reward rows by key, returning string.Empty or null when no row is found. getRewardAmounts
/// returns the rewardAmounts array of the row, and getRewards returns its rewardTypes array.
/// </summary>
public class EventCodeRewardTableAccessor : TableAccessorCore
{
	public	EventCodeRewardTableAccessor()
	{
		reset ("reward_eventcode.json", "reward_eventcode");
	}
	
	public string getId(string key)
	{
		ParameterTable.Map	data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}

		return	(string)data_["id"];
	}

	public ParameterTable.Array	getRewardAmounts(string key)
	{
		ParameterTable.Map	data_ = get (key);
		if(data_ == null)
		{
			return null;
		}

		return (ParameterTable.Array)data_["rewardAmounts"];
	}
	
	public ParameterTable.Array	getRewards(string key)
	{
		ParameterTable.Map	data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		
		return (ParameterTable.Array)data_["rewardTypes"];
	}
}
