using System.Collections.Generic;
using UnityEngine;

// A unit that walks the town map (monster, hero, prisoner): facing patterns, state machines, moving along way points, range and life cycle.
public class PoliticCharacter : PoliticObject, IPoliticTimeLineTarget
{
	// Six facings for each motion, in the order right-up, right, right-down, left-down, left, left-up.
	public enum Pattern
	{
		IdleRightUp, IdleRight, IdleRightDown, IdleLeftDown, IdleLeft, IdleLeftUp,
		MoveRightUp, MoveRight, MoveRightDown, MoveLeftDown, MoveLeft, MoveLeftUp,
		StandRightUp, StandRight, StandRightDown, StandLeftDown, StandLeft, StandLeftUp,
		AttackRightUp, AttackRight, AttackRightDown, AttackLeftDown, AttackLeft, AttackLeftUp,
		KamaeWhite_RightUp, KamaeWhite_Right, KamaeWhite_RightDown, KamaeWhite_LeftDown, KamaeWhite_Left, KamaeWhite_LeftUp,
	}

	public static readonly Pattern[] idlePtns_g = new Pattern[] { Pattern.IdleRightUp, Pattern.IdleRight, Pattern.IdleRightDown, Pattern.IdleLeftDown, Pattern.IdleLeft, Pattern.IdleLeftUp };
	public static readonly Pattern[] movePtns_g = new Pattern[] { Pattern.MoveRightUp, Pattern.MoveRight, Pattern.MoveRightDown, Pattern.MoveLeftDown, Pattern.MoveLeft, Pattern.MoveLeftUp };
	public static readonly Pattern[] standPtns_g = new Pattern[] { Pattern.StandRightUp, Pattern.StandRight, Pattern.StandRightDown, Pattern.StandLeftDown, Pattern.StandLeft, Pattern.StandLeftUp };
	public static readonly Pattern[] attackPtns_g = new Pattern[] { Pattern.AttackRightUp, Pattern.AttackRight, Pattern.AttackRightDown, Pattern.AttackLeftDown, Pattern.AttackLeft, Pattern.AttackLeftUp };

	// What a state function returns when it has handled its signal.
	protected const int ACHIEVED = 0;

	public PoliticTimeLine tl_;
	public LannoriaModel model_;
	public FSMBase fsm_ = new FSMBase();
	public FSMBase fsmSub_ = new FSMBase();

	public PoliticRange range_;
	public float moveSpeed_;
	public Pattern[] ptns_;
	protected bool isAnimationChanged_;
	protected bool isFineAdjust_;

	// A way point between the unit and its next path node, and a detour around a facility.
	protected Vector3 wayPoint_;
	protected bool isEnableWayPoint_;
	protected List<Vector3> avoidingPath_ = new List<Vector3>();
	public List<Vector3> AvoidingPath { get { return avoidingPath_; } }

	protected DamageParameter originalDp_;
	// The parameters as set up, before skills and buffs.
	public DamageParameter OriDamageParameter { get { return originalDp_; } }
	protected DamageParameter afterPassiveDp_;
	public DamageParameter.HitParameter damageHit_;

	private bool isRender_ = true;
	private Color ambient_ = Color.white;

	public float DefaultAirHeight { get; set; }

	public LannoriaModel Model
	{
		get { return model_; }
	}

	// The ranges (ground, air) the unit is in.
	public PoliticRange Range
	{
		get { return range_; }
		set { range_ = value; }
	}
	public float DefaultScale { get; set; }

	public PoliticCharacter()
	{
		tl_ = new PoliticTimeLine(this);
		model_ = new LannoriaModel();
	}

	// The drawn model follows the unit.
	public override Vector3 Position
	{
		get { return base.Position; }
		set
		{
			base.Position = value;
			if (model_ != null)
			{
				model_.Position = value;
			}
		}
	}

	public virtual bool IsRender
	{
		get { return isRender_; }
		set
		{
			isRender_ = value;
			if (model_ != null)
			{
				model_.IsRender = value;
			}
		}
	}

	public Color Ambient
	{
		get { return ambient_; }
		set
		{
			ambient_ = value;
			if (model_ != null)
			{
				model_.Color = value;
			}
		}
	}

	public virtual void update()
	{
		fsm_.update();
	}

	public virtual void clear()
	{
		tl_.clear();
		avoidingPath_.Clear();
		isEnableWayPoint_ = false;
		ptns_ = null;
	}

	public virtual bool isJumpable(PoliticBuilding wall)
	{
		return false;
	}

	public virtual bool isHealable()
	{
		return false;
	}

