/// <summary>
/// A model's animation table (named per dragon or boss, read on setup): per motion name the clip, speeds, fade, blend, loop and action waits.
/// </summary>
public class Boss_animation_TableAccessor : TableAccessorCore
{
	public void setup(string tableName)
	{
		// Like the other per-model tables, the inner table is always "table".
		reset(tableName + ".json", "table");
	}

	public string getAnimation(string key) { return GetString(key, "animation"); }

	public float getSpeed(string key) { return GetFloat(key, "speed"); }

	public float getAnimation_speed(string key) { return GetFloat(key, "animation_speed"); }

	public float getFade(string key) { return GetFloat(key, "fade"); }

	public int getBlendType(string key) { return GetInt(key, "blendType"); }

	public float getBlendWeight(string key) { return GetFloat(key, "blendWeight"); }

	public bool getSameRewind(string key) { return GetBool(key, "sameRewind"); }

	public bool getLoop(string key) { return GetBool(key, "loop"); }

	public float getAction_wait(string key) { return GetFloat(key, "action_wait"); }

	/// <summary>Extra action wait points in seconds; null when the motion has no row.</summary>
	public ParameterTable.Array getAction_wait_opt(string key) { return GetArray(key, "action_wait_opt"); }

	/// <summary>The most extra action wait points any motion of the table has.</summary>
	public int getAction_wait_optMax()
	{
		int max = 0;
		foreach (string key in Keys)
		{
			ParameterTable.Array opt = GetArray(key, "action_wait_opt");
			if (opt != null && max < opt.Count)
			{
				max = opt.Count;
			}
		}
		return max;
	}

	/// <summary>The motion's row number in the table; -1 for a name with no row.</summary>
	public int getRowId(string key)
	{
		if (get(key) == null)
		{
			return -1;
		}
		return GetInt(key, "rowId");
	}
}
