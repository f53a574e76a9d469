/// <summary>
/// Reads favorite_id rows by key, returning a numeric id, a favorite_id string and a numeric
/// row_id, with 0 or string.Empty when the key has no row.
/// </summary>
public class Favorite_idTableAccessor :  TableAccessorCore
{
	public	Favorite_idTableAccessor()
	{
		reset ("favorite_id.json", "favorite_id");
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

	public string getFavorite_id(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["favorite_id"];
	}

	public float getRow_id(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["row_id"];
	}

}
