// One step of a path found on the town map grid.
public struct PathFinderNode
{
}
