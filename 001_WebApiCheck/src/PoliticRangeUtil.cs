// Helpers for a range stored as a number (a damage parameter's range_).
public static class PoliticRangeUtil
{
	// 0 none, 1 ground, 2 air, 3 both: the ground and air bits of range.
	public static int getRange(int range)
	{
		return (int)((PoliticRange)range & PoliticRange.Both);
	}
}
