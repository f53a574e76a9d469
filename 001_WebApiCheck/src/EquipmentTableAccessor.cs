/// <summary>
/// Exposes one equipment row per key. Each getter looks the row up with get and reads a single
/// column, falling back to 0, string.Empty or null by return type when no row is found. Numeric
/// columns, ids included, are read as doubles and narrowed to float. List columns such as the
/// colour and add-state sets come back as ParameterTable.Array for callers to unpack. Getters keep
/// no state and may be called in any order.
/// </summary>
public class EquipmentTableAccessor :  TableAccessorCore
{
	public	EquipmentTableAccessor()
	{
		reset ("equipment.json", "equipment");
	}
	
	public float getId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// Ids are returned as float, which holds every whole number only up to 16,777,216. An id
		// of 16,777,217 would come back as 16,777,216, so compare ids with that limit in mind.
		return (float)(double)data_["id"];
	}

	public float getSortId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["sortId"];
	}

	public float getPartsId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["partsId"];
	}

	public string getItemId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		// The empty-string fallback covers only a row that get cannot find. A stored value of null
		// passes through the string cast as null.
		return (string)data_["itemId"];
	}

	public float getInterfereFlag(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["interfereFlag"];
	}

	public string getPrefabName(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["prefabName"];
	}

	public string getTexName1(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["texName1"];
	}

	public string getTexName2(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["texName2"];
	}

	public ParameterTable.Array getColorName1(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		// Returns null, not an empty array, when the row is missing, so callers must check before
		// indexing.
		return (ParameterTable.Array)data_["ColorName1"];
	}

	public ParameterTable.Array getColorName2(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["ColorName2"];
	}

	public ParameterTable.Array getColorName3(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["ColorName3"];
	}

	public float getElemId1(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["elemId1"];
	}

	public float getElemId2(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["elemId2"];
	}

	public float getStatus_guard(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["status_guard"];
	}

	public float getAdd1_type(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		// The add slots use the key spellings as they stand: Add1_type and Add1_state for the
		// first slot, but Add2_Type, Add2_State, Add3_Type and Add3_State for the others. The
		// literals for any new slot must match the spelling the data uses.
		return (float)(double)data_["Add1_type"];
	}

	public ParameterTable.Array getAdd1_state(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["Add1_state"];
	}

	public float getAdd2_Type(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["Add2_Type"];
	}

	public ParameterTable.Array getAdd2_State(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["Add2_State"];
	}

	public float getAdd3_Type(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["Add3_Type"];
	}

	public ParameterTable.Array getAdd3_State(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return null;
		}
		return (ParameterTable.Array)data_["Add3_State"];
	}

	public string getAddSkillId(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return string.Empty;
		}
		return (string)data_["AddSkillId"];
	}

	public float getAddSkillRatio(string key)
	{
		ParameterTable.Map data_ = get (key);
		if(data_ == null)
		{
			return 0.0f;
		}
		return (float)(double)data_["AddSkillRatio"];
	}

}