	public virtual float calcMovingCost()
	{
		return 1f;
	}

	public virtual void notifyEndOfBattle()
	{
	}

	// States that do nothing: stateEmpty is the cleared state, stateNothing the one held while nothing may run.
	protected int stateEmpty(int signal)
	{
		return ACHIEVED;
	}

	protected int stateNothing(int signal)
	{
		return ACHIEVED;
	}

	// Plays the facing of ptns that matches the unit's rotation.
	public void setAnimation(Pattern[] ptns)
	{
		if (ptns_ != ptns)
		{
			isAnimationChanged_ = true;
		}
		ptns_ = ptns;
		updateAnimation();
	}

	public void updateAnimation()
	{
		if (ptns_ == null || model_ == null)
		{
			return;
		}
		model_.AnimationId = (int)ptns_[getDirectionIndex()];
	}

	// 0..5: right-up, right, right-down, left-down, left, left-up, from the facing on the XZ plane.
	private int getDirectionIndex()
	{
		Vector3 f = Rotation * Vector3.forward;
		float deg = Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg;
		if (deg < 0f)
		{
			deg += 360f;
		}
		return Mathf.Clamp((int)(deg / 60f), 0, 5);
	}

	// Moves toward target by at most speed; returns the distance covered (0 once it stands on the target).
	public float run(Vector3 target, float speed)
	{
		Vector3 diff = target - Position;
		float dist = diff.magnitude;
		if (dist <= 0f || speed <= 0f)
		{
			return 0f;
		}
		quickLookAtXZ(target);
		if (dist <= speed)
		{
			Position = target;
			return dist;
		}
		Position = Position + diff * (speed / dist);
		return speed;
	}

	// Sets a way point where the straight line from from to to turns onto the grid's diagonal or axis, so units walk in the map's directions.
	public void makeWayPoint(Vector3 from, Vector3 to)
	{
		float dx = to.x - from.x;
		float dz = to.z - from.z;
		float ax = Mathf.Abs(dx);
		float az = Mathf.Abs(dz);
		if (ax < 0.01f || az < 0.01f || Mathf.Abs(ax - az) < 0.01f)
		{
			isEnableWayPoint_ = false;
			return;
		}
		float d = Mathf.Min(ax, az);
		wayPoint_ = new Vector3(from.x + Mathf.Sign(dx) * d, to.y, from.z + Mathf.Sign(dz) * d);
		isEnableWayPoint_ = true;
	}

	// A detour from entry to exit around rect (x/z plane): along the rect's nearer corner.
	public void makeAvoidingPath(Vector3 entry, Vector3 exit, Rect rect)
	{
		avoidingPath_.Clear();
		avoidingPath_.Add(entry);
		Vector3 c1 = new Vector3(rect.xMin, entry.y, rect.yMin);
		Vector3 c2 = new Vector3(rect.xMax, entry.y, rect.yMax);
		Vector3 c3 = new Vector3(rect.xMin, entry.y, rect.yMax);
		Vector3 c4 = new Vector3(rect.xMax, entry.y, rect.yMin);
		Vector3 best = c1;
		float bestCost = float.MaxValue;
		foreach (Vector3 c in new Vector3[] { c1, c2, c3, c4 })
		{
			float cost = (c - entry).magnitude + (exit - c).magnitude;
			if (cost < bestCost)
			{
				bestCost = cost;
				best = c;
			}
		}
		avoidingPath_.Add(best);
		avoidingPath_.Add(exit);
	}

	// Turns at once to face target on the XZ plane.
	public void quickLookAtXZ(Vector3 target)
	{
		Vector3 dir = target - Position;
		dir.y = 0f;
		if (dir.sqrMagnitude <= 0f)
		{
			return;
		}
		Rotation = Quaternion.LookRotation(dir);
	}

	// Turns toward dir on the XZ plane by at most speed degrees; true once facing it.
	public bool rotateFromVelocityXZ(Vector3 dir, float speed)
	{
		dir.y = 0f;
		if (dir.sqrMagnitude <= 0f)
		{
			return true;
		}
		Quaternion to = Quaternion.LookRotation(dir);
		Rotation = Quaternion.RotateTowards(Rotation, to, speed);
		return Rotation == to;
	}

	// Keeps a move inside the map's grid: a position outside it stays at the old one.
	public Vector3 fixUpPosition(Vector3 newPosition, Vector3 oldPosition, out bool collided)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map != null && !map.Field.MainGrid.isInside(newPosition))
		{
			collided = true;
			return oldPosition;
		}
		collided = false;
		return newPosition;
	}
}
