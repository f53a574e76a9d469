/*
 * Wraps one colour table that BossTableAccessor.createLookUpRow creates from a name taken from the
 * lookup table. Each getter fetches a row with get and reads one column as a string, int, float or
 * ParameterTable.Array. A missing row maps to string.Empty, 0, 0.0f or null depending on the
 * return type. Callers that use a returned array must therefore check it for null first.
 */
using System;

public class Boss_color_TableAccessor : TableAccessorCore
{
	/// <summary>
	/// tableName is both the file stem and reset's second argument, so a name n loads n.json.
	/// </summary>
	public		Boss_color_TableAccessor(string tableName)
	{
		base.reset(tableName + ".json", tableName);
	}

	public		string	getId(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		// id is read as a string here, unlike the float id in the boss_ai accessors.
		return (string)pair["id"];
	}

	public		int	getElemId1(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0;
		}
		// The value is stored as a double and the cast truncates it toward zero, so 3.0 gives 3
		// and 2.9 would give 2.
		return (int)(double)pair["elemId1"];
	}

	public		int	getElemId2(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0;
		}
		return (int)(double)pair["elemId2"];
	}

	public		ParameterTable.Array	getModelAsset(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		// A present row whose column holds something other than an array throws
		// InvalidCastException instead of returning null.
		return (ParameterTable.Array)pair["modelAsset"];
	}

	public		float	getModelScale(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		// 0.0f also serves as the missing-row value, so a scale of 0 cannot be told apart from a
		// missing row.
		return (float)(double)pair["modelScale"];
	}

	public		ParameterTable.Array	getNeedParts(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		return (ParameterTable.Array)pair["needParts"];
	}

	public		ParameterTable.Array	getMaterials(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		return (ParameterTable.Array)pair["materials"];
	}

	public		ParameterTable.Array	getTextures(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		return (ParameterTable.Array)pair["textures"];
	}

	public		string	getRootNode(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["rootNode"];
	}

	public		float	getWall_size(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["wall_size"];
	}

	public		float	getWall_force(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["wall_force"];
	}

	public		string	getIconName(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["iconName"];
	}

	public		string	getNodeTable(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["nodeTable"];
	}

	public		string	getEffectTable(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["effectTable"];
	}

	public		string	getClass_name(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["class_name"];
	}

	public		string	getAnimation(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["animation"];
	}

	public		string	getAsset_name(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		return (string)pair["asset_name"];
	}

	public		float	getShadow_scale(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return 0.0f;
		}
		return (float)(double)pair["shadow_scale"];
	}

	public		string	getDamage(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return string.Empty;
		}
		// damage is read as a string, not as a number.
		return (string)pair["damage"];
	}

	public		ParameterTable.Array	getStart_position(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		return (ParameterTable.Array)pair["start_position"];
	}

	public		ParameterTable.Array	getField_range(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		return (ParameterTable.Array)pair["field_range"];
	}

	public		ParameterTable.Array	getCollision_names(string key)
	{
		ParameterTable.Map pair = this.get(key);
		if (pair == null)
		{
			return null;
		}
		return (ParameterTable.Array)pair["collision_names"];
	}
}
