namespace Algorithms
{
	// How the A* search estimates the rest of the way to the goal.
	public enum HeuristicFormula
	{
		Manhattan = 1,
	}
}
