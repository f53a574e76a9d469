/*
 * Reads numeric cells from the boss_level_02 parameter table through the lookup inherited from
 * TableAccessorCore. The constructor points the base class at the table, and every getter then
 * calls get(key) to fetch one row as a ParameterTable.Map and reads a single named column. A
 * missing row gives 0 from the fixed-column getters but -1 from getFloatParamByLabel. The generic
 * reader also turns a failed column read into -1, while the fixed getters let such failures reach
 * the caller.
 */
using System;

public class Boss_level_02TableAccessor : TableAccessorCore {
	/// <summary>
	/// reset runs here so the base class knows the JSON file and table name before any getter calls
	/// get(key).
	/// </summary>
	public Boss_level_02TableAccessor() {
		reset("boss_level_02.json", "boss_level_02");
	}

	/// <summary>
	/// Every fixed-column getter works the same way: look up the row, return 0f if it is absent,
	/// otherwise cast the cell to Double and narrow it to float. A row that exists but lacks the
	/// column, or holds a value that cannot be cast to Double, throws here, because nothing catches
	/// it.
	/// </summary>
	public float getScissor1_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			// 0f is also a value a row can legitimately hold, so callers cannot tell a missing key
			// from a stored zero through this return.
			return 0f;
		}
		return (float)(Double)map["scissor1_lotrate"];
	}

	public float getScissor1_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["scissor1_move_wait"];
	}

	public float getScissor1_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["scissor1_action_wait"];
	}

	public float getScissor2_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["scissor2_lotrate"];
	}

	public float getScissor2_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["scissor2_move_wait"];
	}

	public float getScissor2_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["scissor2_action_wait"];
	}

	/// <summary>
	/// The getters come in groups of three, _lotrate, _move_wait and _action_wait, one group per
	/// prefix. Each call repeats the get(key) lookup, so reading a whole group for one key looks
	/// the row up three times.
	/// </summary>
	public float getSpinattack_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["spinattack_lotrate"];
	}

	public float getSpinattack_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["spinattack_move_wait"];
	}

	public float getSpinattack_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["spinattack_action_wait"];
	}

	public float getFarattack_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["farattack_lotrate"];
	}

	public float getFarattack_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["farattack_move_wait"];
	}

	public float getFarattack_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["farattack_action_wait"];
	}

	public float getMovecenter_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["movecenter_lotrate"];
	}

	public float getMovecenter_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["movecenter_move_wait"];
	}

	public float getMovecenter_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["movecenter_action_wait"];
	}

	/// <summary>
	/// The _grd and _fly prefixes are separate columns with their own getters, so each one must be
	/// read on its own.
	/// </summary>
	public float getTailattack_grd_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["tailattack_grd_lotrate"];
	}

	public float getTailattack_grd_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["tailattack_grd_move_wait"];
	}

	public float getTailattack_grd_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["tailattack_grd_action_wait"];
	}

	public float getSwitch_fly_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["switch_fly_lotrate"];
	}

	public float getSwitch_fly_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["switch_fly_move_wait"];
	}

	public float getSwitch_fly_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["switch_fly_action_wait"];
	}

	public float getTailattack_fly_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["tailattack_fly_lotrate"];
	}

	public float getTailattack_fly_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["tailattack_fly_move_wait"];
	}

	public float getTailattack_fly_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["tailattack_fly_action_wait"];
	}

	public float getShot_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["shot_lotrate"];
	}

	public float getShot_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["shot_move_wait"];
	}

	public float getShot_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["shot_action_wait"];
	}

	public float getPierce_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["pierce_lotrate"];
	}

	public float getPierce_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["pierce_move_wait"];
	}

	public float getPierce_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["pierce_action_wait"];
	}

	public float getSwitch_grd_lotrate(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["switch_grd_lotrate"];
	}

	public float getSwitch_grd_move_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["switch_grd_move_wait"];
	}

	public float getSwitch_grd_action_wait(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["switch_grd_action_wait"];
	}

	/// <summary>
	/// Generic reader for any column named at runtime. It returns -1f for both a missing row and a
	/// failed read, which makes -1 the sentinel here, unlike the 0f used by the fixed getters.
	/// </summary>
	public float getFloatParamByLabel(string key, string column) {
		// Starting at -1f means a read that throws leaves the sentinel in place. For example, key
		// "k" with column "nosuch" comes back as -1f rather than raising an exception.
		var ret = -1f;
		ParameterTable.Map map = get(key);
		if (map == null) {
			return -1f;
		}
		try {
			ret = (float)(Double)map[column];
		}
		catch {
		}
		return ret;
	}

	/// <summary>
	/// The id column is read as a float like the others, and a missing row returns 0f.
	/// </summary>
	public float getId(string key) {
		var map = get(key);
		if (map == null) {
			return 0f;
		}
		return (float)(Double)map["id"];
	}
}
