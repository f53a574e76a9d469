// Reach of a unit or target point on the town map: ground, air, or both (a bit field).
[System.Flags]
public enum PoliticRange
{
	None = 0,
	NONE = 0,
	Ground = 1,
	Field = 1,
	Air = 2,
	Sky = 2,
	Both = 3,
	All = 3,
}
