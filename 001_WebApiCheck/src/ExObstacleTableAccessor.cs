/// <summary>
/// Reads obstacle rows by key: a building id, a position, an interval and an icon name. Each getter
/// returns string.Empty or 0 when no row is found.
/// </summary>
public class ExobstacleTableAccessor :  TableAccessorCore
{
	public	ExobstacleTableAccessor()
	{
		reset ("exObstacle.json", "exObstacle");
	}
	
	public string getBuildingId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["buildingId"];
	}

	public float getPositionX(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// positionX and positionY are separate reads, so a caller building a point calls get twice
		// for the same key.
		return (float)(double)data_["positionX"];
	}

	public float getPositionY(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["positionY"];
	}

	public float getInterval(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["interval"];
	}

	public string getIconName(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["iconName"];
	}

}
