using UnityEngine;

// What a unit or building can reach: near and far shot distance, the ranges (ground/air) it hits, how much of a target's radius counts, and a square reach for fixed cannons.
public class PoliticAttackAbility
{
	// How targets in reach are ordered (the grade table's sort; 0 is unset and orders by distance).
	public enum AttackTargetSortType { INVALID = 0, DISTANCE_ASC = 1, HP_ASC = 2 }

	public float ShotNear { get; set; }
	public float ShotFar { get; set; }
	public PoliticRange AttackRange { get; set; }
	// 1 for melee: the target's whole radius is added to the reach; 0 for shots: only its centre counts.
	public float RadiusRate { get; set; }
	public AttackTargetSortType TargetSortType { get; set; }
	public bool IsSquare { get; set; }
	public Rect DispRangeRect { get; set; }
	public bool isPriorMove_;

	// True when target lies within reach of pos on the XZ plane and its range can be hit.
	public bool canSingleAttack(Vector3 pos, PoliticTargetPoint target)
	{
		if (target == null || (AttackRange & target.Range) == PoliticRange.None)
		{
			return false;
		}
		Vector3 diff = target.WorldPosition - pos;
		diff.y = 0f;
		float dist = diff.magnitude;
		float reach = target.Radius * RadiusRate;
		return dist - reach <= ShotFar && dist + reach >= ShotNear;
	}
}
