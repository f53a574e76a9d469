using System.Collections.Generic;
using UnityEngine;

// Base of the town map's path finders: a search is registered, processed, read (path, walls and facilities passed) and released.
public abstract class PoliticPathFinderBase
{
	public enum ProgressState
	{
		Free,
		Registered,
		Finding,
		Completed,
	}

	protected ProgressState state_;
	protected bool punishChangeDirection_;

	// Cost factor for walls joined to more than two others, and the search's node limit.
	public float wallCostRate = 1f;
	public int searchCount_;

	public abstract bool register(Vector3 start, Vector3 goal, bool isFlying, bool isStraightPath, bool isPunishChangeDirection, float heuristicEstimate);
	public abstract bool registerSnipeParameter(Vector3 point, float range);
	public abstract bool unregisterSnipeParameter();
	public abstract bool process();
	public abstract void removeWall(PoliticBuilding wall);
	public abstract void updateWallHp(PoliticBuilding wall);
	public abstract void clear();
	public abstract void release();
	public abstract List<Vector3> getPath();
	public abstract List<PoliticBuilding> getPassWalls();
	public abstract List<PpfFacilityInfo> getPassFacilities();
}
