/// <summary>
/// Reads shop rows by key. Each getter fetches the row with get, returns 0 or string.Empty when it
/// is absent, and otherwise reads one column. Numbers, including the prices and the start and end
/// values, are narrowed from double to float.
/// </summary>
public class Equipment_shopTableAccessor :  TableAccessorCore
{
	public	Equipment_shopTableAccessor()
	{
		reset ("equipment_shop.json", "equipment_shop");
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

	public float getP_start(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// As a float, p_start holds whole numbers exactly only up to 16,777,216. Larger stored
		// values come back rounded to a nearby representable float.
		return (float)(double)data_["p_start"];
	}

	public float getP_end(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["p_end"];
	}

	public string getBuyRessource(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["buyRessource"];
	}

	public float getBuyPrice(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["buyPrice"];
	}

	public float getSalePrice(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["salePrice"];
	}

	public float getDisp_discount(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["disp_discount"];
	}

	public float getDiscount_start(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// discount_start and discount_end are read independently, and nothing here checks that the
		// start is not after the end.
		return (float)(double)data_["discount_start"];
	}

	public float getDiscount_end(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["discount_end"];
	}

}
