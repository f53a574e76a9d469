using System.Collections.Generic;
using UnityEngine;

// Lends aim markers (PoliticSight) to target managers and takes them back for reuse.
public class PoliticSightManager
{
	private readonly Stack<PoliticSight> free_ = new Stack<PoliticSight>();
	private Transform parent_;

	public void setup(Transform parent)
	{
		parent_ = parent;
	}

	public PoliticSight getSightInstance()
	{
		return free_.Count > 0 ? free_.Pop() : new PoliticSight(parent_);
	}

	public void freeSightInstance(PoliticSight sight)
	{
		sight.stop();
		free_.Push(sight);
	}

	public void clear()
	{
		free_.Clear();
	}
}
