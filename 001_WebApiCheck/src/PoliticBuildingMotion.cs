// Animation id tables of the buildings' motions: wall pieces by the sides they join (one motion group per joint shape), the monster maker's cover states, and the money tank's fill frames.
using System.Collections.Generic;

public static class PoliticBuildingMotion
{
	// Per joint shape, motion type id -> animation ids; a plain wall piece's animation is its joint shape, a magic wall's follows them.
	public static readonly Dictionary<PoliticBuildingJointFlags, Dictionary<int, int[]>> motionGroups_wall_g = makeWallGroups(0);
	public static readonly Dictionary<PoliticBuildingJointFlags, Dictionary<int, int[]>> motionGroups_magicWall_g = makeWallGroups(16);

	// Indexed by PoliticBuildingMonsterMaker.PowerupMotionState (None, Opening, Open, Closing, Close, Shake) and one after the last.
	public static readonly int[] monsterEffPatterns_g = { 0, 1, 2, 3, 4, 5, 6 };

	// The tank's first idle frame and the frames by fill.
	public static readonly int[] moneyTankIdlePatterns_g = { 0, 1, 2, 3, 4 };

	private static Dictionary<PoliticBuildingJointFlags, Dictionary<int, int[]>> makeWallGroups(int offset)
	{
		Dictionary<PoliticBuildingJointFlags, Dictionary<int, int[]>> groups = new Dictionary<PoliticBuildingJointFlags, Dictionary<int, int[]>>();
		for (int jointShape = 0; jointShape < 16; jointShape++)
		{
			int id = offset + jointShape;
			groups[(PoliticBuildingJointFlags)jointShape] = new Dictionary<int, int[]> { { 0, new[] { id } }, { 1, new[] { id } } };
		}
		return groups;
	}
}
