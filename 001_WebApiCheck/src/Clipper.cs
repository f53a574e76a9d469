// Clips a segment on the map's x/z plane (the Rect's y is world z) to a rectangle: the part of p0-p1 inside it, if any.
using UnityEngine;

public static class Clipper
{
	public static bool clipLineByRect(Vector3 p0, Vector3 p1, Rect rect, out Vector3 q0, out Vector3 q1)
	{
		float dx = p1.x - p0.x;
		float dz = p1.z - p0.z;
		float t0 = 0f;
		float t1 = 1f;
		q0 = p0;
		q1 = p1;
		if (!clipEdge(-dx, p0.x - rect.xMin, ref t0, ref t1)
		 || !clipEdge(dx, rect.xMax - p0.x, ref t0, ref t1)
		 || !clipEdge(-dz, p0.z - rect.yMin, ref t0, ref t1)
		 || !clipEdge(dz, rect.yMax - p0.z, ref t0, ref t1))
		{
			return false;
		}
		q0 = Vector3.Lerp(p0, p1, t0);
		q1 = Vector3.Lerp(p0, p1, t1);
		return true;
	}

	// One edge of the Liang-Barsky test: p is the direction term, q the distance to the edge.
	private static bool clipEdge(float p, float q, ref float t0, ref float t1)
	{
		if (p == 0f)
		{
			return q >= 0f;
		}
		float r = q / p;
		if (p < 0f)
		{
			if (r > t1) { return false; }
			if (r > t0) { t0 = r; }
		}
		else
		{
			if (r < t0) { return false; }
			if (r < t1) { t1 = r; }
		}
		return true;
	}
}
