using System.Collections.Generic;

namespace Algorithms
{
	// An A* search over a cost grid; the found path lists its cells from the goal back to the start.
	public interface IPathFinder
	{
		bool Diagonals { get; set; }
		bool HeavyDiagonals { get; set; }
		HeuristicFormula Formula { get; set; }
		int SearchLimit { get; set; }
		bool TieBreaker { get; set; }
		float HeuristicEstimate { get; set; }
		bool PunishChangeDirection { get; set; }

		List<PathFinderNode> FindPath(Point start, Point end);
	}
}
