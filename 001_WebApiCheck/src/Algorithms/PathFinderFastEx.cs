namespace Algorithms
{
	// The A* search over a flat cost grid (cell x + y * width); FindPath fills an array from the goal back to the start and gives its length.
	public class PathFinderFastEx : PathFinderFast
	{
		private readonly byte[] grid_;
		private readonly PathFinderNode[] result_;

		public PathFinderFastEx(byte[] grid, int width, int height) : base(width, height)
		{
			grid_ = grid;
			result_ = new PathFinderNode[width * height];
		}

		protected override int getCost(int x, int y)
		{
			return grid_[x + y * width_];
		}

		// The returned array is reused by the next search; null when no path was found.
		public PathFinderNode[] FindPath(Point start, Point end, ref int length)
		{
			length = 0;
			int goal = search(start, end);
			if (goal < 0)
			{
				return null;
			}
			for (int cell = goal; ; cell = getParent(cell))
			{
				result_[length++] = makeNode(cell);
				if (getParent(cell) == cell)
				{
					break;
				}
			}
			return result_;
		}
	}
}
