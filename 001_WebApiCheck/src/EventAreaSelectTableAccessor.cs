/// <summary>
/// Reads area-select rows by key. Each getter fetches the row with get, returns string.Empty or
/// null when it is missing, and otherwise reads one column.
/// </summary>
public class EventareaselectTableAccessor :  TableAccessorCore
{
	public	EventareaselectTableAccessor()
	{
		reset ("EventAreaSelect.json", "EventAreaSelect");
	}
	
	public string getQusetName(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		// The column literal qusetName is used as spelled, so renaming the method does not change
		// which column is read.
		return (string)data_["qusetName"];
	}

	public string getEventName(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["eventName"];
	}

	public string getName(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["name"];
	}

	public string getDesc(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["desc"];
	}

	public ParameterTable.Array getNext(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["next"];
	}

}
