// Sides on which a wall joins its neighbours, one bit a side (bit i is side i: up, right, down, left).
[System.Flags]
public enum PoliticBuildingJointFlags
{
	None = 0,
	Up = 1 << 0,
	Right = 1 << 1,
	Down = 1 << 2,
	Left = 1 << 3,
}
