/// <summary>
/// Reads timed obstacle rows by key, giving an id, a list of building ids, and start and end
/// values. A missing row yields 0, null or 0L.
/// </summary>
public class ExobstacletimeTableAccessor :  TableAccessorCore
{
	public	ExobstacletimeTableAccessor()
	{
		reset ("exObstacleTime.json", "exObstacleTime");
	}
	
	public float getId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["id"];
	}

	public ParameterTable.Array getBuildingId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["buildingId"];
	}

	public long getStartAt(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0L;
		}
		// Casting the double to long drops any fraction, so 12.9 becomes 12.
		return (long)(double)data_["startAt"];
	}

	public long getEndAt(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0L;
		}
		return (long)(double)data_["endAt"];
	}

}
