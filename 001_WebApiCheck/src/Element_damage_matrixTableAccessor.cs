/// <summary>
/// Reads one row of element multipliers by key. Each getter fetches the row with get, returns zero
/// when no row is found, and otherwise reads one element column. The float getters narrow the
/// stored double, while the *Double getters return it unchanged for callers that need full
/// precision.
/// </summary>
public class Element_damage_matrixTableAccessor :  TableAccessorCore
{
	public	Element_damage_matrixTableAccessor()
	{
		reset ("element_damage_matrix.json", "element_damage_matrix");
	}
	
	public float getNone(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// The value is taken as a double and then narrowed to float, which keeps about seven
		// significant digits. For example, 1.1 becomes 1.10000002384185791015625 when widened
		// again.
		return (float)(double)data_["none"];
	}

	public float getFire(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["fire"];
	}

	public float getWater(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["water"];
	}

	public float getWind(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["wind"];
	}

	public float getDark(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["dark"];
	}

	public float getLight(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["light"];
	}
	
	public double getNoneDouble(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			// A missing row yields 0.0 here too, which a caller cannot tell apart from a row whose
			// multiplier really is zero.
			return 0.0;
		}
		return (double)data_["none"];
	}

	public double getFireDouble(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0;
		}
		return (double)data_["fire"];
	}

	public double getWaterDouble(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0;
		}
		return (double)data_["water"];
	}

	public double getWindDouble(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0;
		}
		return (double)data_["wind"];
	}

	public double getDarkDouble(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0;
		}
		return (double)data_["dark"];
	}

	public double getLightDouble(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0;
		}
		return (double)data_["light"];
	}

}
