namespace Algorithms
{
	// One cell of a path found on the town map grid.
	public struct PathFinderNode
	{
		public int X;
		public int Y;
	}
}
