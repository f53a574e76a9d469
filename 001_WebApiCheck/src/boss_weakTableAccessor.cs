/// <summary>
/// A boss's weak point tables (named in the boss table, read on setup): row "j" is weak table j, and each of its columns, named by a node's ordinal, holds that node's place in the weak order.
/// </summary>
public class boss_weakTableAccessor : TableAccessorCore
{
	public void setup(string tableName)
	{
		// Like the boss node tables, the inner table is always "table".
		reset(tableName + ".json", "table");
	}

	/// <summary>The ordinal's place in weak table key; -1 when that table does not list it.</summary>
	public int getNodeIndex(string key, string ordinal)
	{
		ParameterTable.Map row = get(key);
		if (row == null || !row.ContainsKey(ordinal))
		{
			return -1;
		}
		return getIntFromMap(row, ordinal);
	}
}
