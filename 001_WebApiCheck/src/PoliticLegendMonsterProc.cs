// Base of a legend monster's own battle steps (classes named PoliticLegendMonsterProc_ plus the monster), and the level-step lookup of the legend tables.
public class PoliticLegendMonsterProc
{
	// The index of the highest level step in lvList that lv reaches; -1 below the first (or with no list).
	public static int getChangeLevelIndex(int lv, ParameterTable.Array lvList)
	{
		if (lvList == null)
		{
			return -1;
		}
		for (int i = lvList.Count - 1; i >= 0; i--)
		{
			if (lv >= (int)(double)lvList[i])
			{
				return i;
			}
		}
		return -1;
	}

	// One battle frame of the monster's legend behaviour.
	public virtual void update()
	{
	}

	public virtual void clear()
	{
	}
}
