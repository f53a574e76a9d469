/*
 * Ties an AI to one point of a target: watch registers the watcher on that point, and the point's
 * removeWatchers calls lose to drop it. watch first lets go of any old point, then takes the new
 * one only when that index holds a non-null point; otherwise the watcher stays empty.
 */
using UnityEngine;

// Holds a target and one of its points for an AI, and lets go when the point leaves the map.
public class PoliticTargetPointWatcher
{
	public IPoliticTarget Target { get; private set; }
	public PoliticTargetPoint TargetPoint { get; private set; }
	public int TargetPointId { get; private set; }

	public Vector3 WorldPosition
	{
		get { return TargetPoint != null ? TargetPoint.WorldPosition : Vector3.zero; }
	}

	public void watch(IPoliticTarget target, int targetPointId = 0)
	{
		unwatch();
		if (target == null)
		{
			return;
		}
		PoliticTargetPoint[] points = target.getTargetPoints();
		if (points == null || targetPointId < 0 || targetPointId >= points.Length || points[targetPointId] == null)
		{
			return;
		}
		Target = target;
		TargetPointId = targetPointId;
		TargetPoint = points[targetPointId];
		TargetPoint.addWatcher(this);
	}

	public void unwatch()
	{
		if (TargetPoint != null)
		{
			TargetPoint.removeWatcher(this);
		}
		Target = null;
		TargetPoint = null;
		TargetPointId = 0;
	}

	/// <summary>
	/// A watcher that has already moved on to another point is left as it is.
	/// </summary>
	internal void lose(PoliticTargetPoint point)
	{
		if (TargetPoint == point)
		{
			Target = null;
			TargetPoint = null;
			TargetPointId = 0;
		}
	}
}
