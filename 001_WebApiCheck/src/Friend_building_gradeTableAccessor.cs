/// <summary>
/// Reads friend building grade rows by key, giving a string id and float max_grade and max_friends
/// values, with string.Empty or 0 when no row is found.
/// </summary>
public class Friend_building_gradeTableAccessor :  TableAccessorCore
{
	/// <summary>
	/// Returns Singleton&lt;Friend_building_gradeTableAccessor&gt;.Instance. Creating an instance
	/// with new still runs its own reset.
	/// </summary>
	public static Friend_building_gradeTableAccessor Instance { get { return Singleton<Friend_building_gradeTableAccessor>.Instance; } }

	public	Friend_building_gradeTableAccessor()
	{
		reset ("friend_building_grade.json", "friend_building_grade");
	}
	
	public string getId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["id"];
	}

	public float getMax_grade(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["max_grade"];
	}

	public float getMax_friends(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["max_friends"];
	}

}
